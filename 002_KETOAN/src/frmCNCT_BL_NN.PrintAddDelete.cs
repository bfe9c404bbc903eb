/*
 * Handles the print, search, add-row and delete-row actions of a voucher entry form, plus the
 * selection and save handlers of its left-hand voucher list. Printing copies the detail grid's
 * table and adds catalog names for its KMCP and CTMT codes. It then checks the copied rows against
 * layout definitions loaded from LOAIPHIEU_NN and opens a frmPhieuNN window with the matching
 * layouts enabled and the header values passed in hashtables. Adding and deleting edit the detail
 * grid from the header controls and then call TinhTong to recompute totals. Selecting a voucher in
 * the left list rebinds the form and sets edit and delete rights from the user's group, the
 * voucher's creator and its approval state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using IFS2008_Controls;
using IFS2008_Util;

namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Builds a print copy of the detail grid and opens the voucher print window. It returns
        /// silently when the grid has no DataTable or no rows, and shows a warning instead when no
        /// layout matches the rows. Any exception ends in the catch as an error dialog, including a
        /// repeated catalog code or a non-numeric MA_PHIEU.
        /// </summary>
        private void toolbar_tbbtnPrint_Click(object sender, EventArgs e)
        {
            DataTable m_tbPrint = null;
            try
            {
                if (dgrChiTiet.DataSource is DataTable)
                {
                    // The flag is raised before AcceptChanges and lowered in the finally block on
                    // every exit, including the early returns below, so it is set only while
                    // printing runs.
                    this._blAcceptChanges = true;
                    (dgrChiTiet.DataSource as DataTable).AcceptChanges();
                    // Changes are accepted before copying so the copy carries current values
                    // without pending row states; the name columns added below go into the copy,
                    // not the grid's own table.
                    m_tbPrint = (dgrChiTiet.DataSource as DataTable).Copy();
                }
                if (m_tbPrint == null) return;
                if (m_tbPrint.Rows.Count == 0) return;

                #region Chuyển tham biến KET_CHUYEN sang tên

                DataTable dtbParent = m_getData.GetDataTableBySql("SELECT \"MA_KMCP\", \"TEN_KMCP\",\"PARENT\" FROM \"DM_KMCP\" ORDER BY \"MA_KMCP\"");
                // Maps each KMCP code to its name and parent joined by "~@", e.g. a catalog row
                // (A, Name, P) becomes A -> "Name~@P"; Hashtable.Add throws on a repeated code,
                // which the catch reports as an error.
                Hashtable htbParent = new Hashtable();
                foreach (DataRow dr in dtbParent.Rows)
                {
                    htbParent.Add(dr[0], dr[1] + "~@" + dr[2]);
                }
                // Three name columns are added, but only the _NO and _CO ones are filled below;
                // TEN_KMCP stays null in every row.
                m_tbPrint.Columns.Add("TEN_KMCP");
                m_tbPrint.Columns.Add("TEN_KMCP_NO");
                m_tbPrint.Columns.Add("TEN_KMCP_CO");

                foreach (DataRow row in m_tbPrint.Rows)
                {
                    // Membership is tested with the code's string form; a code absent from the
                    // catalog, or a copy without a KMCP_NO column, leaves TEN_KMCP_NO null.
                    if ((m_tbPrint.Columns.Contains("KMCP_NO")) && (htbParent.Contains(row["KMCP_NO"].ToString())))
                    {
                        if (row["KMCP_NO"] == DBNull.Value)
                        {
                            row["TEN_KMCP_NO"] = "";
                        }
                        else
                        {
                            // Stores the combined "name~@parent" text, not the name alone.
                            row["TEN_KMCP_NO"] = htbParent[row["KMCP_NO"]].ToString();
                        }
                    }

                    // Same lookup for the credit-side code.
                    if ((m_tbPrint.Columns.Contains("KMCP_CO")) && (htbParent.Contains(row["KMCP_CO"].ToString())))
                    {
                        if (row["KMCP_CO"] == DBNull.Value)
                        {
                            row["TEN_KMCP_CO"] = "";
                        }
                        else
                        {
                            row["TEN_KMCP_CO"] = htbParent[row["KMCP_CO"]].ToString();
                        }
                    }
                }

                #endregion Chuyển tham biến KET_CHUYEN sang tên

                #region MA_CTMT
                DataTable dtbMaCTMT = m_getData.GetDataTableBySql("SELECT \"MA_CTMT\", \"TEN_CTMT\",\"PARENT\" FROM \"DM_CTMT\" ORDER BY \"MA_CTMT\"");
                Hashtable htbMaCTMT = new Hashtable();
                foreach (DataRow dr in dtbMaCTMT.Rows)
                {
                    // Only the name is stored per CTMT code here, unlike the KMCP map, which also
                    // stores the parent.
                    htbMaCTMT.Add(dr[0], dr[1]);
                }
                // As with TEN_KMCP, the plain TEN_CTMT column is added but not filled here.
                m_tbPrint.Columns.Add("TEN_CTMT");
                m_tbPrint.Columns.Add("TEN_CTMT_NO");
                m_tbPrint.Columns.Add("TEN_CTMT_CO");

                foreach (DataRow row in m_tbPrint.Rows)
                {
                    // Same string-form membership test as the KMCP block; missing codes leave the
                    // name column null.
                    if ((m_tbPrint.Columns.Contains("CTMT_NO")) && (htbMaCTMT.Contains(row["CTMT_NO"].ToString())))
                    {
                        if (row["CTMT_NO"] == DBNull.Value)
                        {
                            row["TEN_CTMT_NO"] = "";
                        }
                        else
                        {
                            row["TEN_CTMT_NO"] = htbMaCTMT[row["CTMT_NO"]].ToString();
                        }
                    }

                    if ((m_tbPrint.Columns.Contains("CTMT_CO")) && (htbMaCTMT.Contains(row["CTMT_CO"].ToString())))
                    {
                        if (row["CTMT_CO"] == DBNull.Value)
                        {
                            row["TEN_CTMT_CO"] = "";
                        }
                        else
                        {
                            row["TEN_CTMT_CO"] = htbMaCTMT[row["CTMT_CO"]].ToString();
                        }
                    }
                }
                #endregion

                #region Chuyển tham biến MA_PHIEU sang tên
                // MA_PHIEU is added to the print copy with no values.
                m_tbPrint.Columns.Add("MA_PHIEU");
                DataTable tbLPHIEU = new DataTable();
                // Each layout row gives a layout code, its name, debit and credit accounts and a
                // MUC value that is placed into the ordering table below.
                String sqlLPHIEU = "Select \"MA_PHIEU\",\"TEN_PHIEU\",\"TK_NO\",\"TK_CO\",\"MUC\" from \"LOAIPHIEU_NN\"  ";
                tbLPHIEU = m_getData.GetDataTableBySql(sqlLPHIEU);
                // Tạo HSPhieu
                htbPhieu oPhieu = new htbPhieu();
                // blIsNo is set before the layout table is passed in through
                // GetItemForHashTableReprt, and the per-layout hashtables of this object are read
                // by the checks further down.
                oPhieu.blIsNo = true;
                Phieu_Util _oPhieu = new Phieu_Util();
                oPhieu.GetItemForHashTableReprt(_oPhieu, tbLPHIEU);

                // Hien thi man hinh in
                frmPhieuNN frm = new frmPhieuNN();
                // Gan Hashtable Chức danh
                frm.hstChucDanh = _hstChucDanh;

                //---------------------------------------
                //Sắp xếp thứ tự phiếu in
                frm.m_htbPHIEULAYTHEO_N_C = new Hashtable();

                //Gan key của chứng từ in
                if (dgrLeft.CurrentRow != null)
                {
                    // PR_KEY of the voucher selected in the left list; with no current row the
                    // print form's key is left unset.
                    frm.m_PR_KEY = dgrLeft.CurrentRow.Cells["PR_KEY"].Value.ToString();
                }

                foreach (DataRow row in tbLPHIEU.Rows)
                {
                    if (row["MA_PHIEU"] != null && row["MA_PHIEU"] != DBNull.Value)
                    {
                        // Rows with a missing code are skipped; Convert.ToInt16 throws for a code
                        // that is not a number in Int16 range, which aborts printing through the
                        // catch.
                        Int16 m_MA_PHIEU = Convert.ToInt16(row["MA_PHIEU"]);
                        // Remaps each layout code to a fixed slot in the print form's ordering
                        // table and stores that layout's MUC there, e.g. code 5 goes to slot 7 and
                        // code 9 to slot 12. Only the first row for a slot is kept because of the
                        // Contains test, and codes outside 1 to 18 are ignored.
                        switch (m_MA_PHIEU)
                        {
                            case 1: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(0))frm.m_htbPHIEULAYTHEO_N_C.Add(0, row["MUC"].ToString()); break;        // "Phiếu kế toán"
                            case 2: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(1))frm.m_htbPHIEULAYTHEO_N_C.Add(1, row["MUC"].ToString()); break;        // "Phiếu thu"
                            case 3: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(2))frm.m_htbPHIEULAYTHEO_N_C.Add(2, row["MUC"].ToString()); break;        // "Biên lai thu tiền"
                            case 4: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(3))frm.m_htbPHIEULAYTHEO_N_C.Add(3, row["MUC"].ToString()); break;        // "Biên lai thu tiền"
                            case 5: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(7))frm.m_htbPHIEULAYTHEO_N_C.Add(7, row["MUC"].ToString()); break;        // "Phiếu chi"
                            case 6: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(8))frm.m_htbPHIEULAYTHEO_N_C.Add(8, row["MUC"].ToString()); break;        // "Rút tiền mặt"
                            case 7: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(6))frm.m_htbPHIEULAYTHEO_N_C.Add(6, row["MUC"].ToString()); break;        // "Nộp tiền mặt vào tài khoản"
                            case 8: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(9))frm.m_htbPHIEULAYTHEO_N_C.Add(9, row["MUC"].ToString()); break;        // "Ủy nhiệm chi"
                            case 15: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(10))frm.m_htbPHIEULAYTHEO_N_C.Add(10, row["MUC"].ToString()); break;        // "Giấy nộp trả kinh phí bằng TM/CK"
                            case 9: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(12))frm.m_htbPHIEULAYTHEO_N_C.Add(12, row["MUC"].ToString()); break;        // "Giấy rút vốn đầu tư bằng TM/CK"
                            case 10: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(13))frm.m_htbPHIEULAYTHEO_N_C.Add(13, row["MUC"].ToString()); break;       // "Giấy nộp trả vốn đầu tư bằng TM/CK"
                            case 11: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(5))frm.m_htbPHIEULAYTHEO_N_C.Add(5, row["MUC"].ToString()); break;         // "Báng kê chứng từ khác"
                            case 12: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(15))frm.m_htbPHIEULAYTHEO_N_C.Add(15, row["MUC"].ToString()); break;       // "Giấy nộp trả TạmưngKP bằng TM/CK"     
                            case 13: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(14))frm.m_htbPHIEULAYTHEO_N_C.Add(14, row["MUC"].ToString()); break;

                            case 14: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(16))frm.m_htbPHIEULAYTHEO_N_C.Add(16, row["MUC"].ToString()); break;       // "Giấy nộp trả kinh phí bằng TM/CK"
                            case 16: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(17))frm.m_htbPHIEULAYTHEO_N_C.Add(17, row["MUC"].ToString()); break;          // "Phiếu Báo có"
                            // Codes 17 and 18 are taken only when the voucher-type selector's
                            // SelectedText is "BL1" or "BL2" respectively.
                            case 17: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(18) && cbbLoaiCTU.SelectedText == "BL1") frm.m_htbPHIEULAYTHEO_N_C.Add(18, row["MUC"].ToString()); break;    // "Báo có kho bạc"
                            case 18: if (!frm.m_htbPHIEULAYTHEO_N_C.Contains(19) && cbbLoaiCTU.SelectedText == "BL2") frm.m_htbPHIEULAYTHEO_N_C.Add(19, row["MUC"].ToString()); break;    // "Báo có kho bạc"
                        }
                    }
                }
                // Called after every slot has been filled, so the ordering sees the complete
                // table.
                oPhieu.SetSortted(frm);
                //--------------------
                Boolean blHasPhieuInRetValue = false;

                // Both settings go on the same Phieu_Util instance that runs every
                // checkContainLoaiTK call below, so they are in place before the first check.
                _oPhieu._isCheckMA_CTU = false;
                _oPhieu._strMA_CTU = cbbLoaiCTU.Text.Trim();
                // Each check compares the print rows against one layout's account hashtables. The
                // checks are independent, so several layouts can be enabled at once, and any
                // success sets blHasPhieuInRetValue.
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbPhieuketoan, oPhieu.htbPhieuketoan_DU, m_tbPrint, frmPhieuNN.typePhieu.PhieuKeToan))
                {
                    frm.rdoPhieuKeToan.Enabled = true;
                    blHasPhieuInRetValue = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbPhieuThu, oPhieu.htbPhieuThu_DU, m_tbPrint, frmPhieuNN.typePhieu.PhieuThu))
                {
                    frm.rdoPhieuthu.Enabled = true;
                    blHasPhieuInRetValue = true;
                }
                // The two receipt layouts also depend on the selector text: the plain receipt
                // needs "BL1" and the fee receipt needs "BL2", so at most one of them is enabled.
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbBienLaiThu, oPhieu.htbBienLaiThu_DU, m_tbPrint, frmPhieuNN.typePhieu.BienLaiThu) && cbbLoaiCTU.SelectedText == "BL1")
                {
                    frm.rdoBienlaithutien.Enabled = true;
                    blHasPhieuInRetValue = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbBienLaiThuPhiLephi, oPhieu.htbBienLaiThuPhiLephi_DU, m_tbPrint, frmPhieuNN.typePhieu.BienLaiThuPhiLePhi) && cbbLoaiCTU.SelectedText == "BL2")
                {
                    frm.rdoBienlaithutienphilephi.Enabled = true;
                    blHasPhieuInRetValue = true;
                }

                if (_oPhieu.checkContainLoaiTK(oPhieu.htbPhieuChi, oPhieu.htbPhieuChi_DU, m_tbPrint, frmPhieuNN.typePhieu.PhieuChi))
                {
                    frm.rdoPhieuChi.Enabled = true;
                    blHasPhieuInRetValue = true;
                }

                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayRutDuToanKLTM, oPhieu.htbGiayRutDuToanKLTM_DU, m_tbPrint, frmPhieuNN.typePhieu.DutoanNganSachKiemLinhTienMat))
                {
                    frm.rdoDutoanNganSachKiemLinhTienMat.Enabled = true;
                    blHasPhieuInRetValue = true;
                    // Layouts that come in TIENMAT and CHUYENKHOAN variants also set a flag in
                    // htbTIENMATCHUYENKHOAN naming the matched variant, e.g. TIENMAT_RUTNGANSACH
                    // here and CHUYENKHOAN_RUTNGANSACH in the next check.
                    frm.htbTIENMATCHUYENKHOAN["TIENMAT_RUTNGANSACH"] = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayRutDuToanKCK, oPhieu.htbGiayRutDuToanKCK_DU, m_tbPrint, frmPhieuNN.typePhieu.DutoanngansachKiemChuyenkhoan))
                {
                    frm.rdoDutoanNganSachKiemChuyenkhoan.Enabled = true;
                    blHasPhieuInRetValue = true;
                    frm.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTNGANSACH"] = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbCamketchiNSNN, oPhieu.htbCamketchiNSNN_DU, m_tbPrint, frmPhieuNN.typePhieu.CamketchiNSNN))
                {
                    frm.rdoDenghicamketchiNSNN.Enabled = true;
                    blHasPhieuInRetValue = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayRutTM, oPhieu.htbGiayRutTM_DU, m_tbPrint, frmPhieuNN.typePhieu.RutTienMat))
                {
                    frm.rdoRutTienMat.Enabled = true;
                    blHasPhieuInRetValue = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayNopTMVaoTK, oPhieu.htbGiayNopTMVaoTK_DU, m_tbPrint, frmPhieuNN.typePhieu.NopTienMatVaoTK))
                {
                    frm.rdoNopTienMatVaoTK.Enabled = true;
                    blHasPhieuInRetValue = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbUyNC, oPhieu.htbUyNC_DU, m_tbPrint, frmPhieuNN.typePhieu.UyNhiemChi))
                {
                    frm.rdoUynhiemChi.Enabled = true;
                    blHasPhieuInRetValue = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayNopTraKinhPhiBangTM, oPhieu.htbGiayNopTraKinhPhiBangTM_DU, m_tbPrint, frmPhieuNN.typePhieu.GiayNopTraKinhPhiBangTienMat))
                {
                    frm.rdoNopTraKinhPhiBangTienMat.Enabled = true;
                    blHasPhieuInRetValue = true;
                    frm.htbTIENMATCHUYENKHOAN["TIENMAT_NOPTRAKINHPHI"] = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayNopTraKinhPhiBangCK, oPhieu.htbGiayNopTraKinhPhiBangCK_DU, m_tbPrint, frmPhieuNN.typePhieu.GiayNopTraKinhPhiBangChuyenKhoan))
                {
                    frm.rdoNopTraKinhPhiBangChuyenKhoan.Enabled = true;
                    blHasPhieuInRetValue = true;
                    frm.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_NOPTRAKINHPHI"] = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayRutVDT, oPhieu.htbGiayRutVDT_DU, m_tbPrint, frmPhieuNN.typePhieu.RutvondautuTM))
                {
                    frm.rdoVondautuTM.Enabled = true;
                    blHasPhieuInRetValue = true;
                    frm.htbTIENMATCHUYENKHOAN["TIENMAT_RUTVONDAUTU"] = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayRutVDT_CK, oPhieu.htbGiayRutVDT_CK_DU, m_tbPrint, frmPhieuNN.typePhieu.RutvondautuCK))
                {
                    frm.rdoVondautuCK.Enabled = true;
                    blHasPhieuInRetValue = true;
                    frm.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTVONDAUTU"] = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayNopTraVDTBangCK, oPhieu.htbGiayNopTraVDTBangCK_DU, m_tbPrint, frmPhieuNN.typePhieu.GiayNopTraVDTBangChuyenKhoan))
                {
                    frm.rdoNopTraVDTBangChuyenKhoan.Enabled = true;
                    blHasPhieuInRetValue = true;
                    frm.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_NOPTRAVONDAUTU"] = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbGiayNopTraVDTBangTM, oPhieu.htbGiayNopTraVDTBangTM_DU, m_tbPrint, frmPhieuNN.typePhieu.GiayNopTraVDTBangTienMat))
                {
                    frm.rdoNopTraVDTBangTienMat.Enabled = true;
                    blHasPhieuInRetValue = true;
                    frm.htbTIENMATCHUYENKHOAN["TIENMAT_NOPTRAVONDAUTU"] = true;
                }
                if (_oPhieu.checkContainLoaiTK(oPhieu.htbBangke, oPhieu.htbBangke_DU, m_tbPrint, frmPhieuNN.typePhieu.BangkeChungTu))
                {
                    frm.rdoBangke.Enabled = true;
                    blHasPhieuInRetValue = true;
                }

                // begin phieu in
                frm.m_htbPhieu = new SortedList { { "BANGKECHUNGTU", oPhieu.htbBangke } };
                // Only the BANGKECHUNGTU layout is passed in these sorted lists, paired with its
                // _DU hashtable.
                frm.m_htbPhieuDU = new SortedList { { "BANGKECHUNGTU", oPhieu.htbBangke_DU } };
                frm.htbParam = new Hashtable();

                //Las thong tin don vi tra tien
                frm._htbThongTinDTPNChungBen_CTKTNN.Add("MA_DTPN", cbbDTPN.Text);
                // Payer code, name and address are copied from the header fields.
                frm._htbThongTinDTPNChungBen_CTKTNN.Add("TEN_DTPN", txtTenDTPN.Text);
                frm._htbThongTinDTPNChungBen_CTKTNN.Add("DIACHI_DTPN", txtDiaChiDTPN.Text);

                //----------------
                frm.htbParam.Add("NgayCT", txtNgayCTU.Date_DatabaseType);
                frm.htbParam.Add("SoCTU", txtSoCTU.Text);
                // The rate is boxed so both branches of the conditional have type object; without
                // foreign currency the stored rate is 0.
                frm.htbParam.Add("TyGiaThucTe", (chkNgoaiTe.Checked == true) ? (object)txtTyGiaTT.TextBoxNumber.Value : 0);
                frm.htbParam.Add("IsLaNgoaiTe", chkNgoaiTe.Checked);
                frm.htbParam.Add("TONGTIEN", txtTongVND.TextBoxNumber.Value);
                frm.htbParam.Add("DM_CTUKT__MA_CTU_Text", cbbLoaiCTU.Text);
                frm.htbParam.Add("DM_CTUKT__MA_CTU_DienGiai", cbbLoaiCTU.col2ListviewValue);
                frm.htbParam.Add("NoiDung", txtNoiDung.Text);
                frm.htbParam.Add("TKCO", "");
                // Separators are stripped from the displayed total before CUtil.CHUYENSO converts
                // it, so a total shown with thousand separators is passed as plain digits.
                frm.htbParam.Add("TongTien_Chu", new CUtil().CHUYENSO(CSupportMethod.removeSepaNumber(txtTongVND.TextBoxNumber.Text)));
                frm.htbParam.Add("SOHOPDGIAY", "");
                frm.htbParam.Add("SOHOPDCKC", "");
                frm.htbParam.Add("MA_CHUONG", cbbCHUONG.Text);
                frm.htbParam.Add("MA_PBAN", cbbPhongBan.Text);
                frm.htbParam.Add("CTGS", txtSoCTGS.Text.Trim());
                frm.htbParam.Add("MA_LOAIKHOAN", cbbLOAIKHOAN.Text);
                frm.htbParam.Add("LOAITK", "N");
                // DONVITIENTE holds what Dichso.GetTENNGOAITEN returns for the trimmed,
                // upper-cased currency code.
                frm.htbParam.Add("DONVITIENTE", Dichso.GetTENNGOAITEN(cbbMaNTE.Text.Trim().ToUpper()));
                frm.frmParentDM = this.ParentForm;
                // end phieu in
                if (blHasPhieuInRetValue == false) 
                {
                    // This test comes after the form and its parameters are prepared; when no
                    // layout matched, that form is dropped without being shown.
                    alert.showDialog("Không có phiếu nào được in", alertStyle.Warning);
                    return;
                }
                // Only now is the print copy attached and the form shown non-modally as an MDI
                // child, together with the decimal digit settings of the foreign-currency and VND
                // amount boxes.
                frm.m_tbPrint = m_tbPrint;
                frm.MdiParent = this.ParentForm;
                frm.DINGDANG_NTE = txtTienNTE.DecimalDigits;
                frm.DINGDANG_VND = txtTienVND.DecimalDigits;
                frm.Show();
                #endregion
            }
            catch (Exception ex)
            {
                alert.showDialog("Có lỗi xẩy ra:" + Environment.NewLine + ex.Message, alertStyle.Error);
            }
            finally
            {
                this._blAcceptChanges = false;
            }
        }

        private void toolbar_tbbtnSearch_Click(object sender, EventArgs e)
        {
            // The form stores itself in frmCNCT_KT_loc before the filter form frmLOC_BIENLAI is
            // opened by name under the same MDI parent.
            frmCNCT_KT_loc = this;
            frmCNCT_KT_Parent.OpenFormByName("frmLOC_BIENLAI", this.ParentForm);
        }

        #region Add
        //Thêm Chi Tiết
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The main detail tab gets a new row built from the header controls; any other tab
            // adds a row to the tax grid instead.
            if (tabBottom.SelectedTab == tabGridMain)
            {
                DataTable dt = dgrChiTiet.DataSource as DataTable;
                DataRow row = dt.NewRow();
                // With an empty grid the header defaults are restored first, so the first detail
                // row picks up MA_CHUONG_DEFAULT, MA_LOAIKHOAN_DEFAULT and the DUAN and NVON
                // defaults on both sides, and the invoice date becomes today.
                if (dgrChiTiet.Rows.Count == 0)
                {
                    cbbCHUONG.Text = MA_CHUONG_DEFAULT;
                    cbbLOAIKHOAN.Text = this.MA_LOAIKHOAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbNVON.Text = this.MA_NVON_DEFAULT;
                    this.ucTK_MaDM_Right.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Right.cbbNVON.Text = this.MA_NVON_DEFAULT;
                    txtNgayHoaDon.Date_DatabaseType = DateTime.Now;
                }
                // Header values are copied into both the NO and CO columns, so both sides of a new
                // line start identical.
                row["MA_NVU"] = cbbNVU.Text;
                row["DTTH_NO"] = cbbMA_DTTH.Text;
                row["DTTH_CO"] = cbbMA_DTTH.Text;
                row["CHUONG_NO"] = cbbCHUONG.Text;
                row["CHUONG_CO"] = cbbCHUONG.Text;
                row["LOAIKHOAN_NO"] = cbbLOAIKHOAN.Text;
                row["LOAIKHOAN_CO"] = cbbLOAIKHOAN.Text;
                row["PBAN_NO"] = cbbPhongBan.Text;
                row["PBAN_CO"] = cbbPhongBan.Text;
                row["TK_NO"] = cbbTKNO.Text;
                row["TK_CO"] = cbbTKCO.Text;
                row["MA_NTE"] = this.cbbMaNTE.Text;
                row["TKNB_NO"] = this.cbbTKNB_NO.Text;
                row["TKNB_CO"] = this.cbbTKNB_CO.Text;
                row["TYGIA_TTE"] = this.txtTyGiaTT.TextBoxNumber.Text;
                row["DIEN_GIAI"] = this.txtDienGiai.Text;
                row["SO_HDON"] = this.txtSoHoaDon.Text;
                // NGAY_HDON is filled only when chkTTHoaDon is checked; otherwise it is stored as
                // DBNull.
                if (this.chkTTHoaDon.Checked)
                {
                    row["NGAY_HDON"] = this.txtNgayHoaDon.Date_DatabaseType;
                }
                else
                {
                    row["NGAY_HDON"] = DBNull.Value;
                }
                // Overwrites the DIEN_GIAI set above with the trimmed text, so the stored
                // description has no surrounding spaces.
                row["DIEN_GIAI"] = this.txtDienGiai.Text.Trim();
                // Each side's account control writes its own fields into the row, the left one for
                // NO and the right one for CO.
                this.ucTK_MaDM_Left.BindDataRow_TK(row, "NO");
                this.ucTK_MaDM_Right.BindDataRow_TK(row, "CO");
                dt.Rows.Add(row);
                // Once the row is added the last grid row becomes current, the amount boxes are
                // cleared for the next line and TinhTong recomputes the totals.
                dgrChiTiet.CurrentCell = dgrChiTiet.Rows[dgrChiTiet.Rows.Count - 1].Cells[0];
                this.txtTienVND.Text = "";
                this.txtTienNTE.Text = "";
                TinhTong();
                cbbNVU.Focus();
            }
            else
            {
                addNewRowGridThue();
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// On the tax tab the tax grid loses a row. On the main tab the current detail row is
        /// removed after confirmation and a neighbouring cell in the same column is selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (tabBottom.SelectedTab == tabKeKhaiThue)
            {
                subRowGridThue();
                return;
            }
            if (dgrChiTiet.CurrentRow == null) return;
            // With a single grid row nothing is removed.
            if (dgrChiTiet.Rows.Count == 1)
            {
                return;
            }
            DialogResult kq = alert.showDialog("Bạn có chắc chắn muốn xóa không?", alertStyle.YesNo_Question);
            // Answering No or cancelling the dialog aborts the deletion.
            if (kq == DialogResult.No || kq == DialogResult.Cancel) return;
            int iCurRow = 0;
            int iCurCol = 0;
            //--
            if (dgrChiTiet.CurrentRow.Index == (dgrChiTiet.Rows.Count - 2) && dgrChiTiet.Rows.Count > 2)
            {
                iCurRow = dgrChiTiet.CurrentCell.RowIndex;
                iCurCol = dgrChiTiet.CurrentCell.ColumnIndex;
                // _boolHandleRowEnter is true only while the row is being removed and is cleared
                // before the current cell is moved.
                this._boolHandleRowEnter = true;
                dgrChiTiet.Rows.RemoveAt(iCurRow);
                this._boolHandleRowEnter = false;
                // CurrentCell is cleared first and then set to the chosen cell in the same column.
                dgrChiTiet.CurrentCell = null;
                dgrChiTiet.CurrentCell = dgrChiTiet.Rows[iCurRow].Cells[iCurCol];
            }
            else
                if (dgrChiTiet.CurrentRow.Index == dgrChiTiet.Rows.Count - 1 && dgrChiTiet.Rows.Count == 2)
                {
                    iCurRow = dgrChiTiet.CurrentCell.RowIndex;
                    iCurCol = dgrChiTiet.CurrentCell.ColumnIndex;
                    this._boolHandleRowEnter = true;
                    dgrChiTiet.Rows.RemoveAt(iCurRow);
                    this._boolHandleRowEnter = false;
                    dgrChiTiet.CurrentCell = null;
                    dgrChiTiet.CurrentCell = dgrChiTiet.Rows[iCurRow - 1].Cells[iCurCol];
                }
                else
                    if (dgrChiTiet.CurrentRow.Index == dgrChiTiet.Rows.Count - 1 && dgrChiTiet.Rows.Count > 2)
                    {
                        iCurRow = dgrChiTiet.CurrentCell.RowIndex;
                        iCurCol = dgrChiTiet.CurrentCell.ColumnIndex;
                        this._boolHandleRowEnter = true;
                        dgrChiTiet.Rows.RemoveAt(iCurRow);
                        this._boolHandleRowEnter = false;
                        dgrChiTiet.CurrentCell = null;
                        dgrChiTiet.CurrentCell = dgrChiTiet.Rows[iCurRow - 1].Cells[iCurCol];
                    }
                    else
                    {
                        // Any other position, e.g. index 0 of 2 rows, removes the current row and
                        // selects the same index, which now holds the row that followed it.
                        iCurRow = dgrChiTiet.CurrentCell.RowIndex;
                        iCurCol = dgrChiTiet.CurrentCell.ColumnIndex;
                        this._boolHandleRowEnter = true;
                        dgrChiTiet.Rows.Remove(dgrChiTiet.CurrentRow);
                        this._boolHandleRowEnter = false;
                        dgrChiTiet.CurrentCell = null;
                        dgrChiTiet.CurrentCell = dgrChiTiet.Rows[iCurRow].Cells[iCurCol];
                    }

            // Totals are recomputed after every branch.
            this.TinhTong();
        }
        #endregion

        #region DATA_PNK
        /// <summary>
        /// Runs when a voucher in the left list becomes current. It binds the form to that
        /// voucher's PR_KEY, shows the last document number for the current voucher type and sets
        /// edit and delete rights.
        /// </summary>
        private void dgrLeft_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.btnKeKhaiThue.Enabled = false;
            this.BindControl(this.dgrLeft.Rows[e.RowIndex].Cells["PR_KEY"].Value);
            string nguoiTao = dgrLeft.Rows[e.RowIndex].Cells["USER_NAME"].Value.ToString();
            txtLAST_CTU.Text = this.getDataIFS.GetLastSoCTU(cbbLoaiCTU.Text).ToString();

            // Admin and DEV groups may always edit and delete, and phanquyen is not applied to
            // them.
            if (frmParent.m_arrNhomquyen.Contains("Admin") || frmParent.m_arrNhomquyen.Contains("DEV"))
            {
                this.toolbar.tbbtnEdit.Enabled = true;
                this.toolbar.tbbtnDel.Enabled = true;
            }
            else
            {
                // Other users may edit and delete only vouchers whose USER_NAME is their own. When
                // document approval is in use, an approved voucher (DA_DUYET true) is locked even
                // for its creator.
                if (nguoiTao == frmParent.m_strUser)
                {
                    //Nếu sử dụng duyệt chứng từ
                    if (this.SUDUNG_DUYET_CTU)
                    {
                        bool blDuyetCTU = WELTADOR.ConvertIFS.ToBoolean(dgrLeft.Rows[e.RowIndex].Cells["DA_DUYET"].Value);
                        this.toolbar.tbbtnEdit.Enabled = !blDuyetCTU;
                        this.toolbar.tbbtnDel.Enabled = !blDuyetCTU;
                    }
                    else
                    {
                        this.toolbar.tbbtnEdit.Enabled = true;
                        this.toolbar.tbbtnDel.Enabled = true;
                    }
                }
                else
                {
                    this.toolbar.tbbtnEdit.Enabled = false;
                    this.toolbar.tbbtnDel.Enabled = false;
                }
                // phanquyen runs after the creator rules, for the voucher type currently in the
                // selector.
                this.phanquyen(this.cbbLoaiCTU.Text);
            }
            // Counts every row of the left grid.
            lblSoCtu.Text = "Tổng số chứng từ: " + dgrLeft.Rows.Count;
        }
        /// <summary>
        /// Before a list row is saved, stores the header total as text and the current user as
        /// creator, which the RowEnter rights check later compares against.
        /// </summary>
        private void dgrLeft_UpdateRow(DataRow dr)
        {
            dr["TONG_TIEN"] = this.txtTongVND.TextBoxNumber.Text;
            dr["USER_NAME"] = IFS2008_Controls.frmParent.m_strUser;
        }
        private void dgrLeft_UpdateRow(DataGridViewRow row)
        {

        }
        private void dgrLeft_AddRow(DataGridViewRow row)
        {
        }
        /// <summary>
        /// Rebinds the left list with the vouchers returned by GetCTKT.
        /// </summary>
        private void dgrLeft_Bind()
        {
            this.dgrLeft_Bind(this.GetCTKT());
        }
        #endregion

        #region Events
        #endregion
    }
}
