/*
 * Prepares a voucher print table and chooses the report layout for this form. TopHopDuLieu keeps
 * only the rows whose MA_PHIEU codes match the requested voucher types, marks each kept row as
 * transfer or cash, and stores the table in m_tbPrintTheoLoaiPhieu. It then calls one of the
 * DOITENCOT methods to rename the debit-side or credit-side analysis columns to neutral names.
 * GetMA_Default reads one analysis code from a row, preferring the debit or credit column set for
 * the voucher type. GetDaTaSourceForBangke adds subtotal rows to the voucher list report, and the
 * page-size handlers set FileName to a .rpt layout from the checked radio button.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using WELTADOR;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;

#endregion

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Returns the trimmed code for columnName from row IR. The side ("N" for debit, otherwise
        /// credit) is read from m_htbPHIEULAYTHEO_N_C, keyed by ivl or, when ivl is absent, by the
        /// current form type. Example with columnName "KMCP" and side "N": if KMCP_NO exists it is
        /// read; if neither suffixed column exists, MA_KMCP is read instead. If the chosen value is
        /// empty, KMCP_NO and then KMCP_CO are tried whenever the table has them.
        /// </summary>
        private string GetMA_Default(DataTable tbPrint, DataRow IR, string columnName, int ivl)
        {
            string strPhieuLayPhanTichTheoNoCo = "N";
            string strValues = "";

            if (m_htbPHIEULAYTHEO_N_C.Contains(ivl))
            {
                strPhieuLayPhanTichTheoNoCo = m_htbPHIEULAYTHEO_N_C[ivl].ToString().Trim();
            }
            else
            {
                strPhieuLayPhanTichTheoNoCo = m_htbPHIEULAYTHEO_N_C[(int) m_typePhieu].ToString().Trim();
            }

            string strColumn = "";
            if (strPhieuLayPhanTichTheoNoCo == "N")
            {
                if (tbPrint.Columns.Contains(columnName + "_NO"))
                {
                    strColumn = columnName + "_NO";
                }
            }
            else
            {
                if (tbPrint.Columns.Contains(columnName + "_CO"))
                {
                    strColumn = columnName + "_CO";
                }
            }

            // No suffixed column matched the chosen side, so the plain MA_-prefixed column is used
            // and must exist in tbPrint.
            if (strColumn == "")
            {
                strColumn = "MA_" + columnName;
            }

            strValues = IR[strColumn].ToString().Trim();
            // Fallback for empty values: debit wins over credit, whichever side was configured.
            if (strValues == "")
            {
                if (tbPrint.Columns.Contains(columnName + "_NO"))
                {
                    strValues = IR[columnName + "_NO"].ToString().Trim();
                }
                if ((strValues == "") && tbPrint.Columns.Contains(columnName + "_CO"))
                {
                    strValues = IR[columnName + "_CO"].ToString().Trim();
                }
            }

            return strValues;
        }

        /// <summary>
        /// Filters tbPrint in place. Each row's MA_PHIEU holds comma-separated type codes, and
        /// Params lists the wanted codes. The outer loop goes through Params in order, so the first
        /// listed type that the row contains decides it. For example, with Params {3, 2} and
        /// MA_PHIEU "2,3", type 3 matches first and CTU_CK becomes false. The result is also stored
        /// in m_tbPrintTheoLoaiPhieu for the column renaming at the end.
        /// </summary>
        private void TopHopDuLieu(ref DataTable tbPrint, params int[] Params)
        {
            if (tbPrint.Columns.Contains("CTU_CK"))
            {
                tbPrint.Columns.Remove("CTU_CK");
            }
            else
            {
                tbPrint.Columns.Add("CTU_CK", typeof (bool));
            }
            // Rows are removed while the loop runs, so each removal is followed by i-- to avoid
            // skipping the row that moves into the current index.
            for (int i = 0; i < tbPrint.Rows.Count; i++)
            {
                bool isFound = false;
                DataRow IR = tbPrint.Rows[i];

                // Rows without any voucher code cannot match a type and are dropped.
                if ((IR["MA_PHIEU"] == null) || (IR["MA_PHIEU"] == DBNull.Value))
                {
                    tbPrint.Rows.Remove(IR);
                    i--;
                    continue;
                }

                string[] htPHIEUs = IR["MA_PHIEU"].ToString().Split(',');

                //Cho cac loai phieu be
                foreach (int type in Params)
                {
                    foreach (string strIn in htPHIEUs)
                    {
                        if (type.ToString() == strIn)
                        {
                            //add truong de phieu xem de layout
                            if (2 == type) //chuyen khoan
                            {
                                // A foreign-currency code on a transfer or cash row clears
                                // isGiayRutDuToanThuong. CTU_CK is set to the same value either
                                // way.
                                if (IR["MA_NTE"].ToString().Trim() != "")
                                {
                                    isGiayRutDuToanThuong = false;
                                    IR["CTU_CK"] = true;
                                }
                                else
                                    IR["CTU_CK"] = true;
                            }
                            else if (3 == type) //tien mat
                            {
                                if (IR["MA_NTE"].ToString().Trim() != "")
                                {
                                    isGiayRutDuToanThuong = false;
                                        //giay rut du toan ngoai te se tinh rieng 1 dong ko thi theo thuong
                                    IR["CTU_CK"] = false;
                                }
                                else
                                    IR["CTU_CK"] = false;
                            }
                            else if (17 == type)
                                //tien mat mau chuyen khoang thi phai register lai tay
                            {
                                // A matching type other than 2, 3 or 17 leaves CTU_CK unassigned
                                // for that row.
                                IR["CTU_CK"] = true;
                            }

                            isFound = true;
                            break; //ko can xet tiep co dieu kien ben duoi
                        }
                    }

                    // Only the first matched type applies the debit/credit rule.
                    // THAYDOIGIATRI_THEO_CHUNGTU gets true when the configured side is "N". The
                    // voucher list report skips this step.
                    if (isFound && (m_typePhieu != typePhieu.BangkeChungTu))
                    {
                        if ((m_htbPHIEULAYTHEO_N_C != null) && m_htbPHIEULAYTHEO_N_C.Contains(type))
                        {
                            THAYDOIGIATRI_THEO_CHUNGTU(ref IR, m_htbPHIEULAYTHEO_N_C[type].ToString() == "N");
                            //trueORif N
                        }
                        break;
                    }
                }

                // An unmatched row is kept only if the reporting year is before 2018, its TK_CO
                // contains "008", or the form is the cash-in-transfer-layout estimate type; in
                // every other case it is removed.
                if (!isFound &&
                    (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) >= 2018 &&
                     !IR["TK_CO"].ToString().Contains("008")) &&
                    (m_typePhieu != typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan)
                    ) //Neu nam >=2018, TK_CO khac 008 thi xoa di dong do luon
                {
                    tbPrint.Rows.Remove(IR);
                    i--;
                    continue;
                }
            }

            // Any rename below changes the same table object that the caller passed by ref.
            m_tbPrintTheoLoaiPhieu = tbPrint;
            // The estimate cash-in-transfer-layout and CamketchiNSNN forms rename credit-side
            // columns. Every other form except the voucher list renames debit-side columns, and
            // the voucher list keeps its original names.
            if (((m_typePhieu == typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan)) ||
                (m_typePhieu == typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan) ||
                m_typePhieu == typePhieu.CamketchiNSNN)
            {
                DOITENCOT_THEOCHUNGTU_CO();
            }
            else if (m_typePhieu != typePhieu.BangkeChungTu)
            {
                DOITENCOT_THEOCHUNGTU();
            }
        }

        /// <summary>
        /// Renames the debit-side columns of m_tbPrintTheoLoaiPhieu to the neutral names the report
        /// layouts bind to. For example, TK_NO becomes TK_DOI_UNG and KMCP_NO becomes KMCP. Caption
        /// is set too, so headers show the new name. A target name must not already exist in the
        /// table, or DataTable rejects the rename.
        /// </summary>
        private void DOITENCOT_THEOCHUNGTU()
        {
            if (m_tbPrintTheoLoaiPhieu == null)
            {
                return;
            }

            Hashtable htHT = new Hashtable();
            htHT.Add("TK_NO", "TK_DOI_UNG");
            htHT.Add("DTPN_NO", "DTPN");

            htHT.Add("KMCP_NO", "KMCP");
            htHT.Add("CTMT_NO", "CTMT");
            htHT.Add("CHUONG_NO", "CHUONG");
            htHT.Add("DTTH_NO", "DTTH");
            htHT.Add("NVON_NO", "NVON");
            htHT.Add("LOAIKHOAN_NO", "LOAIKHOAN");
            htHT.Add("HDKT_NO", "HDKT");
            htHT.Add("KCHI_NO", "KCHI");

            // Foreign-amount and business-type columns are renamed the same way on both the debit
            // and credit paths.
            htHT.Add("LUONG_NTE", "NGOAI_TE");
            htHT.Add("MA_NVU", "NGHIEP_VU");

            for (int i = 0; i < m_tbPrintTheoLoaiPhieu.Columns.Count; i++)
            {
                string colName = m_tbPrintTheoLoaiPhieu.Columns[i].ColumnName;
                if (htHT.Contains(colName))
                {
                    string strValue = htHT[colName].ToString();
                    m_tbPrintTheoLoaiPhieu.Columns[i].ColumnName = strValue;
                    m_tbPrintTheoLoaiPhieu.Columns[i].Caption = strValue;
                }
            }
        }

        /// <summary>
        /// Credit-side counterpart of DOITENCOT_THEOCHUNGTU, mapping the _CO columns to the same
        /// neutral names with the same loop. The two methods rename the same target set, so only
        /// one of them should run on a given table.
        /// </summary>
        private void DOITENCOT_THEOCHUNGTU_CO()
        {
            if (m_tbPrintTheoLoaiPhieu == null)
            {
                return;
            }

            Hashtable htHT = new Hashtable();
            htHT.Add("TK_CO", "TK_DOI_UNG");
            htHT.Add("DTPN_CO", "DTPN");

            htHT.Add("KMCP_CO", "KMCP");
            htHT.Add("CTMT_CO", "CTMT");
            htHT.Add("CHUONG_CO", "CHUONG");
            htHT.Add("DTTH_CO", "DTTH");
            htHT.Add("NVON_CO", "NVON");
            htHT.Add("LOAIKHOAN_CO", "LOAIKHOAN");
            htHT.Add("HDKT_CO", "HDKT");
            htHT.Add("KCHI_CO", "KCHI");

            htHT.Add("LUONG_NTE", "NGOAI_TE");
            htHT.Add("MA_NVU", "NGHIEP_VU");

            for (int i = 0; i < m_tbPrintTheoLoaiPhieu.Columns.Count; i++)
            {
                string colName = m_tbPrintTheoLoaiPhieu.Columns[i].ColumnName;
                if (htHT.Contains(colName))
                {
                    string strValue = htHT[colName].ToString();
                    m_tbPrintTheoLoaiPhieu.Columns[i].ColumnName = strValue;
                    m_tbPrintTheoLoaiPhieu.Columns[i].Caption = strValue;
                }
            }
        }

        /// <summary>
        /// Adds total rows to the voucher list data according to three options of m_BangkeChungTu.
        /// If all three are checked, totals are built first by PARENT and then by MA_KMCP.
        /// Otherwise the sub-item total and the item-and-sub-item total are each added only when
        /// their own box is checked. Any exception goes to ExceptionHandler.Process, and tbResult
        /// is still returned, possibly only partly processed.
        /// </summary>
        private DataTable GetDaTaSourceForBangke(DataTable tbResult)
        {
            BKchungTu BkKetoanobj = new BKchungTu();

            try
            {
                BKchungTu BkKetoandtaobj = new BKchungTu();
                //Cho tinh tong Theo Tieu muc thi loi, sua chung
                BkKetoandtaobj.Cut4kiTuDau(ref tbResult, new string[] { "MA_KMCP" });
                // Makes sure a SODUTAMUNG text column exists whichever branch runs below.
                if (!tbResult.Columns.Contains("SODUTAMUNG"))
                {
                    tbResult.Columns.Add("SODUTAMUNG", Type.GetType("System.String"));
                }

                if (m_BangkeChungTu.cbTinhTongDenTMBK.Checked && m_BangkeChungTu.cbTinhTongDenMucVaTieuMuc.Checked &&
                    m_BangkeChungTu.cbVitriDongTongBangKE.Checked)
                {
                    ArrayList lstOrderBY = new ArrayList();

                    //cuoi moi tinh toan
                    lstOrderBY.Add("PARENT");
                    // The PARENT-level totals run first, sorted by MA_KMCP, and the MA_KMCP-level
                    // totals are then added to that result.
                    BkKetoanobj.RunToTalbk(ref tbResult, "MA_KMCP ASC ", lstOrderBY,
                                           m_BangkeChungTu.cbVitriDongTongBangKE.Checked);

                    lstOrderBY.Clear();
                    lstOrderBY.Add("MA_KMCP");
                    BkKetoanobj.RunToTal(ref tbResult, "", lstOrderBY, m_BangkeChungTu.cbVitriDongTongBangKE.Checked,
                                         true, true);

                    //Xoa Dong TONG CUOI CUNG trung voi tong Tong
                    if (tbResult.Rows.Count > 0)
                    {
                        try
                        {
                            // If the first row's SO_TIEN is zero, that row is dropped. A value
                            // that cannot be converted to decimal is ignored and the row is kept.
                            if (Convert.ToDecimal(tbResult.Rows[0]["SO_TIEN"]) == 0)
                            {
                                tbResult.Rows.RemoveAt(0);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    //Xu ly de mac dinh la chon Tieu muc
                    if (m_BangkeChungTu.cbTinhTongDenTMBK.Checked)
                    {
                        //ko tinh Chuong vi da tinh o Kmcp roi

                        ArrayList lstOrderBY = new ArrayList();
                        // Sub-item totals group by MA_KMCP. The position checkbox is passed for
                        // both the fourth and fifth arguments here, unlike the combined branch,
                        // which passes true as the fifth.
                        lstOrderBY.Add("MA_KMCP");
                        //Dong Tong Ke toan
                        BkKetoanobj.RunToTal(ref tbResult, "MA_KMCP ASC ", lstOrderBY,
                                             m_BangkeChungTu.cbVitriDongTongBangKE.Checked,
                                             m_BangkeChungTu.cbVitriDongTongBangKE.Checked, true);
                    }

                    if (m_BangkeChungTu.cbTinhTongDenMucVaTieuMuc.Checked)
                    {
                        string _OrderBy = "";
                        // The sort "PARENT,MA_KMCP ASC" is used only when the sub-item total above
                        // did not run. When it did run, an empty sort is passed and its row order
                        // is kept.
                        if (!m_BangkeChungTu.cbTinhTongDenTMBK.Checked)
                        {
                            _OrderBy = "PARENT,MA_KMCP ASC ";
                        }

                        ArrayList lstOrderBY = new ArrayList();
                        lstOrderBY.Add("PARENT");
                        //DONG TONG DON VI
                        BkKetoanobj.RunToTalbk(ref tbResult, _OrderBy, lstOrderBY,
                                               m_BangkeChungTu.cbVitriDongTongBangKE.Checked);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
            return tbResult;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Double-clicking a code box stores it in m_txtMAcurrent and opens the catalog form named
        /// by its FormName. The cast fails if the sender is not an IFS2008_TextBox. Nothing opens
        /// unless FormName contains "frm".
        /// </summary>
        private void txtMA_DTPN_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            m_txtMAcurrent = (IFS2008_TextBox) sender;
            if (m_txtMAcurrent.FormName.Contains("frm"))
            {
                OpenFrmDMByTextOpent(sender, m_txtMAcurrent.FormName);
            }
        }

        /// <summary>
        /// Sets FileName for the receipt (PhieuThu) or payment (PhieuChi) voucher from the checked
        /// page-size radio button on its control. The TGNT variant is chosen when
        /// m_blSuDungPhieuCoTYGIA is true. rdbA4_2 maps to the plain A4 file and rdbA4_1 to the A42
        /// file. If no listed button is checked, or the form is another type, FileName keeps its
        /// previous value.
        /// </summary>
        private void ucPhieuThuChi_ChangPageSizeEventArgs(string typePage_A4OrA5)
        {
            if (m_typePhieu == typePhieu.PhieuThu)
            {
                if (ucPhieuThu.rdbA4_2.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuA4TGNT.rpt" : "PhieuThuA4.rpt";
                }
                else if (ucPhieuThu.rdbA5.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuA5TGNT.rpt" : "PhieuThuA5.rpt";
                }
                else if (ucPhieuThu.rdbInkiem.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuInKimTGNT.rpt" : "PhieuThuInKim.rpt";
                }
                else if (ucPhieuThu.rdbA4_1.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuA42TGNT.rpt" : "PhieuThuA42.rpt";
                }
                else if (ucPhieuThu.rdphieudang.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuTGNT.rpt" : "PhieuThu.rpt";
                }
            }
            else if (m_typePhieu == typePhieu.PhieuChi)
            {
                // Same mapping as the receipt branch. The A4_1 button is tested before A5 here, so
                // when more than one is checked, a different button can win than in the receipt
                // branch.
                if (ucPhieuChi.rdbA4_2.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiA4TGNT.rpt" : "PhieuChiA4.rpt";
                }
                else if (ucPhieuChi.rdbA4_1.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiA42TGNT.rpt" : "PhieuChiA42.rpt";
                }
                else if (ucPhieuChi.rdbA5.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiA5TGNT.rpt" : "PhieuChiA5.rpt";
                }
                else if (ucPhieuChi.rdbInkiem.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiInKimTGNT.rpt" : "PhieuChiInKim.rpt";
                }
                else if (ucPhieuChi.rdphieudang.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiTGNT.rpt" : "PhieuChi.rpt";
                }
            }
        }

        /// <summary>
        /// Sets FileName for the two receipt-slip form types. Whichever page-size button is
        /// checked, each branch assigns the A5 layout for that type, with or without the
        /// exchange-rate flag. If no listed button is checked, FileName keeps its previous value.
        /// </summary>
        private void ucBienLaiThuTien_ChangPageSizeEventArgs(string typePage_A4OrA5)
        {
            if (m_typePhieu == typePhieu.BienLaiThu)
            {
                if (ucBienLaiThu.rdbA4_2.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5.rpt" : "BienLaiThuA5.rpt";
                }
                else if (ucBienLaiThu.rdbA5.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5.rpt" : "BienLaiThuA5.rpt";
                }
                else if (ucBienLaiThu.rdbInkiem.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5.rpt" : "BienLaiThuA5.rpt";
                }
                else if (ucBienLaiThu.rdbA4_1.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5.rpt" : "BienLaiThuA5.rpt";
                }
                else if (ucBienLaiThu.rdphieudang.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5.rpt" : "BienLaiThuA5.rpt";
                }
            }
            else if (m_typePhieu == typePhieu.BienLaiThuPhiLePhi)
            {
                // Fee-and-charge receipt slips follow the same pattern with their own A5 layout
                // file.
                if (ucBienLaiThuPhiLePhi.rdbA4_2.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                }
                else if (ucBienLaiThuPhiLePhi.rdbA4_1.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                }
                else if (ucBienLaiThuPhiLePhi.rdbA5.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                }
                else if (ucBienLaiThuPhiLePhi.rdbInkiem.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                }
                else if (ucBienLaiThuPhiLePhi.rdphieudang.Checked)
                {
                    FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                }
            }
        }
    }
}
