/*
 * Prepares and opens the voucher-merge print form for the current accounting entry. The print
 * handler copies the detail grid into a print table with expense-item names added and collects the
 * counterpart accounts typed on the rows. It then reads debit/credit account lists for each
 * voucher kind from LOAIPHIEU, hands them to frmPhieu, and enables only the voucher kinds whose
 * accounts match. GetItemForHashTableReprt reads the shared field blIsNo, so the handler sets it
 * from the selected document type before the first call. Header values go into htbParam before the
 * form is shown as an MDI child.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using System.Data;
using System.Collections;
using System.Drawing.Design;
using System.Data.OleDb;
using Microsoft.Reporting.WinForms;

namespace KETOAN
{
    public partial class frmCNCT_KT : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Khai bao hashtable rieng de view bao cao
        /// </summary>
        /// <param name="dtSource"></param>
        /// <param name="htbN_C"></param>
        /// <param name="htbDU"></param>
        /// <param name="loai"></param>
        private void GetItemForHashTableReprt(DataTable dtSource, ref Hashtable htbN_C, ref Hashtable htbDU, frmPhieu.typePhieu loai)
        {
            // Both lists stay empty unless a matching LOAIPHIEU row is found, so an unknown
            // voucher kind or a missing row leaves both tables untouched.
            string noHaychi = "";
            string duDayOrdu = "";
            int idloai = -1;
            // Maps the voucher kind to the numeric code stored in the first column of the source
            // table; the numbers do not follow the case order (RutvondautuTM is 7, PhieuKeToan is
            // 5). Any kind not listed keeps -1 and the method does nothing.
            switch (loai)
            {
                case frmPhieu.typePhieu.PhieuThu:
                    idloai = 1;
                    break;
                case frmPhieu.typePhieu.PhieuChi:
                    idloai = 2;
                    break;
                case frmPhieu.typePhieu.DutoanngansachKiemChuyenkhoan:
                    idloai = 3;
                    break;
                case frmPhieu.typePhieu.DutoanNganSachKiemLinhTienMat:
                    idloai = 4;
                    break;
                case frmPhieu.typePhieu.RutvondautuTM:
                    idloai = 7;
                    break;
                case frmPhieu.typePhieu.PhieuKeToan:
                    idloai = 5;
                    break;
                case frmPhieu.typePhieu.UyNhiemChi:
                    idloai = 6;
                    break;
                case frmPhieu.typePhieu.RutTienMat:
                    idloai = 8;
                    break;
                case frmPhieu.typePhieu.GiayNopTraKinhPhiBangTienMat:
                    idloai = 9;
                    break;
                case frmPhieu.typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    idloai = 10;
                    break;
                case frmPhieu.typePhieu.RutvondautuCK:
                    idloai = 11;
                    break;
                case frmPhieu.typePhieu.GiayNopTraVDTBangTienMat:
                    idloai = 12;
                    break;
                case frmPhieu.typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    idloai = 13;
                    break;              
                case frmPhieu.typePhieu.BangkeChungTu:
                    idloai = 14;
                    break;
            }
            if (idloai != -1)
            {
                foreach (DataRow r in dtSource.Rows)
                {
                    // Compares as trimmed text, so idloai 5 matches a first column holding "5" or
                    // " 5 ", but not "05".
                    if (r[0].ToString().Trim().Equals(idloai.ToString().Trim()))
                    {
                        // blIsNo is set by the caller from the document type: for a debit-side
                        // type the voucher's accounts come from TK_NO and its counterparts from
                        // TKDU_CO, otherwise from TK_CO and TKDU_NO.
                        if (blIsNo)
                        {
                            if (r["TK_NO"] != DBNull.Value) noHaychi = r["TK_NO"].ToString().Trim();

                            if (r["TKDU_CO"] != DBNull.Value) duDayOrdu = r["TKDU_CO"].ToString().Trim();
                        }
                        else
                        {
                            if (r["TK_CO"] != DBNull.Value) noHaychi = r["TK_CO"].ToString().Trim();

                            if (r["TKDU_NO"] != DBNull.Value) duDayOrdu = r["TKDU_NO"].ToString().Trim();
                        }
                        // Only the first matching row is used; later rows with the same code are
                        // ignored.
                        break;
                    }

                }

                if (!"".Equals(noHaychi))
                {
                    // Each comma-separated piece is uppercased and stored as both key and value,
                    // with the Contains check keeping repeats out; pieces are not trimmed, so
                    // "111, 112" gives the keys "111" and " 112".
                    foreach (string s in noHaychi.ToUpper().Split(','))
                    {
                        if (!htbN_C.Contains(s))
                            htbN_C.Add(s, s);
                    }
                }
                if (!duDayOrdu.Equals(""))
                {
                    foreach (string s in duDayOrdu.ToUpper().Split(','))
                    {
                        if (!htbDU.Contains(s))
                            htbDU.Add(s, s);
                    }
                }
            }
        }
        /// <summary>
        /// Kiem tra cac chung tu phai ghep
        /// </summary>
        /// <param name="htbDU"></param>
        /// <param name="htbPhieu"></param>
        /// <returns></returns>
        private bool CheckNguocTK(ref Hashtable htbDU, ref Hashtable htbPhieu)
        {
            // Returns true as soon as any counterpart key begins with any voucher key, e.g.
            // voucher key "111" matches counterpart "1111"; the outer break stops the search after
            // the first hit.
            bool blHasAccount = false;
            ICollection Lst = htbDU.Keys;
            foreach (string s in htbPhieu.Keys)
            {
                foreach (string sDu in Lst)
                {
                    if (sDu.StartsWith(s))
                    {

                        blHasAccount = true;
                        break;
                    }

                }
                //Ra khoi vong lap
                if (blHasAccount) break;
            }

            return blHasAccount;
        }
        /// <summary>
        /// InBX 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miInBX_Click(object sender, EventArgs e)
        {
            // Ends the grid's edit first so a value still being typed is in the data source before
            // it is copied.
            dgrDetail.endEdit();
            frmPhieu frmGhepPhieu = new frmPhieu();
            bool blHasPhieu = false;
            Hashtable htblAccountDu = new Hashtable();
            if (dgrDetail.DataSource != null)
            {
                // The grid source is expected to be a DataTable; AcceptChanges then commits row
                // states so the copy below holds the current values.
                DataTable dttTam = dgrDetail.DataSource as DataTable;
                dttTam.AcceptChanges();
                DataTable dtbKMCP = m_getData.GetDataTableBySql("SELECT \"MA_KMCP\", \"TEN_KMCP\",\"PARENT\" FROM \"DM_KMCP\" ORDER BY \"MA_KMCP\"");
                Hashtable htbKMCP = new Hashtable();
                foreach (DataRow r in dtbKMCP.Rows)
                {
                    // Maps each expense-item code to its name and parent joined by "~@", e.g. name
                    // A with parent P becomes "A~@P"; Hashtable.Add throws if DM_KMCP returns the
                    // same code twice.
                    htbKMCP.Add(r[0], r[1] + "~@" + r[2]);
                }
                //Them ten khoan muc phi 
                frmGhepPhieu.m_tbPrint = dttTam.Copy();
                // The copy, not the grid table, gets the extra TEN_KMCP column, so the grid layout
                // is left unchanged.
                frmGhepPhieu.m_tbPrint.Columns.Add("TEN_KMCP");
                foreach (DataRow r in frmGhepPhieu.m_tbPrint.Rows)
                {
                    // Looks the code up by its text; rows whose code is not in DM_KMCP keep
                    // TEN_KMCP empty.
                    if (htbKMCP.Contains(r["KMCP"].ToString()))
                    {
                        if (r["KMCP"] == DBNull.Value)
                        {
                            r["TEN_KMCP"] = "";
                        }
                        else
                        {
                            r["TEN_KMCP"] = htbKMCP[r["KMCP"]].ToString();
                        }
                    }
                    // The Contains check and the key added both use the value with spaces
                    // removed, so an account that repeats on another row is added only once.
                    if (r["TK_DOI_UNG"] != DBNull.Value && !htblAccountDu.Contains(r["TK_DOI_UNG"].ToString().Replace(" ", "")))
                    {
                        string taiKhoan = r["TK_DOI_UNG"].ToString().Replace(" ", "");
                        htblAccountDu.Add(taiKhoan, taiKhoan);
                    }
                    
                }
            }
            string strTenCTU = cbbDM_CTUKT__MA_CTU.SelectedText;

            // Without both a document type and an account selected, the handler stops here and the
            // print form built so far is never shown.
            if (cbbDM_CTUKT__MA_CTU.SelectedIndex == -1 || cbbDM_TK__MA_TK.SelectedIndex == -1) return;
            string loaiTK = cbbDM_CTUKT__MA_CTU.dataTable.Rows[cbbDM_CTUKT__MA_CTU.SelectedIndex]["NO_CO"].ToString();
            // This field must be set before the GetItemForHashTableReprt calls below, which choose
            // the debit or credit columns from it.
            if ("N".Equals(loaiTK)) blIsNo = true;
            else blIsNo = false;
            string strTKKetHop = cbbDM_TK__MA_TK.Text;
            Hashtable htbThuN_C = new Hashtable(), htbChiN_C = new Hashtable();
            Hashtable htbDTNgSkCkN_C = new Hashtable(), htbDTNgSkLtiN_C = new Hashtable(), htbRTM = new Hashtable(), htbDuRTM = new Hashtable(), htbRTD = new Hashtable();
            Hashtable htbUyNC = new Hashtable(), htbTTKP = new Hashtable(), htbTTKPCK = new Hashtable(), htbChungTu = new Hashtable();
            Hashtable htbNTVDTCK = new Hashtable(), htbNTVDTTM = new Hashtable(), htbBangKe = new Hashtable();
            Hashtable htbThuDU = new Hashtable(), htbChiDU = new Hashtable();
            Hashtable htbDTNgSkCkDU = new Hashtable(), htbDTNgSkLtiDU = new Hashtable(), htbDuRTMDU = new Hashtable(), htbRTDDU = new Hashtable();
            Hashtable htbUyNCDU = new Hashtable(), htbRTMDU = new Hashtable(), htbTTKPDU = new Hashtable(), htbTTKPCKDU = new Hashtable();
            Hashtable htbNTVDTCKDU = new Hashtable(), htbNTVDTTMDU = new Hashtable(), htbBangKeDU = new Hashtable();
            Hashtable htbPheChungTu = new Hashtable();
            DataTable dt = new DataTable();
            // The first selected column is MA_PHIEU, which GetItemForHashTableReprt matches
            // against its voucher codes.
            string sql = @"Select ""MA_PHIEU"",""TEN_PHIEU"",""TK_NO"",""TK_CO"",""TKDU_NO"",""TKDU_CO"" from ""LOAIPHIEU""";
            dt = m_getData.GetDataTableBySql(sql);
            // Each call fills one pair of tables for one voucher kind: its own accounts and its
            // counterpart accounts.
            GetItemForHashTableReprt(dt, ref htbThuN_C, ref htbThuDU, frmPhieu.typePhieu.PhieuThu);
            GetItemForHashTableReprt(dt, ref htbChiN_C, ref htbChiDU, frmPhieu.typePhieu.PhieuChi);
            GetItemForHashTableReprt(dt, ref htbDTNgSkLtiN_C, ref htbDTNgSkLtiDU, frmPhieu.typePhieu.DutoanNganSachKiemLinhTienMat);
            GetItemForHashTableReprt(dt, ref htbDTNgSkCkN_C, ref htbDTNgSkCkDU, frmPhieu.typePhieu.DutoanngansachKiemChuyenkhoan);
            GetItemForHashTableReprt(dt, ref htbRTM, ref htbRTMDU, frmPhieu.typePhieu.RutTienMat);
            GetItemForHashTableReprt(dt, ref htbDuRTM, ref htbDuRTMDU, frmPhieu.typePhieu.RutvondautuTM);
            GetItemForHashTableReprt(dt, ref htbUyNC, ref htbUyNCDU, frmPhieu.typePhieu.UyNhiemChi);
            GetItemForHashTableReprt(dt, ref htbChungTu, ref htbPheChungTu, frmPhieu.typePhieu.PhieuKeToan);
            GetItemForHashTableReprt(dt, ref htbRTD, ref htbRTDDU, frmPhieu.typePhieu.RutvondautuCK);
            GetItemForHashTableReprt(dt, ref htbTTKPCK, ref htbTTKPCKDU, frmPhieu.typePhieu.GiayNopTraKinhPhiBangChuyenKhoan);
            GetItemForHashTableReprt(dt, ref htbTTKP, ref htbTTKPDU, frmPhieu.typePhieu.GiayNopTraKinhPhiBangTienMat);
            GetItemForHashTableReprt(dt, ref htbNTVDTCK, ref htbNTVDTCKDU, frmPhieu.typePhieu.GiayNopTraVDTBangChuyenKhoan);
            GetItemForHashTableReprt(dt, ref htbNTVDTTM, ref htbNTVDTTMDU, frmPhieu.typePhieu.GiayNopTraVDTBangTienMat);
            GetItemForHashTableReprt(dt, ref htbBangKe, ref htbBangKeDU, frmPhieu.typePhieu.BangkeChungTu);
            // Both SortedLists use the same voucher-name keys, so frmPhieu can pair a kind's
            // accounts with its counterparts; entries are kept in key order, not the order added.
            SortedList htbPhieuDu = new SortedList();
            htbPhieuDu.Add("PHIEUTHU", htbThuDU);
            htbPhieuDu.Add("PHIEUCHI", htbChiDU);
            htbPhieuDu.Add("PHIEUGIAYRUTDUTOANNGANSACHKIEM_CK", htbDTNgSkCkDU);
            htbPhieuDu.Add("PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM", htbDTNgSkLtiDU);
            htbPhieuDu.Add("PHIEURUTTIENMAT", htbRTMDU);
            htbPhieuDu.Add("PHIEURUTVONDAUTU", htbDuRTMDU);
            htbPhieuDu.Add("PHIEUUYNHIEMCHI", htbUyNCDU);
            htbPhieuDu.Add("GIAYNOPTRAKINHPHIBANGCK", htbTTKPCKDU);
            htbPhieuDu.Add("GIAYNOPTRAKINHPHIBANGTM", htbTTKPDU);
            htbPhieuDu.Add("PHIEUKETOAN", htbPheChungTu);
            htbPhieuDu.Add("PHIEURUTVONDAUTUCK", htbRTDDU);
            htbPhieuDu.Add("GIAYNOPTRAVONDAUTUBANGCK", htbNTVDTCKDU);
            htbPhieuDu.Add("GIAYNOPTRAVONDAUTUBANGTM", htbNTVDTTMDU);
            htbPhieuDu.Add("BANGKECHUNGTU", htbBangKeDU);
            frmGhepPhieu.m_htbPhieuDU = htbPhieuDu;

            SortedList htbPhieu = new SortedList();
            htbPhieu.Add("PHIEUTHU", htbThuN_C);
            htbPhieu.Add("PHIEUCHI", htbChiN_C);
            htbPhieu.Add("PHIEUGIAYRUTDUTOANNGANSACHKIEM_CK", htbDTNgSkCkN_C);
            htbPhieu.Add("PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM", htbDTNgSkLtiN_C);
            htbPhieu.Add("PHIEURUTTIENMAT", htbRTM);
            htbPhieu.Add("PHIEURUTVONDAUTU", htbDuRTM);
            htbPhieu.Add("PHIEUUYNHIEMCHI", htbUyNC);
            htbPhieu.Add("GIAYNOPTRAKINHPHIBANGTM", htbTTKP);
            htbPhieu.Add("GIAYNOPTRAKINHPHIBANGCK", htbTTKPCK);
            htbPhieu.Add("PHIEUKETOAN", htbChungTu);
            htbPhieu.Add("PHIEURUTVONDAUTUCK", htbRTD);
            htbPhieu.Add("GIAYNOPTRAVONDAUTUBANGCK", htbNTVDTCK);
            htbPhieu.Add("GIAYNOPTRAVONDAUTUBANGTM", htbNTVDTTM);
            htbPhieu.Add("BANGKECHUNGTU", htbBangKe);
            frmGhepPhieu.m_htbPhieu = htbPhieu;

            // Eight cash/transfer flags start false; a flag turns true below only when its voucher
            // kind applies to this entry.
            frmGhepPhieu.htbTIENMATCHUYENKHOAN = new Hashtable();
            frmGhepPhieu.htbTIENMATCHUYENKHOAN.Add("TIENMAT_NOPTRAKINHPHI", false);
            frmGhepPhieu.htbTIENMATCHUYENKHOAN.Add("TIENMAT_RUTVONDAUTU", false);
            frmGhepPhieu.htbTIENMATCHUYENKHOAN.Add("TIENMAT_RUTNGANSACH", false);
            frmGhepPhieu.htbTIENMATCHUYENKHOAN.Add("TIENMAT_NOPTRAVONDAUTU", false);
            frmGhepPhieu.htbTIENMATCHUYENKHOAN.Add("CHUYENKHOAN_NOPTRAKINHPHI", false);
            frmGhepPhieu.htbTIENMATCHUYENKHOAN.Add("CHUYENKHOAN_RUTVONDAUTU", false);
            frmGhepPhieu.htbTIENMATCHUYENKHOAN.Add("CHUYENKHOAN_RUTNGANSACH", false);
            frmGhepPhieu.htbTIENMATCHUYENKHOAN.Add("CHUYENKHOAN_NOPTRAVONDAUTU", false);

            //Chi check ke toan truoc muon view xet rieng           
            if (checkContainLoaiTK(htbChungTu, htbPheChungTu, htblAccountDu, strTKKetHop))
            {
                // Each check passes the kind's accounts, its counterparts, the counterpart
                // accounts collected from the grid and the selected account; a match enables that
                // kind's option on the merge form and records that at least one voucher can be
                // printed.
                frmGhepPhieu.rdoPhieuKeToan.Enabled = true;
                blHasPhieu = true;
            }
            
            if (checkContainLoaiTK(htbThuN_C, htbThuDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoPhieuthu.Enabled = true;
                blHasPhieu = true;
            }
            
            if (checkContainLoaiTK(htbChiN_C, htbChiDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoPhieuChi.Enabled = true;
                blHasPhieu = true;
            }
            
            if (checkContainLoaiTK(htbDTNgSkLtiN_C, htbDTNgSkLtiDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoDutoanNganSachKiemLinhTienMat.Enabled = true;
                blHasPhieu = true;
                // Along with enabling the option, the matching cash or transfer flag is set, so
                // frmPhieu knows which payment form applies; kinds without such a flag only enable
                // their option.
                frmGhepPhieu.htbTIENMATCHUYENKHOAN["TIENMAT_RUTNGANSACH"] = true;
            }
            if (checkContainLoaiTK(htbDTNgSkCkN_C, htbDTNgSkCkDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoDutoanNganSachKiemChuyenkhoan.Enabled = true;
                blHasPhieu = true;
                frmGhepPhieu.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTNGANSACH"] = true;
            }
            
            if (checkContainLoaiTK(htbRTM, htbRTMDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoRutTienMat.Enabled = true;
                blHasPhieu = true;
            }
            
            if (checkContainLoaiTK(htbUyNC, htbUyNCDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoUynhiemChi.Enabled = true;
                blHasPhieu = true;
            }
            if (checkContainLoaiTK(htbTTKP, htbTTKPDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoNopTraKinhPhiBangTienMat.Enabled = true;
                blHasPhieu = true;
                frmGhepPhieu.htbTIENMATCHUYENKHOAN["TIENMAT_NOPTRAKINHPHI"] = true;
            }
            if (checkContainLoaiTK(htbTTKPCK, htbTTKPCKDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoNopTraKinhPhiBangChuyenKhoan.Enabled = true;
                blHasPhieu = true;
                frmGhepPhieu.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_NOPTRAKINHPHI"] = true;
            }

            if (checkContainLoaiTK(htbDuRTM, htbDuRTMDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoVondautuTM.Enabled = true;
                blHasPhieu = true;
                frmGhepPhieu.htbTIENMATCHUYENKHOAN["TIENMAT_RUTVONDAUTU"] = true;
            }
            
            if (checkContainLoaiTK(htbRTD, htbRTDDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoVondautuCK.Enabled = true;
                blHasPhieu = true;
                frmGhepPhieu.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTVONDAUTU"] = true;
            }
            if (checkContainLoaiTK(htbNTVDTCK, htbNTVDTCKDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoNopTraVDTBangChuyenKhoan.Enabled = true;
                blHasPhieu = true;
                frmGhepPhieu.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_NOPTRAVONDAUTU"] = true;
            }
            if (checkContainLoaiTK(htbNTVDTTM, htbNTVDTTMDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoNopTraVDTBangTienMat.Enabled = true;
                blHasPhieu = true;
                frmGhepPhieu.htbTIENMATCHUYENKHOAN["TIENMAT_NOPTRAVONDAUTU"] = true;
            }
            
            if (checkContainLoaiTK(htbBangKe, htbBangKeDU, htblAccountDu, strTKKetHop))
            {
                frmGhepPhieu.rdoBangke.Enabled = true;
                blHasPhieu = true;
            }
            
            frmGhepPhieu.htbParam = new Hashtable();
            // Each visible label control adds two parameters named from its Name with the first
            // three characters dropped, e.g. a control named cbbX gives X_Ma (its text) and
            // X_DienGiai (its second-column value).
            foreach (IFS2008_cbbListview_Label l in lstcbblbl)
            {
                if (l.Visible)
                {
                    // Hashtable.Add throws on a duplicate key, so the check skips a second control
                    // whose trimmed name repeats.
                    if (!frmGhepPhieu.htbParam.Contains(l.Name.Substring(3) + "_Ma"))
                    {
                        frmGhepPhieu.htbParam.Add(l.Name.Substring(3) + "_Ma", l.Text);
                        frmGhepPhieu.htbParam.Add(l.Name.Substring(3) + "_DienGiai", l.col2ListviewValue);
                    }
                }
            }
            // An empty date is passed as null rather than a date value.
            if (txtNgay.isTextNull)
                frmGhepPhieu.htbParam.Add("NgayCT", null);
            else
                frmGhepPhieu.htbParam.Add("NgayCT", txtNgay.Date_DatabaseType);
            frmGhepPhieu.htbParam.Add("SoCTU", txtSoCTU.Text);
            // The cast to object lets both branches of the conditional share a type; without the
            // foreign-currency box checked the rate is 0.
            frmGhepPhieu.htbParam.Add("TyGiaThucTe", chbNGOAI_TE.Checked ? (object)txtTyGiaThucTe.TextBoxNumber.Value : 0);
            frmGhepPhieu.htbParam.Add("IsLaNgoaiTe", chbNGOAI_TE.Checked);
            // The displayed total is stripped of its number separators before being passed on, and
            // the same stripped text feeds the amount-in-words parameter below.
            frmGhepPhieu.htbParam.Add("TONGTIEN", CSupportMethod.removeSepaNumber(lblTongTien.Text));
            frmGhepPhieu.htbParam.Add("DM_CTUKT__MA_CTU_Text", cbbDM_CTUKT__MA_CTU.Text);
            frmGhepPhieu.htbParam.Add("DM_CTUKT__MA_CTU_DienGiai", cbbDM_CTUKT__MA_CTU.col2ListviewValue);            
            frmGhepPhieu.htbParam.Add("NoiDung", txtCTKT__DIEN_GIAI.Text);
            frmGhepPhieu.htbParam.Add("TKCO", cbbDM_TK__MA_TK.Text);
            frmGhepPhieu.htbParam.Add("TKCO_DienGiai", cbbDM_TK__MA_TK.col2ListviewValue);
            frmGhepPhieu.htbParam.Add("TongTien_Chu", new CUtil().CHUYENSO(CSupportMethod.removeSepaNumber(lblTongTien.Text)));
            // Chapter and item codes are found among the label controls by name; when either is
            // not found an empty string is passed instead, so the parameter is always present.
            Control objctrChuong = getControlFromList(lstcbblbl, 0,4, "cbbDM_CHUONG__MA_CHUONG");
            Control objctrloaiKhoan = getControlFromList(lstcbblbl, 0,4, "cbbDM_LOAIKHOAN__MA_LOAIKHOAN");
            if (objctrChuong != null)
            {
                frmGhepPhieu.htbParam.Add("MA_CHUONG", ((IFS2008_cbbListview_Label)objctrChuong).Text);
            }
            else
                frmGhepPhieu.htbParam.Add("MA_CHUONG", "");
            if (objctrloaiKhoan != null)
            {
                frmGhepPhieu.htbParam.Add("MA_LOAIKHOAN", ((IFS2008_cbbListview_Label)objctrloaiKhoan).Text);
            }
            else
                frmGhepPhieu.htbParam.Add("MA_LOAIKHOAN", "");
            // Carries the NO_CO value of the selected document type, the same value that set
            // blIsNo.
            frmGhepPhieu.htbParam.Add("LOAITK", loaiTK);
            frmGhepPhieu.htbParam.Add("DONVITIENTE", Dichso.GetTENNGOAITEN(cbbNgoaiTe.Text.Trim().ToUpper()));
            frmGhepPhieu.frmParentDM = this.ParentForm;
            // All parameters are built before this check; when no voucher kind matched, the user
            // is told nothing can be printed and the new form is dropped without being shown.
            if (!blHasPhieu)
            {
                alert.showDialog("Không có phiếu nào được in", alertStyle.Information);
                return;
            }

            // Closes the first open MDI child with the same form name, so only one merge form is
            // open at a time; the new form is not yet a child at this point and so cannot close
            // itself.
            foreach (Form fChildForm in this.ParentForm.MdiChildren)
            {
                if (fChildForm.Name.Equals(frmGhepPhieu.Name))
                {
                    fChildForm.Close();
                    break;
                }
            }

            // Setting the parent after the loop makes the new form the single merge form in the
            // MDI container.
            frmGhepPhieu.MdiParent = this.ParentForm;
            frmGhepPhieu.Show();
        }

        private void Print(object sender, EventArgs e)
        {
            // Opens the form named "frmInBX" inside this form's MDI parent through the shared
            // helper.
            frmCNCT_KT_Parent.OpenFormByName("frmInBX",this.ParentForm);

        }
        private void miCNDGTA_Click(object sender, EventArgs e)
        {
            // Passes the column name "TERMS" to changeVisibleColumn.
            changeVisibleColumn("TERMS");
        }
    }
}
