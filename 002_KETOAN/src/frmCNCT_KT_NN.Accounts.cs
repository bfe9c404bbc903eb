/*
 * Event handlers for the voucher form's operation, account, amount, content and partner fields.
 * Choosing an operation code either adds a group of related operations through
 * btnAddNVUDongThoi_Click or copies account and detail codes from that operation's catalogue row
 * into the header combos and the left (debit) and right (credit) detail controls. The debit and
 * credit account combos pass their selection to those detail controls, with NB01/NB02 voucher
 * types using the internal accounts instead. Three amount handlers keep VND, foreign amount and
 * exchange rate consistent and mirror them into the current detail-grid row, sharing the
 * _bHandleSoTienChange flag so one handler's write does not trigger another's recomputation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using IFS2008_Controls;
using DANHMUC;
using WELTADOR;
namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        #region EVENT_ACTION
        #region Chung
        /// <summary>
        /// The selected operation code either expands into a group of related operations or fills
        /// the account fields from its own catalogue row. A non-empty PARENT on the selection picks
        /// every row sharing that parent from the combo's table; an empty PARENT picks the rows
        /// whose PARENT is the selected code itself, taken from getData_Dm_Nvu(). Example: choosing
        /// a child of P yields all children of P.
        /// </summary>
        private void cbbNVU_selectedIndexChange(object sender, EventArgs e)
        {
            if (cbbNVU.Text.Trim().Length > 0)
            {
                DataTable Dm_Nvu_Table = cbbNVU.dataTable;
                DataView dv = Dm_Nvu_Table.DefaultView;
                dv.RowFilter = "[MA_NVU]='" + cbbNVU.Text + "'";
                Dm_Nvu_Table = dv.ToTable();
                string Parent = "";
                if (Dm_Nvu_Table.Rows.Count > 0)
                {
                    Parent = Dm_Nvu_Table.Rows[0]["PARENT"].ToString();
                }
                DataRow[] subNghiepVu;
                if (Parent.Length > 0)
                {
                    subNghiepVu = cbbNVU.dataTable.Select("[PARENT] = '" + Parent + "'");
                }
                else
                {
                    subNghiepVu = getData_Dm_Nvu().Select("[PARENT] = '" + cbbNVU.Text + "'");
                }
                // When a group is found, bldkkep is set, and if the detail grid's first row has
                // SO_TTDK 0, intSO_TTDK is advanced once and btnAddNVUDongThoi_Click runs for each
                // group member. The method then returns without filling accounts; if reading the
                // grid throws, the exception is swallowed and the single-operation fill below runs
                // instead.
                if (subNghiepVu.Length > 0)
                {
                    bldkkep = true;
                    DataTable tbldata = dgrChiTiet.DataSource as DataTable;
                    try
                    {
                        if (tbldata.Rows.Count > 0 && WELTADOR.ConvertIFS.ToInt32(tbldata.Rows[0]["SO_TTDK"]) == 0)
                        {
                            intSO_TTDK++;
                            for (int i = 0; i < subNghiepVu.Length; i++)
                            {
                                btnAddNVUDongThoi_Click(sender, e, subNghiepVu[i]);
                            }
                        }
                        return;
                    }
                    catch (Exception) { }
                }
                else
                    bldkkep = false;
            }
            
            // Accounts are filled from the catalogue only while the combo is enabled.
            if (!cbbNVU.Enabled)
                return;
            DataRow[] so_ct1_ctuRows = getData_Dm_Nvu().Select("MA_NVU = '" + cbbNVU.Text + "'");
            if (so_ct1_ctuRows.Length > 0)
            {
                // For NB01 and NB02 only the internal account for one side is filled: debit for
                // NB01, credit for NB02. KMCP and NVON are copied only when the catalogue value is
                // non-empty, so blank catalogue cells keep what the detail controls already hold.
                if(cbbLoaiCTU.Text=="NB01"||cbbLoaiCTU.Text=="NB02")
                {
                    if (cbbLoaiCTU.Text == "NB01")
                        cbbTKNB_NO.Text = so_ct1_ctuRows[0]["TKNB_NO"].ToString();
                    else
                        cbbTKNB_CO.Text = so_ct1_ctuRows[0]["TKNB_CO"].ToString();
                    if (so_ct1_ctuRows[0]["KMCP_NO"].ToString().Length > 0)
                        ucTK_MaDM_Left.cbbKMCP.Text = so_ct1_ctuRows[0]["KMCP_NO"].ToString();
                    if (so_ct1_ctuRows[0]["KMCP_CO"].ToString().Length > 0)
                        ucTK_MaDM_Right.cbbKMCP.Text = so_ct1_ctuRows[0]["KMCP_CO"].ToString();
                    if (so_ct1_ctuRows[0]["NVON_NO"].ToString().Length > 0)
                        ucTK_MaDM_Left.cbbNVON.Text = so_ct1_ctuRows[0]["NVON_NO"].ToString();
                    if (so_ct1_ctuRows[0]["NVON_CO"].ToString().Length > 0)
                        ucTK_MaDM_Right.cbbNVON.Text = so_ct1_ctuRows[0]["NVON_CO"].ToString();
                }
                else
                {
                    // _NO_CO decides which main accounts are overwritten: 0 sets debit and credit,
                    // 1 only credit, and 2 only debit, plus credit when the voucher type is GR.
                    // Any other value leaves both untouched but still fills the internal accounts
                    // below.
                    if (_NO_CO == 0)
                    {
                        cbbTKNO.Text = so_ct1_ctuRows[0]["TK_NO"].ToString();
                        cbbTKCO.Text = so_ct1_ctuRows[0]["TK_CO"].ToString();
                    }
                    else if (_NO_CO == 1)
                    {
                        cbbTKCO.Text = so_ct1_ctuRows[0]["TK_CO"].ToString();
                    }
                    else if (_NO_CO == 2)
                    {
                        cbbTKNO.Text = so_ct1_ctuRows[0]["TK_NO"].ToString();
                        if (cbbLoaiCTU.Text == "GR")
                        {
                            //chi phi bu tru chenh lech ty gia ngoai te (bien dong)
                            cbbTKCO.Text = so_ct1_ctuRows[0]["TK_CO"].ToString();
                        }
                    }
                    // Outside NB01/NB02 both internal accounts are copied even when the catalogue
                    // value is empty.
                    cbbTKNB_NO.Text = so_ct1_ctuRows[0]["TKNB_NO"].ToString();
                    cbbTKNB_CO.Text = so_ct1_ctuRows[0]["TKNB_CO"].ToString();
                    if (so_ct1_ctuRows[0]["KMCP_NO"].ToString().Length > 0)
                        ucTK_MaDM_Left.cbbKMCP.Text = so_ct1_ctuRows[0]["KMCP_NO"].ToString();
                    if (so_ct1_ctuRows[0]["KMCP_CO"].ToString().Length > 0)
                        ucTK_MaDM_Right.cbbKMCP.Text = so_ct1_ctuRows[0]["KMCP_CO"].ToString();
                    if (so_ct1_ctuRows[0]["NVON_NO"].ToString().Length > 0)
                        ucTK_MaDM_Left.cbbNVON.Text = so_ct1_ctuRows[0]["NVON_NO"].ToString();
                    if (so_ct1_ctuRows[0]["NVON_CO"].ToString().Length > 0)
                        ucTK_MaDM_Right.cbbNVON.Text = so_ct1_ctuRows[0]["NVON_CO"].ToString();
                }
            }
        }
        
        #endregion
        #region NO
        /// <summary>
        /// A debit-side account change is passed to the left detail control, which then gets
        /// default NVON and DUAN codes and the header partner.
        /// </summary>
        private void cbbTKNO_selectedIndexChange(object sender, EventArgs e)
        {
            IFS2008_Controls.IFS2008_cbbListview_Label cbb = sender as IFS2008_Controls.IFS2008_cbbListview_Label;
            bool blSUDUNG_CTMT = true;
            // CTMT fields are hidden only when SUDUNG_CTMT exists, is non-null and reads "false"
            // in any letter case; a missing key leaves their visibility unchanged.
            if (IFS2008_Controls.frmParent.m_htBienht.Contains("SUDUNG_CTMT") && IFS2008_Controls.frmParent.m_htBienht["SUDUNG_CTMT"] != null
               && "false".Equals(IFS2008_Controls.frmParent.m_htBienht["SUDUNG_CTMT"].ToString().ToLower()))
                blSUDUNG_CTMT = false;
            // The internal debit combo reaches the left control only for NB01/NB02 and never
            // applies the default codes below.
            if (cbb.Name == cbbTKNB_NO.Name)
            {
                if (cbbLoaiCTU.Text == "NB01" || cbbLoaiCTU.Text == "NB02")
                    ucTK_MaDM_Left.TK_SelectedChanged(cbb);
                if (!blSUDUNG_CTMT)
                {
                    ucTK_MaDM_Left.lblCTMT.Visible = blSUDUNG_CTMT;
                    ucTK_MaDM_Left.cbbCTMT.Visible = blSUDUNG_CTMT;
                }
                return;
            }
            ucTK_MaDM_Left.TK_SelectedChanged(sender as IFS2008_Controls.IFS2008_cbbListview_Label);
            // On the debit side NVON and DUAN are reset to their defaults on every change, whereas
            // the credit side fills them only when empty.
            ucTK_MaDM_Left.cbbNVON.Text = this.MA_NVON_DEFAULT;
            ucTK_MaDM_Left.cbbDUAN.Text = this.MA_DUAN_DEFAULT;
            // The header partner is copied only when it passes validation and is non-empty.
            if (cbbDTPN.IsValidate && cbbDTPN.Text.Length > 0)
            {
                ucTK_MaDM_Left.cbbDTPN.Text = cbbDTPN.Text;
            }
            if (!blSUDUNG_CTMT)
            {
                ucTK_MaDM_Left.lblCTMT.Visible = blSUDUNG_CTMT;
                ucTK_MaDM_Left.cbbCTMT.Visible = blSUDUNG_CTMT;
            }
        }
        #endregion
        #region CO
        /// <summary>
        /// Credit-side counterpart of the debit handler, driving the right detail control and
        /// filling NVON and DUAN defaults only where they are blank.
        /// </summary>
        private void cbbTKCO_selectedIndexChange(object sender, EventArgs e)
        {
            IFS2008_Controls.IFS2008_cbbListview_Label cbb = sender as IFS2008_Controls.IFS2008_cbbListview_Label;
            bool blSUDUNG_CTMT = true;
            if (IFS2008_Controls.frmParent.m_htBienht.Contains("SUDUNG_CTMT") && IFS2008_Controls.frmParent.m_htBienht["SUDUNG_CTMT"] != null
               && "false".Equals(IFS2008_Controls.frmParent.m_htBienht["SUDUNG_CTMT"].ToString().ToLower()))
                blSUDUNG_CTMT = false;
            // The internal credit combo updates the right control only for NB01/NB02; for other
            // types it returns without any change.
            if (cbb.Name == cbbTKNB_CO.Name)
            {
                if (cbbLoaiCTU.Text == "NB01" || cbbLoaiCTU.Text == "NB02")
                {
                    this.ucTK_MaDM_Right.TK_SelectedChanged(cbb);
                    if (ucTK_MaDM_Right.cbbNVON.Text.Length == 0)
                    {
                        ucTK_MaDM_Right.cbbNVON.Text = this.MA_NVON_DEFAULT;
                    }
                    if (ucTK_MaDM_Right.cbbDUAN.Text.Length == 0)
                    {
                        ucTK_MaDM_Right.cbbDUAN.Text = this.MA_DUAN_DEFAULT;
                    }
                    if (!blSUDUNG_CTMT)
                    {
                        ucTK_MaDM_Right.lblCTMT.Visible = blSUDUNG_CTMT;
                        ucTK_MaDM_Right.cbbCTMT.Visible = blSUDUNG_CTMT;
                    }
                }
                return;
            }
            // For NB01/NB02 a change of the main credit combo leaves the right control alone; only
            // the CTMT visibility rule below applies.
            if (cbbLoaiCTU.Text != "NB01" && cbbLoaiCTU.Text != "NB02")
            {
                this.ucTK_MaDM_Right.TK_SelectedChanged(sender as IFS2008_Controls.IFS2008_cbbListview_Label);
                if (ucTK_MaDM_Right.cbbNVON.Text.Length == 0)
                {
                    ucTK_MaDM_Right.cbbNVON.Text = this.MA_NVON_DEFAULT;
                }
                if (ucTK_MaDM_Right.cbbDUAN.Text.Length == 0)
                {
                    ucTK_MaDM_Right.cbbDUAN.Text = this.MA_DUAN_DEFAULT;
                }
            }
            if (!blSUDUNG_CTMT)
            {
                ucTK_MaDM_Right.lblCTMT.Visible = blSUDUNG_CTMT;
                ucTK_MaDM_Right.cbbCTMT.Visible = blSUDUNG_CTMT;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Xu ly tu dong nhay so tien VND khi nhap so tien NTE
        /// </summary>
        private void txtTienNTE_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            // Recomputes VND as foreign amount × actual rate, e.g. 100 × 23,000 = 2,300,000, then
            // mirrors rate, VND and foreign amount as text into the current detail row. The
            // handler is skipped when foreign currency is unchecked or while the VND handler is
            // writing.
            if (!chkNgoaiTe.Checked)
                return;
            if (_bHandleSoTienChange)
                return;
            decimal decTyGiaTT = default(decimal);
            decimal decSoTienVND = default(decimal);
            decimal decSoTienNTE = default(decimal);
            decTyGiaTT =ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
            decSoTienNTE= ConvertIFS.ToDecimal(txtTienNTE.Value);
            // A decimal overflow in the product is caught, which leaves the VND amount at zero.
            try
            {
                decSoTienVND = decSoTienNTE * decTyGiaTT;
            }
            catch { }
            // A result above the VND box's maximum sets e.CanCell and leaves the VND box and grid
            // row unchanged.
            if (decSoTienVND > this.txtTienVND.MaxNumberValue)
            {
                e.CanCell = true;
                return;
            }
            txtTienVND.Value = decSoTienVND;
            DataGridViewRow dr = dgrChiTiet.CurrentRow;
            if (dr == null) 
                return;
            dr.Cells["TYGIA_TTE"].Value = this.txtTyGiaTT.TextBoxNumber.Text;
            dr.Cells["SO_TIEN"].Value = this.txtTienVND.Text;
            dr.Cells["LUONG_NTE"].Value = this.txtTienNTE.Text;
        }
        /// <summary>
        /// Reverse direction: foreign amount = VND ÷ rate, e.g. 2,300,000 ÷ 23,000 = 100.
        /// </summary>
        private void txtTienVND_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            if (!chkNgoaiTe.Checked)
                return;
            if (_bHandleSoTienChange)
                return;
            // The flag is raised before txtTienNTE is written, so the foreign-amount and rate
            // handlers return at once instead of recomputing VND from the divided value. It is
            // lowered on both exits of this block.
            _bHandleSoTienChange = true;
            decimal decTyGiaTT = default(decimal);
            decimal decSoTienVND = default(decimal);
            decimal decSoTienNTE = default(decimal);
            decTyGiaTT = ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
            decSoTienVND = ConvertIFS.ToDecimal(txtTienVND.Value);
            // A zero rate would throw DivideByZeroException, so the handler stops here with the
            // flag cleared and the foreign amount unchanged.
            if (decTyGiaTT == 0)
            {
                _bHandleSoTienChange = false;
                return;
            }
            decSoTienNTE = decSoTienVND / decTyGiaTT;
            txtTienNTE.Value = decSoTienNTE;
            _bHandleSoTienChange = false;
            DataGridViewRow dr = dgrChiTiet.CurrentRow;
            if (dr == null) return;
            dr.Cells["TYGIA_TTE"].Value = this.txtTyGiaTT.TextBoxNumber.Text;
            dr.Cells["SO_TIEN"].Value = this.txtTienVND.Text;
            // A non-zero SO_TTDK marks rows that were added together as one group. Every row
            // sharing it receives the same VND and foreign amounts, so the group stays equal; zero
            // means the row stands alone.
            int sottdk = WELTADOR.ConvertIFS.ToInt32(dr.Cells["SO_TTDK"].Value);
            if (sottdk != 0)
            {
                for (int i = 0; i < dgrChiTiet.Rows.Count; i++)
                {
                    if (WELTADOR.ConvertIFS.ToInt32(dgrChiTiet.Rows[i].Cells["SO_TTDK"].Value) == sottdk)
                    {
                        dgrChiTiet.Rows[i].Cells["SO_TIEN"].Value = txtTienVND.Text;
                        dgrChiTiet.Rows[i].Cells["LUONG_NTE"].Value = txtTienNTE.Text;
                    }
                }
            }
            dr.Cells["LUONG_NTE"].Value = this.txtTienNTE.Text;
        }
        /// <summary>
        /// Runs the same computation and the same maximum check as the foreign-amount handler: VND
        /// = foreign amount × rate, with all three values written into the current row.
        /// </summary>
        private void TextBoxNumber_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            if (!chkNgoaiTe.Checked)
                return;
            if (_bHandleSoTienChange)
                return;
            decimal decTyGiaTT = default(decimal);
            decimal decSoTienVND = default(decimal);
            decimal decSoTienNTE = default(decimal);
            decTyGiaTT = ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
            decSoTienNTE = ConvertIFS.ToDecimal(txtTienNTE.Value);
            try
            {
                decSoTienVND = decSoTienNTE * decTyGiaTT;
            }
            catch { }
            if (decSoTienVND > this.txtTienVND.MaxNumberValue)
            {
                e.CanCell = true;
                return;
            }
            txtTienVND.Value = decSoTienVND;
            DataGridViewRow dr = dgrChiTiet.CurrentRow;
            if (dr == null) return;
            dr.Cells["TYGIA_TTE"].Value = this.txtTyGiaTT.TextBoxNumber.Text;
            dr.Cells["SO_TIEN"].Value = this.txtTienVND.Text;
            dr.Cells["LUONG_NTE"].Value = this.txtTienNTE.Text;
        }

        /// <summary>
        /// Leaving the content box copies its text into the description and into the current row's
        /// DIEN_GIAI, trimmed. Read-only boxes and the Edit and Copy actions are skipped, so
        /// existing descriptions are kept in those cases.
        /// </summary>
        private void txtNoiDung_Leave(object sender, EventArgs e)
        {
            if (txtNoiDung.ReadOnly)
                return;
            if (action == ToolbarClick.Edit || action == ToolbarClick.Copy) return;
            this.txtDienGiai.Text = txtNoiDung.Text; 
            if (dgrChiTiet.CurrentRow != null)
                dgrChiTiet.CurrentRow.Cells["DIEN_GIAI"].Value = txtDienGiai.Text.Trim();
        }


        #region Events
        /// <summary>
        /// The chosen partner code is copied to the left detail control, and its name and address
        /// are looked up in the combo's table. When nothing matches, including an empty code, both
        /// text boxes are cleared.
        /// </summary>
        private void cbbDTPN_selectedIndexChange(object sender, EventArgs e)
        {
            if (!cbbDTPN.Enabled) return;
            if (cbbDTPN.IsValidate && cbbDTPN.Text.Length > 0)
            {
                ucTK_MaDM_Left.cbbDTPN.Text = cbbDTPN.Text;
            }
            DataRow[] so_ct1_Row = cbbDTPN.dataTable.Select("MA_DTPN = '" + this.cbbDTPN.Text + "'");
            if (so_ct1_Row.Length > 0)
            {
                txtTenDTPN.Text = so_ct1_Row[0]["TEN_DTPN"].ToString();
                this.txtDiaChiDTPN.Text = so_ct1_Row[0]["DIA_CHI"].ToString();
            }
            else
            {
                txtTenDTPN.Text = "";
                txtDiaChiDTPN.Text = "";
            }
        }
        #endregion
        /// <summary>
        /// Showing the internal debit combo moves the left detail control down 23 pixels and
        /// shrinks it by 23, so its bottom edge stays fixed; hiding the combo reverses this. The
        /// shift is relative, so show and hide events must alternate or the layout drifts.
        /// </summary>
        private void cbbTKNB_NO_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as IFS2008_Controls.IFS2008_cbbListview_Label).Visible)
            {
                ucTK_MaDM_Left.Location = new Point(ucTK_MaDM_Left.Location.X, ucTK_MaDM_Left.Location.Y + 23);
                ucTK_MaDM_Left.Size = new Size(ucTK_MaDM_Left.Size.Width, ucTK_MaDM_Left.Size.Height - 23);
            }
            else
            {
                ucTK_MaDM_Left.Location = new Point(ucTK_MaDM_Left.Location.X, ucTK_MaDM_Left.Location.Y - 23);
                ucTK_MaDM_Left.Size = new Size(ucTK_MaDM_Left.Size.Width, ucTK_MaDM_Left.Size.Height + 23);
            }
        }
        /// <summary>
        /// Same 23-pixel shift for the right detail control, driven by the internal credit combo's
        /// visibility.
        /// </summary>
        private void cbbTKNB_CO_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as IFS2008_Controls.IFS2008_cbbListview_Label).Visible)
            {
                ucTK_MaDM_Right.Location = new Point(ucTK_MaDM_Right.Location.X, ucTK_MaDM_Right.Location.Y + 23);
                ucTK_MaDM_Right.Size = new Size(ucTK_MaDM_Right.Size.Width, ucTK_MaDM_Right.Size.Height - 23);
            }
            else
            {
                ucTK_MaDM_Right.Location = new Point(ucTK_MaDM_Right.Location.X, ucTK_MaDM_Right.Location.Y - 23);
                ucTK_MaDM_Right.Size = new Size(ucTK_MaDM_Right.Size.Width, ucTK_MaDM_Right.Size.Height + 23);
            }
        }
    }
}
