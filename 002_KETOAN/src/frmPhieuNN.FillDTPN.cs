/*
 * Copies the details of a legal entity, found by its MA_DTPN code, into the fields of whichever
 * voucher control the form is showing, and routes list selections to the matching fill routine.
 * frm_SelectChangerEventArgs takes the chosen IDs, writes the first into the box held in
 * m_txtMAcurrent, and picks a fill routine from that box's name. FillDTPN looks the code up in
 * m_tbDTPN, then uses m_typePhieu, m_blSuDungPhieuMoi and the name of m_txtMAcurrent to choose
 * which fields receive the row. The default-fill helpers set m_txtMAcurrent before filling,
 * because the fill routines read it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using DANHMUC;             
using IFS2008_Controls;                   
using System.Security.Cryptography;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        #region << Set/Fill Data >>
        /// <summary>
        /// Finds the m_tbDTPN row whose MA_DTPN equals the given code, with both sides trimmed, and
        /// writes its columns into the active voucher control. The comparison is exact and
        /// case-sensitive. If no row matches, an error dialog is shown and no field changes.
        /// </summary>
        private void FillDTPN(String strmaDTPN)
        {
            DataRow rowDTPN = null;
			// The scan stops at the first match, so if the table holds duplicate codes the
			// earliest row wins.
			foreach (DataRow r in m_tbDTPN.Rows)
            {
                if (r["MA_DTPN"].ToString().Trim() == strmaDTPN.Trim())
                {
                    rowDTPN = r;
                    break;
                }
            }
			if (rowDTPN != null)
			{
				// The voucher type picks the target control, and each case writes only into that
				// control.
				switch (m_typePhieu)
				{

					// These voucher types take no entity details, so a match here leaves the form
					// unchanged.
					case typePhieu.GiayNopTraKinhPhiBangTienMat:
				    case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
					case typePhieu.GiayNopTraVDTBangChuyenKhoan:
					case typePhieu.BangkeChungTu:
						break;
					case typePhieu.PhieuThu:
						// An exception while copying is swallowed. Fields set before the failing
						// line keep their new values, and the ones after it keep their old values.
						try
						{
							ucPhieuThu.txtHO_TEN_K.Text = rowDTPN["TEN_DTPN"].ToString();
							ucPhieuThu.txtDIA_CHI_K.Text = rowDTPN["DIA_CHI"].ToString();
							ucPhieuThu.txtTENBOPHAN.Text = rowDTPN["TEN_DONVI"].ToString();
						}
						catch { }
						break;
					case typePhieu.BienLaiThu:
						try
						{
							ucBienLaiThu.txtHO_TEN_K.Text = rowDTPN["TEN_DTPN"].ToString();
							ucBienLaiThu.txtDIA_CHI_K.Text = rowDTPN["DIA_CHI"].ToString();
							ucBienLaiThu.txtTENBOPHAN.Text = rowDTPN["TEN_DONVI"].ToString();
						}
						catch { }
						break;
					case typePhieu.BienLaiThuPhiLePhi:
						try
						{
							ucBienLaiThuPhiLePhi.txtHO_TEN_K.Text = rowDTPN["TEN_DTPN"].ToString();
							ucBienLaiThuPhiLePhi.txtDIA_CHI_K.Text = rowDTPN["DIA_CHI"].ToString();
							ucBienLaiThuPhiLePhi.txtTENBOPHAN.Text = rowDTPN["TEN_DONVI"].ToString();
						}
						catch { }
						break;
					case typePhieu.PhieuChi:
						try
						{
							ucPhieuChi.txtHO_TEN_K.Text = rowDTPN["TEN_DTPN"].ToString();
							ucPhieuChi.txtDIA_CHI_K.Text = rowDTPN["DIA_CHI"].ToString();
							ucPhieuChi.txtTENBOPHAN.Text = rowDTPN["TEN_DONVI"].ToString();
						}
						catch { }
						break;

					// With the new layout, the unit, treasury and personal-ID blocks are filled
					// together. The break inside the if ends the case, so the old-layout control
					// below is not touched.
					case typePhieu.DutoanngansachKiemChuyenkhoan:
						{
							if (m_blSuDungPhieuMoi)
							{
								ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K.Text = rowDTPN["TEN_DONVI"].ToString();
								ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS_K.Text = rowDTPN["MASO_DV_SDNS"].ToString();
								ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC_K.Text = rowDTPN["MA_DIABAN_HC"].ToString();
								ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN_K.Text = rowDTPN["SO_TAIKHOAN"].ToString();
								ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC_K.Text = rowDTPN["MA_KHOBAC"].ToString();
								ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC_K.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();

								ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K.Text = rowDTPN["TEN_DTPN"].ToString();
								ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text = rowDTPN["DIA_CHI"].ToString();
								ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.Text = rowDTPN["SO_CMT"].ToString();
								// A null issue date clears the date box. Otherwise the cell is
								// cast to DateTime.
								if (rowDTPN["NGAYCAP_CMT"] == System.DBNull.Value)
								{
									ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Text = "";
								}
								else
								{
									ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)rowDTPN["NGAYCAP_CMT"];
								}
								ucDutoanNganSachKiemCK_CT_Moi.txtNOICAP_CMT_K.Text = rowDTPN["NOICAP_CMT"].ToString();
								break;
							}

							// In the old layout the entity name TEN_DTPN goes into the unit-name
							// box, while the new layout puts TEN_DONVI there.
							ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text = rowDTPN["TEN_DTPN"].ToString();
							ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text = rowDTPN["SO_TAIKHOAN"].ToString();
							ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text = rowDTPN["MASO_DV_SDNS"].ToString();
							ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text = rowDTPN["MA_DIABAN_HC"].ToString();
							ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
							ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text = rowDTPN["DIA_CHI"].ToString();

							break;
						}
					// Both layouts write the same three fields into ucGiaydenghicamketchiNSNN_Moi.
					case typePhieu.CamketchiNSNN:
						{
							if (m_blSuDungPhieuMoi)
							{
								ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI_K.Text = rowDTPN["TEN_DTPN"].ToString();
								ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC_K.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
								ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN_K.Text = rowDTPN["SO_TAIKHOAN"].ToString();
							}
							else
							{
								ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI_K.Text = rowDTPN["TEN_DTPN"].ToString();
								ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC_K.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
								ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN_K.Text = rowDTPN["SO_TAIKHOAN"].ToString();
							}
							break;
						}
					// With the new layout, fields are written only when the current box is named
					// txtMaDTPN, and they go into ucDutoanNganSachKiemChuyenKhoan; any other box
					// name writes nothing. The old layout fills the personal-ID fields of
					// ucDutoanNganSach.
					case typePhieu.DutoanNganSachKiemLinhTienMat:
						{
							if (m_blSuDungPhieuMoi)
							{
                                if (((Control)m_txtMAcurrent).Name == "txtMaDTPN")
                                {
                                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text = rowDTPN["TEN_DONVI"].ToString();
                                    ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text = rowDTPN["SO_TAIKHOAN"].ToString();
                                    ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text = rowDTPN["MASO_DV_SDNS"].ToString();
                                    ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text = rowDTPN["MA_DIABAN_HC"].ToString();
                                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
                                    ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text = rowDTPN["DIA_CHI"].ToString();
                                    break;
                                }
							}
							else
							{
								ucDutoanNganSach.txtHO_TEN.Text = rowDTPN["TEN_DTPN"].ToString();
								ucDutoanNganSach.txtSO_CMT.Text = rowDTPN["SO_CMT"].ToString();
								if (rowDTPN["NGAYCAP_CMT"] == System.DBNull.Value)
								{
									ucDutoanNganSach.txtNGAYCAP_CMT.Text = "";
								}
								else
								{
									ucDutoanNganSach.txtNGAYCAP_CMT.Date_DatabaseType = (DateTime)rowDTPN["NGAYCAP_CMT"];
								}
								ucDutoanNganSach.txtNOICAP_CMT.Text = rowDTPN["NOICAP_CMT"].ToString();
							}
							break;
						}

					// The name of the box that raised the pick decides which block of
					// ucGiayRutVonDauTu gets the row: the personal box, the NT box (name and tax
					// code), the CQT box or the KB box. Each of these checks ends the case with
					// break, so only one block is written per pick.
					case typePhieu.Rutvondautu:
						{
                            if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_K_CANHAN")
                            {
							    ucGiayRutVonDauTu.txtHO_TEN.Text = rowDTPN["TEN_DTPN"].ToString();
							    ucGiayRutVonDauTu.txtSO_CMT.Text = rowDTPN["SO_CMT"].ToString();
							    if (rowDTPN["NGAYCAP_CMT"] != System.DBNull.Value)
							    {
							        ucGiayRutVonDauTu.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)rowDTPN["NGAYCAP_CMT"];
							    }
							    else
							    {
							        ucGiayRutVonDauTu.dtNGAYCAP_CMT.Text = "";
							    }
							    ucGiayRutVonDauTu.txtNOICAP_CMT.Text = rowDTPN["NOICAP_CMT"].ToString();
                                break;
							}

							if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_NT")
							{
								ucGiayRutVonDauTu.txtTEN_DONVI_NT.Text = rowDTPN["TEN_DTPN"].ToString();
								ucGiayRutVonDauTu.txtMA_THUE_DVNT.Text = rowDTPN["MASO_VAT"].ToString();
								break;
							}

							if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_NT_CQT")
							{
							    ucGiayRutVonDauTu.txtTEN_DONVI_NT_CQT.Text = rowDTPN["TEN_DTPN"].ToString();
							    break;
                            }

                            if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_KB_KHOBAC")
                            {
                                ucGiayRutVonDauTu.txtTEN_DONVI_NT_KHOBAC.Text = rowDTPN["TEN_DTPN"].ToString();
                                break;
                            }

						    // Reached only when the box name matched none of the four checks
						    // above; it fills the paying-unit block.
						    ucGiayRutVonDauTu.txtTEN_DONVI.Text = rowDTPN["TEN_DTPN"].ToString();
						    ucGiayRutVonDauTu.txtDIA_CHI_DV.Text = rowDTPN["DIA_CHI"].ToString();
						    ucGiayRutVonDauTu.txtMASO_DV_SDNS.Text = rowDTPN["MASO_DV_SDNS"].ToString();
						    ucGiayRutVonDauTu.txtSO_TAIKHOAN.Text = rowDTPN["SO_TAIKHOAN"].ToString();
						    ucGiayRutVonDauTu.txtTEN_KHOBAC.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();

							break;
						}
					// No try block wraps these writes, so an exception from them leaves FillDTPN.
					case typePhieu.PhieuKeToan:
						ucPhieuKeToan.txtHO_TEN.Text = rowDTPN["TEN_DTPN"].ToString();
						ucPhieuKeToan.txtDIA_CHI.Text = rowDTPN["DIA_CHI"].ToString();
						break;

					// The new layout routes by box name in the same way as Rutvondautu. The old
					// layout copies only the name, address, account and treasury name into
					// ucUyNhiemChi.
					case typePhieu.UyNhiemChi:
						{
							if (m_blSuDungPhieuMoi)
							{
								// The paying-unit fields are written after the box checks below.
								// A pick from an NT, CQT or KB box therefore fills only its own
								// block.
								



							    if (((Control) m_txtMAcurrent).Name == "txMA_DTPN_NT")
							    {
							        ucUyNhiemChi2008.txtTEN_DONVI_NT.Text = rowDTPN["TEN_DTPN"].ToString();
							        ucUyNhiemChi2008.txtMA_THUE_DVNT.Text = rowDTPN["MASO_VAT"].ToString();
							        break;
                                }

                                if (((Control) m_txtMAcurrent).Name == "txMA_DTPN_NT_CQT")
                                {
							        ucUyNhiemChi2008.txtTEN_DONVI_NT_CQT.Text = rowDTPN["TEN_DTPN"].ToString();
							        break;
                                }

                                if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_KB_KHOBAC")
                                {
                                    ucUyNhiemChi2008.txtTEN_DONVI_NT_KHOBAC.Text = rowDTPN["TEN_DTPN"].ToString();
                                    break;
                                }

								// Paying-unit block, reached for any box name not matched above.
								ucUyNhiemChi2008.txtTEN_DONVI_K.Text = rowDTPN["TEN_DTPN"].ToString();
								ucUyNhiemChi2008.txtDIA_CHI_DV_K.Text = rowDTPN["DIA_CHI"].ToString();
								ucUyNhiemChi2008.txtMASO_DV_SDNS_K.Text = rowDTPN["MASO_DV_SDNS"].ToString();
								ucUyNhiemChi2008.txtSO_TAIKHOAN_K.Text = rowDTPN["SO_TAIKHOAN"].ToString();
								ucUyNhiemChi2008.txtTEN_KHOBAC_K.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
							}
							else
							{
						        ucUyNhiemChi.txtTEN_DONVI_K.Text = rowDTPN["TEN_DTPN"].ToString();
						        ucUyNhiemChi.txtDIA_CHI_DV_K.Text = rowDTPN["DIA_CHI"].ToString();
						        ucUyNhiemChi.txtSO_TAIKHOAN_K.Text = rowDTPN["SO_TAIKHOAN"].ToString();
						        ucUyNhiemChi.txtTEN_KHOBAC_K.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
							}
							break;
						}
					// Also copies MA_DTPN itself into the control's own code box.
					case typePhieu.RutTienMat:
						ucRutTienMat.txtMA_DTPN_K.Text = rowDTPN["MA_DTPN"].ToString();
						ucRutTienMat.txtHO_TEN_K.Text = rowDTPN["TEN_DTPN"].ToString();
						ucRutTienMat.txtDIA_CHI_K.Text = rowDTPN["DIA_CHI"].ToString();
						ucRutTienMat.txtSO_CMT_K.Text = rowDTPN["SO_CMT"].ToString();
						// Only the date assignment is guarded, so a failed conversion leaves the
						// date box unchanged while the fields around it still fill.
						if (rowDTPN["NGAYCAP_CMT"] != System.DBNull.Value)
						{
							try
							{
								ucRutTienMat.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)rowDTPN["NGAYCAP_CMT"];
							}
							catch { }
						}
						else
						{
							ucRutTienMat.dtNGAYCAP_CMT_K.Text = "";
						}
						ucRutTienMat.txtNOICAP_CMT_K.Text = rowDTPN["NOICAP_CMT"].ToString();
						break;

					case typePhieu.NopTienMatVaoTK:
						ucNopTienMatVaoTK.txtMA_DTPN_K.Text = rowDTPN["MA_DTPN"].ToString();
						ucNopTienMatVaoTK.txtHO_TEN_K.Text = rowDTPN["TEN_DTPN"].ToString();
						ucNopTienMatVaoTK.txtDIA_CHI_K.Text = rowDTPN["DIA_CHI"].ToString();
						ucNopTienMatVaoTK.txtSO_CMT_K.Text = rowDTPN["SO_CMT"].ToString();
						if (rowDTPN["NGAYCAP_CMT"] != System.DBNull.Value)
						{
							try
							{
								ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)rowDTPN["NGAYCAP_CMT"];
							}
							catch { }
						}
						else
						{
							ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.Text = "";
						}
						ucNopTienMatVaoTK.txtNOICAP_CMT_K.Text = rowDTPN["NOICAP_CMT"].ToString();
						break;
					// Only the new layout writes anything here; with the old layout the case ends
					// at the outer break and no field changes. Under the new layout, five box
					// names each select their own block.
					case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
						{
							if (m_blSuDungPhieuMoi)
							{
                                if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_K_CANHAN")
                                {
							        ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K.Text = rowDTPN["TEN_DTPN"].ToString();
							        ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.Text = rowDTPN["SO_CMT"].ToString();
							        if (rowDTPN["NGAYCAP_CMT"] == System.DBNull.Value)
							        {
							            ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Text = "";
							        }
							        else
							        {
							            ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)rowDTPN["NGAYCAP_CMT"];
							        }
							        ucDutoanNganSachKiemLTM_Moi.txtNOICAP_CMT_K.Text = rowDTPN["NOICAP_CMT"].ToString();
                                    break;
							    }

                                if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_K_KHOBAC")
                                {
                                    ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K_KHOBAC.Text = rowDTPN["TEN_DTPN"].ToString();
                                    ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K_KHOBAC.Text = rowDTPN["SO_TAIKHOAN"].ToString();
                                    ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K_KHOBAC.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
							        break;
                                }

                                if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_NT")
                                {
									ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_NT.Text = rowDTPN["TEN_DTPN"].ToString();
                                    ucDutoanNganSachKiemLTM_Moi.txtMA_THUE_DVNT.Text = rowDTPN["MASO_VAT"].ToString();
									break;
							    }

                                if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_NT_CQT")
								{
									ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_NT_CQT.Text = rowDTPN["TEN_DTPN"].ToString();
									break;
								}

                                if (((Control)m_txtMAcurrent).Name == "txMA_DTPN_KB_KHOBAC")
                                {
									ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_NT_KHOBAC.Text = rowDTPN["TEN_DTPN"].ToString();
									break;
                                }

						        // Fallback block for a pick from any other box. It fills the full
						        // paying-unit block, including the treasury code MA_KHOBAC, and
						        // ends the case with its own break.
						        ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K.Text = rowDTPN["TEN_DTPN"].ToString();
						        ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Text = rowDTPN["MASO_DV_SDNS"].ToString();
						        ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC_K.Text = rowDTPN["MA_DIABAN_HC"].ToString();
						        ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Text = rowDTPN["DIA_CHI"].ToString();
						        ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text = rowDTPN["SO_TAIKHOAN"].ToString();
						        ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.Text = rowDTPN["MA_KHOBAC"].ToString();
						        ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
						        break;
							}
							break;
					    }

					// These two voucher controls are filled the same way whatever the value of
					// m_blSuDungPhieuMoi.
					case typePhieu.RutvondautuCK:
						m_ucRVDT_CK.txtTEN_DONVI.Text = rowDTPN["TEN_DTPN"].ToString();
						m_ucRVDT_CK.txtDIA_CHI_DV.Text = rowDTPN["DIA_CHI"].ToString();
						m_ucRVDT_CK.txtSO_TAIKHOAN.Text = rowDTPN["SO_TAIKHOAN"].ToString();
						m_ucRVDT_CK.txtTEN_KHOBAC.Text = rowDTPN["TEN_KHOBAC"].ToString().Trim();
						break;
					case typePhieu.RutvondautuTM:
						m_ucRVDT_TM.txtHO_TEN.Text = rowDTPN["TEN_DTPN"].ToString();
						m_ucRVDT_TM.txtSO_CMT.Text = rowDTPN["SO_CMT"].ToString();
						if (rowDTPN["NGAYCAP_CMT"] != System.DBNull.Value)
						{
							m_ucRVDT_TM.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)rowDTPN["NGAYCAP_CMT"];
						}
						else
						{
							m_ucRVDT_TM.dtNGAYCAP_CMT.Text = "";
						}
						m_ucRVDT_TM.txtNOICAP_CMT.Text = rowDTPN["NOICAP_CMT"].ToString();
						break;
					// Only the new layout fills m_ucNopTraVDT; with the old layout nothing is
					// written.
					case typePhieu.GiayNopTraVDTBangTienMat:
						{
							if (m_blSuDungPhieuMoi)
							{
								m_ucNopTraVDT.txtHO_TEN.Text = rowDTPN["TEN_DTPN"].ToString();
								m_ucNopTraVDT.txtSO_CMT.Text = rowDTPN["SO_CMT"].ToString();
								if (rowDTPN["NGAYCAP_CMT"] != System.DBNull.Value)
								{
									m_ucNopTraVDT.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)rowDTPN["NGAYCAP_CMT"];
								}
								else
								{
									m_ucNopTraVDT.dtNGAYCAP_CMT.Text = "";
								}
								m_ucNopTraVDT.txtNOICAP_CMT.Text = rowDTPN["NOICAP_CMT"].ToString();
							}
							break;
						}
				}
				
			}
			else
			{
				// Reached when no row of m_tbDTPN has the code, so every field keeps its value.
				alert.showDialog("Đối tượng pháp nhân bạn chọn không liên quan đến các tài khoản hiện tại .", alertStyle.Error);
			}
		}
        /// <summary>
        /// Handles the result of a list selection. An empty selection clears the current code box
        /// and stops. Otherwise only the first ID is used: it is written to m_txtMAcurrent,
        /// keyPressActive is set, and a substring of the box's name picks the fill routine. The
        /// checks run in the order written, so a name that matches several tokens goes to the first
        /// one that matches.
        /// </summary>
        private void frm_SelectChangerEventArgs(System.Collections.ArrayList SelectedIDs)
        {
            // Only the code text is cleared here; the detail fields filled by an earlier pick keep
            // their values.
            if (SelectedIDs.Count == 0)
            {
                if (m_txtMAcurrent != null)
                    m_txtMAcurrent.Text = "";
                return;
            }


            if (m_txtMAcurrent != null)
            {
                m_txtMAcurrent.Text = SelectedIDs[0].ToString();
                m_txtMAcurrent.keyPressActive = true;
            }

            String NameCurrent = m_txtMAcurrent.Name;
            // The name test uses Contains, so txMA_DTPN_NT and txMA_DTPN_K_CANHAN, for example,
            // both reach FillDTPN. FillDTPN then reads the same name to choose its target block.
            if (NameCurrent.Contains("MA_DTPN"))
            {
                if (SelectedIDs != null && SelectedIDs.Count > 0)
                {
                    FillDTPN(SelectedIDs[0].ToString());
                }
            }
            else if (NameCurrent.Contains("MA_TCNKP"))
            {
                if (SelectedIDs!=null && SelectedIDs.Count>0)
                {
                    FillTCNKP(SelectedIDs[0].ToString());
                }
            }
		
			else if (NameCurrent.Contains("MA_CTMT")|| NameCurrent.Contains("txtMACTMT_BK"))
			{
			    if (SelectedIDs != null && SelectedIDs.Count > 0)
			    {
			        FillCTMT(SelectedIDs[0].ToString());
			    }
			}
            else if (NameCurrent.Contains("MA_DAN"))
            {
                if (SelectedIDs != null && SelectedIDs.Count > 0)
                {
                    FillDUAN(SelectedIDs[0].ToString());
                }
            }
			else if (NameCurrent.Contains("MAKHOBAC") || NameCurrent.Contains("MA_KHOBAC"))
			{
			    if (SelectedIDs != null && SelectedIDs.Count > 0)
			    {
			        FillKHOBAC(SelectedIDs[0].ToString());
			    }
			}
			else if (NameCurrent.Contains("txtMANVON_BK"))
			{
				if (SelectedIDs != null && SelectedIDs.Count > 0)
				{
					m_BangkeChungTu.txtMANVON_BK.Text = SelectedIDs[0].ToString();
					if (m_BangkeChungTu.m_getclkm.htbNguonVon.Contains(m_BangkeChungTu.txtMANVON_BK.Text))
					{
						m_BangkeChungTu.txtTENNVON_BK.Text =
							m_BangkeChungTu.m_getclkm.htbNguonVon[
								m_BangkeChungTu.txtMANVON_BK.Text].ToString();
					}
				}
			
			}
            

        }

    #endregion

        #region << Open Form List member >>
        /// <summary>
        /// Neu co truyen doi tuong DTPN thi goi vao day va mo form 
        /// </summary>
        private void frm_ListItemEventArgs()
        {
            // Does nothing when no parent catalogue form is set. Otherwise it opens frmDM_DTPN
            // under frmParentDM and then calls GetDTPN. Any exception from either call goes to the
            // shared handler instead of being thrown.
            if (frmParentDM != null)
            {									
                try
                {
                    frmDANHMUC_Parent.OpenFormByName("frmDM_DTPN", frmParentDM);
                    GetDTPN();
                }
                catch (Exception ex)
                {
                    WELTADOR.ExceptionHandler.Process(ex);
                }
            }
        }
        
        /// <summary>
        /// Fill DTPN theo thong tin mac dinh xau do 
        /// </summary>
        private void FillDTPN_K_TheoDefault(IFS2008_Controls.IFS2008_TextBox txtMa)
        {
            // Runs only when the shared default table is set and its MA_DTPN is not blank.
            // m_txtMAcurrent is pointed at txtMa first, because FillDTPN reads that box's name to
            // decide where the row goes.
            if (_htbThongTinDTPNChungBen_CTKTNN != null)
            {
                if (_htbThongTinDTPNChungBen_CTKTNN["MA_DTPN"].ToString().Trim() != "")
                {
                    m_txtMAcurrent = txtMa;
                    txtMa.Text = _htbThongTinDTPNChungBen_CTKTNN["MA_DTPN"].ToString();
                    FillDTPN(txtMa.Text);
                }
            }
        }

        /// <summary>
        /// Fill MADUAN theo thong tin mac dinh xau do 
        /// </summary>
        private void FillMADUAN_TheoDefault(IFS2008_Controls.IFS2008_TextBox txtMa)
        {
            // Same pattern for the project code: an empty _strMADUAN leaves the box and
            // m_txtMAcurrent unchanged, and otherwise FillDUAN is called after m_txtMAcurrent is
            // set.
            if (_strMADUAN != "")
            {
                m_txtMAcurrent = txtMa;
                txtMa.Text = _strMADUAN;
                FillDUAN(_strMADUAN);
            }
        }

        /// <summary>
        /// Load combox CTMT      
        /// </summary>
        private void GetCTMT()
        {
    	    // Selects every column of DM_CTMT. The quoted identifier keeps the table name's exact
    	    // case on databases that fold unquoted names.
    	    string sSQL = "SELECT * FROM \"DM_CTMT\"";

            try
            {
                m_tbCTMT = m_getData.GetDataSetBySql(sSQL).Tables[0];
                // The list is rebuilt on each call, keyed by the trimmed upper-case code, with the
                // trimmed original as the value. For example, both "ab " and "AB" give the key
                // "AB". SortedList.Add throws on a duplicate key, so the loop stops there and the
                // list keeps the entries added before it.
                m_stListCTMT = new System.Collections.SortedList();

                foreach (DataRow row in m_tbCTMT.Rows)
                {
                        m_stListCTMT.Add(row["MA_CTMT"].ToString().Trim().ToUpper(), row["MA_CTMT"].ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                // If the query itself fails, m_tbCTMT and m_stListCTMT keep their previous values,
                // and the error goes to the handler.
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion
        
        
    }
}
