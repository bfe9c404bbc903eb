/*
 * Builds the row table and the parameter object that a printed voucher needs, choosing both by the
 * current m_typePhieu. GetDataTableToPrint copies the form's detail rows and shapes them through
 * GetTableprint, using a pair of hashtables looked up from m_htbPhieu and m_htbPhieuDU under a
 * per-type key. In new-form mode (m_blSuDungPhieuMoi) several types shape a second copy with the
 * cash or transfer counterpart's hashtables and merge it in through CongdataTable. GetTKchiNS then
 * reads the same rows to fill two code-list fields and to return the budget levels of the chapters
 * used. GetDataParamToPrint fills a PhieuCNCTKT from the entry control that matches the type and
 * from htbParam.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IFS2008_Util;
using Microsoft.Reporting.WinForms;
using System.Collections;
using IFS2008_DataAccess;

namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Returns the table handed to the report, or null when m_typePhieu matches no case or when
        /// the BangkeChungTu source is null or has no rows. Each case copies its source before
        /// calling GetTableprint, which takes the table by ref, so m_tbPrint itself is never passed
        /// to GetTableprint or CongDon.
        /// </summary>
        private DataTable GetDataTableToPrint()
        {
            Hashtable htbPhieu = null;
            Hashtable htbPhieuDU = null;
            DataTable tbPrint = null;
            string[] cot1 = new string[] { "" };
            // Each case keys m_htbPhieu and m_htbPhieuDU with the same string, so the two
            // hashtables given to GetTableprint always belong to the same template.
            switch (m_typePhieu)
            {
                case typePhieu.BangkeChungTu:
                    // This type reads its rows from GetDaTaSourceBangke, not from m_tbPrint, and
                    // skips all shaping when that source is empty.
                    DataTable tbBangKe = GetDaTaSourceBangke();
                    if (tbBangKe != null && tbBangKe.Rows.Count > 0)
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["BANGKECHUNGTU"];
                        htbPhieu = (Hashtable)m_htbPhieu["BANGKECHUNGTU"];
                        tbPrint = tbBangKe.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    }
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat:
                    htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM"];
                    htbPhieu = (Hashtable)m_htbPhieu["PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM"];
                    tbPrint = m_tbPrint.Copy();
                    GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    break;
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    // Both branches shape the rows with the transfer tables in the same way; the
                    // new-form branch then adds a second pass done with the cash tables.
                    if (!m_blSuDungPhieuMoi)
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUGIAYRUTDUTOANNGANSACHKIEM_CK"];
                        htbPhieu = (Hashtable)m_htbPhieu["PHIEUGIAYRUTDUTOANNGANSACHKIEM_CK"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    }
                    else
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUGIAYRUTDUTOANNGANSACHKIEM_CK"];
                        htbPhieu = (Hashtable)m_htbPhieu["PHIEUGIAYRUTDUTOANNGANSACHKIEM_CK"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);

                        // A fresh copy of m_tbPrint is needed here because tbPrint already holds
                        // the first pass's output and must not be shaped twice.
                        DataTable tbPrintbytm = m_tbPrint.Copy();

                        Hashtable htbPhieuquahantienmat = (Hashtable)m_htbPhieu["PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM"];
                        Hashtable htbPhieuDUquahantienmat = (Hashtable)m_htbPhieuDU["PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM"];

                        GetTableprint(ref tbPrintbytm, htbPhieuquahantienmat, htbPhieuDUquahantienmat);

                        // CongdataTable receives the first pass by ref and the cash-table pass by
                        // value, so its result ends up in tbPrint.
                        CongdataTable(ref tbPrint, tbPrintbytm);
                    }
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:

                    if (!m_blSuDungPhieuMoi)
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM"];
                        htbPhieu = (Hashtable)m_htbPhieu["PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    }
                    else
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM"];
                        htbPhieu = (Hashtable)m_htbPhieu["PHIEUGIAYRUTDUTOANNGANSACHKIEM_LTM"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);

                        DataTable tbPrintbytm = m_tbPrint.Copy();

                        // The local names are crossed, since the first one reads m_htbPhieuDU, but
                        // the call below also passes them crossed, so GetTableprint still gets the
                        // m_htbPhieu entry first and the m_htbPhieuDU entry second, as in every
                        // other call.
                        Hashtable htbPhieuquahantienmat = (Hashtable)m_htbPhieuDU["PHIEUGIAYRUTDUTOANNGANSACHKIEM_CK"];
                        Hashtable htbPhieuDUquahantienmat = (Hashtable)m_htbPhieu["PHIEUGIAYRUTDUTOANNGANSACHKIEM_CK"];
                        GetTableprint(ref tbPrintbytm, htbPhieuDUquahantienmat, htbPhieuquahantienmat);

                        CongdataTable(ref tbPrint, tbPrintbytm);
                    }
                    break;
                case typePhieu.RutTienMat:
                    htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEURUTTIENMAT"];
                    htbPhieu = (Hashtable)m_htbPhieu["PHIEURUTTIENMAT"];
                    tbPrint = m_tbPrint.Copy();
                    GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    break;
                case typePhieu.PhieuChi:
                    htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUCHI"];
                    htbPhieu = (Hashtable)m_htbPhieu["PHIEUCHI"];
                    tbPrint = m_tbPrint.Copy();
                    GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    // Only some types go through CongDon, and all of these except
                    // GiayNopTraVDTBangTienMat pass null as the column list together with the
                    // SO_TIEN column name.
                    tbPrint  = CongDon(null,"SO_TIEN" ,tbPrint.Copy());
                    break;
                case typePhieu.PhieuThu:
                    htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUTHU"];
                    htbPhieu = (Hashtable)m_htbPhieu["PHIEUTHU"];
                    tbPrint = m_tbPrint.Copy();
                    GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    tbPrint = CongDon(null, "SO_TIEN", tbPrint.Copy());
                    break;
                case typePhieu.Rutvondautu:
                case typePhieu.RutvondautuTM:
                    if (m_blSuDungPhieuMoi)
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEURUTVONDAUTU"];
                        htbPhieu = (Hashtable)m_htbPhieu["PHIEURUTVONDAUTU"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);

                        DataTable tbPrintbytm = m_tbPrint.Copy();

                        Hashtable htbPhieuquahantienmat = (Hashtable)m_htbPhieuDU["PHIEURUTVONDAUTUCK"];
                        Hashtable htbPhieuDUquahantienmat = (Hashtable)m_htbPhieu["PHIEURUTVONDAUTUCK"];
                        GetTableprint(ref tbPrintbytm, htbPhieuDUquahantienmat, htbPhieuquahantienmat);

                        CongdataTable (ref tbPrint, tbPrintbytm);
                    }
                    else
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEURUTVONDAUTU"];
                        htbPhieu = (Hashtable)m_htbPhieu["PHIEURUTVONDAUTU"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    }
                    break;
                case typePhieu.RutvondautuCK:
                    htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEURUTVONDAUTUCK"];
                    htbPhieu = (Hashtable)m_htbPhieu["PHIEURUTVONDAUTUCK"];
                    tbPrint = m_tbPrint.Copy();
                    GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    tbPrint = CongDon(null, "SO_TIEN", tbPrint.Copy());
                    break;
                case typePhieu.UyNhiemChi:
                    htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUUYNHIEMCHI"];
                    htbPhieu = (Hashtable)m_htbPhieu["PHIEUUYNHIEMCHI"];
                    tbPrint = m_tbPrint.Copy();
                    GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    tbPrint = CongDon(null, "SO_TIEN", tbPrint.Copy());
                    break;
                case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    if (!m_blSuDungPhieuMoi)
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["GIAYNOPTRAKINHPHIBANGCK"];
                        htbPhieu = (Hashtable)m_htbPhieu["GIAYNOPTRAKINHPHIBANGCK"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    }
                    else
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["GIAYNOPTRAKINHPHIBANGCK"];
                        htbPhieu = (Hashtable)m_htbPhieu["GIAYNOPTRAKINHPHIBANGCK"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);

                        DataTable tbPrintbytm = m_tbPrint.Copy();

                        Hashtable htbPhieuquahantienmat = (Hashtable)m_htbPhieuDU["GIAYNOPTRAKINHPHIBANGTM"];
                        Hashtable htbPhieuDUquahantienmat = (Hashtable)m_htbPhieu["GIAYNOPTRAKINHPHIBANGTM"];
                        GetTableprint(ref tbPrintbytm, htbPhieuDUquahantienmat, htbPhieuquahantienmat);

                        CongdataTable(ref tbPrint, tbPrintbytm);
                    }
                 
                    break;
                case typePhieu.GiayNopTraKinhPhiBangTienMat:
                    if (!m_blSuDungPhieuMoi)
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["GIAYNOPTRAKINHPHIBANGTM"];
                        htbPhieu = (Hashtable)m_htbPhieu["GIAYNOPTRAKINHPHIBANGTM"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    }
                    else
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["GIAYNOPTRAKINHPHIBANGTM"];
                        htbPhieu = (Hashtable)m_htbPhieu["GIAYNOPTRAKINHPHIBANGTM"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);

                        DataTable tbPrintbytm = m_tbPrint.Copy();

                        Hashtable htbPhieuquahantienmat = (Hashtable)m_htbPhieuDU["GIAYNOPTRAKINHPHIBANGCK"];
                        Hashtable htbPhieuDUquahantienmat = (Hashtable)m_htbPhieu["GIAYNOPTRAKINHPHIBANGCK"];
                        GetTableprint(ref tbPrintbytm, htbPhieuDUquahantienmat, htbPhieuquahantienmat);

                        CongdataTable(ref tbPrint, tbPrintbytm);
                    }
                    
                    break;
                case typePhieu.PhieuKeToan:
                    htbPhieuDU = (Hashtable)m_htbPhieuDU["PHIEUKETOAN"];
                    htbPhieu = (Hashtable)m_htbPhieu["PHIEUKETOAN"];
                    tbPrint = m_tbPrint.Copy();
                    GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    tbPrint = CongDon(null, "SO_TIEN", tbPrint.Copy());
                    break;
                case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    htbPhieuDU = (Hashtable)m_htbPhieuDU["GIAYNOPTRAVONDAUTUBANGCK"];
                    htbPhieu = (Hashtable)m_htbPhieu["GIAYNOPTRAVONDAUTUBANGCK"];
                    tbPrint = m_tbPrint.Copy();
                    GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    break;
                case typePhieu.GiayNopTraVDTBangTienMat:
                    if (m_blSuDungPhieuMoi)
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["GIAYNOPTRAVONDAUTUBANGTM"];
                        htbPhieu = (Hashtable)m_htbPhieu["GIAYNOPTRAVONDAUTUBANGTM"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);

                        DataTable tbPrintbytm = m_tbPrint.Copy();

                        Hashtable htbPhieuquahantienmat = (Hashtable)m_htbPhieuDU["GIAYNOPTRAVONDAUTUBANGCK"];
                        Hashtable htbPhieuDUquahantienmat = (Hashtable)m_htbPhieu["GIAYNOPTRAVONDAUTUBANGCK"];
                        GetTableprint(ref tbPrintbytm, htbPhieuDUquahantienmat, htbPhieuquahantienmat);
                        CongdataTable(ref tbPrint, tbPrintbytm);
                    }
                    else
                    {
                        htbPhieuDU = (Hashtable)m_htbPhieuDU["GIAYNOPTRAVONDAUTUBANGTM"];
                        htbPhieu = (Hashtable)m_htbPhieu["GIAYNOPTRAVONDAUTUBANGTM"];
                        tbPrint = m_tbPrint.Copy();
                        GetTableprint(ref tbPrint, htbPhieu, htbPhieuDU);
                    }
                    // This is the only case that gives CongDon a column list; the four names must
                    // exist as columns of tbPrint after GetTableprint.
                    cot1 = new string[] { "NVON", "CHUONG", "LOAIKHOAN", "KMCP" };
                    tbPrint = CongDon(cot1, "SO_TIEN", tbPrint.Copy());//tachnguonvaKMCP
                    break;

            }

            // TKchiNS is refreshed only in new-form mode and never for BangkeChungTu; in the other
            // cases the field keeps whatever value it held before this call.
            if (m_blSuDungPhieuMoi)
            {
                if (m_typePhieu != typePhieu.BangkeChungTu)
                {
                    TKchiNS = GetTKchiNS();
                }
            }






            return tbPrint;
        }

        /// <summary>
        /// Scans m_tbPrint once, collecting distinct non-null values of three columns into
        /// SortedLists, which keep keys unique and in sorted order. The KMCP list goes to
        /// maNDKTnoptravondautu, the LOAIKHOAN suffixes to maNKTnoptravondautu, and the CHUONG
        /// codes drive a DM_CHUONG query whose distinct CAP_NGANSACH values, comma-joined, are the
        /// result. Returns "" when no row has a chapter or when the query throws.
        /// </summary>
        private string GetTKchiNS()
        {
            
            
            
            string strTK = "";
            SortedList dsChuong = new SortedList();
            SortedList dsNDKT = new SortedList();
            SortedList dsNKT = new SortedList();

            if (m_tbPrint != null)
            {
                foreach (DataRow r in m_tbPrint.Rows)
                {//kmcp
                    // Example: KMCP values 6001, 6000, 6001 become the keys 6000 and 6001, joined
                    // later as "6000,6001".
                    if (r["KMCP"] != DBNull.Value)
                    {
                        if (!dsNDKT.Contains(r["KMCP"].ToString()))
                            dsNDKT.Add(r["KMCP"].ToString(), r["KMCP"].ToString());

                    }
                    if (r["LOAIKHOAN"] != DBNull.Value)
                    {
                        string loaikhoan = r["LOAIKHOAN"].ToString();
                        // Only LOAIKHOAN values containing a dot count, and just the text after
                        // the first dot is kept, so "340.341" adds "341" and "1.2.3" adds "2.3";
                        // values without a dot are ignored.
                        if (loaikhoan.Contains("."))
                        {
                            if (!dsNKT.Contains(loaikhoan.Substring(loaikhoan.IndexOf(".") + 1)))
                                dsNKT.Add(loaikhoan.Substring(loaikhoan.IndexOf(".") + 1), loaikhoan.Substring(loaikhoan.IndexOf(".") + 1));
                        }
                    }
                    // Blank chapter codes are skipped here so they never reach the IN list built
                    // below.
                    if (r["CHUONG"] != DBNull.Value && r["CHUONG"].ToString().Trim()!="")
                    {
                        if (!dsChuong.Contains(r["CHUONG"].ToString()))
                            dsChuong.Add(r["CHUONG"].ToString(), r["CHUONG"].ToString());

                    }

                }
            }


            // When no row has a KMCP value the field is not assigned, so it keeps its earlier
            // value; the same holds for the LOAIKHOAN field below.
            if (dsNDKT.Count > 0)
            {
                string strNDKT = "";
                foreach (string key in dsNDKT.Keys)
                {
                    strNDKT += strNDKT == "" ? key : "," + key;
                }
                maNDKTnoptravondautu = strNDKT;
            }

            if (dsNKT.Count > 0)
            {
                string strNKT = "";
                foreach (string key in dsNKT.Keys)
                {
                    strNKT += strNKT == "" ? key : "," + key;
                }
                maNKTnoptravondautu = strNKT;
            }
            if (dsChuong.Count > 0)
            {
                string strChuong = "";
                foreach (string key in dsChuong.Keys)
                {
                    // Doubling single quotes lets each chapter code sit inside its own quoted
                    // literal; codes A1 and B2 give the list 'A1','B2'.
                    string safeKey = key.Replace("'", "''");
                    strChuong += strChuong == "" ? "'" + safeKey + "'" : ",'" + safeKey + "'";
                }
                try
                {
                    // dsChuong is reused to hold the budget levels returned by the query, so it is
                    // emptied once its codes have been turned into strChuong.
                    dsChuong.Clear();
                    if (strChuong.Trim() == "")
                    {
                        return "";
                    }
                    // One query resolves all chapters at once; rows with a null or blank
                    // CAP_NGANSACH and repeated levels are left out in the loop below.
                    DataTable tbChuong = m_getData.GetDataTableBySql("SELECT  \"CAP_NGANSACH\"  FROM \"DM_CHUONG\" WHERE \"MA_CHUONG\" IN(" + strChuong + ");");
                    if (tbChuong.Rows.Count > 0)
                    {
                        foreach (DataRow r in tbChuong.Rows)
                        {
                            if (r["CAP_NGANSACH"] != DBNull.Value && r["CAP_NGANSACH"].ToString().Trim() != "" && !dsChuong.Contains(r["CAP_NGANSACH"].ToString().Trim()))
                            {
                                dsChuong.Add(r["CAP_NGANSACH"].ToString().Trim(), r["CAP_NGANSACH"].ToString().Trim());
                            }

                        }
                        
                    }
                    
                }
                catch
                {
                    // On any failure the result stays "", but levels added to dsChuong before the
                    // failure are still joined below.
                    strTK = "";

                }
                
                // Example: levels "2" and "1" from the query are sorted by the SortedList and
                // returned as "1,2".
                if (dsChuong.Count > 0)
                {
                    foreach (string key in dsChuong.Keys)
                    {
                        strTK += strTK == "" ? key : "," + key;
                    }
                }
                
            }
            return strTK;
        }


        /// <summary>
        /// Prefix test over the keys of htb: returns true as soon as tk starts with any key. With
        /// keys "111" and "112", tk "1111" gives true and tk "113" gives false; the values of htb
        /// are never read.
        /// </summary>
        public static bool  CheckContainLoaiTK(Hashtable htb,string tk)
        {
            bool checkKT=false;
            
					foreach(String key in htb.Keys)
					{	
						if(tk.StartsWith(key))
						{
                            checkKT = true;
                            break;
						}
					}
					return checkKT ;
        }

        /// <summary>
        /// Chooses the parameter builder for m_typePhieu; each builder creates a PhieuCNCTKT and
        /// puts it in paramPrint through the ref argument. After the switch, TIEN_HT is copied
        /// trimmed from htbParam, so paramPrint must by then hold a PhieuCNCTKT.
        /// </summary>
        private object GetDataParamToPrint()
        {
            object paramPrint = null;
            switch (m_typePhieu)
            {
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    GetParamDutoanNganSachKiemChuyenKhoan(ref paramPrint);
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                    GetParamDutoanNganSachKiemLinhTienMatMauChuyenkhoan(ref paramPrint);
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat:
                    GetParamDutoanNganSach(ref paramPrint);
                    break;
                case typePhieu.PhieuThu:
                case typePhieu.PhieuChi:
                    GetParamRutPhieuThuChi(ref paramPrint);
                    break;
                case typePhieu.Rutvondautu:
                    GetParamRutVonDauTu(ref paramPrint);
                    break;
                case typePhieu.RutvondautuCK:
                    GetParamRutVonDauTuCK(ref paramPrint);
                    break;
                case typePhieu.RutvondautuTM:

                    // RutvondautuTM shares the Rutvondautu builder in new-form mode, in line with
                    // GetDataTableToPrint, where both types use the same branch.
                    if (m_blSuDungPhieuMoi)
                    { GetParamRutVonDauTu(ref paramPrint); }
                    else { GetParamRutVonDauTuTM(ref paramPrint); }
                    break;
                case typePhieu.UyNhiemChi:
                    GetParamUyNhiemChi(ref paramPrint);
                    break;
                case typePhieu.PhieuKeToan:
                    GetParamPhieuKeToan(ref paramPrint);
                    break;
                case typePhieu.RutTienMat:
                    GetParamRutTienMat(ref paramPrint);
                    break;
                case typePhieu.GiayNopTraKinhPhiBangTienMat:
                    GetParamGiayNopTraKinhPhiBangTienMat(ref paramPrint);
                    break;
                case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    GetParamGiayNopTraKinhPhiBangChuyenKhoan(ref paramPrint);
                    break;
                case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    GetParamNopTraVDTbangCK(ref paramPrint);
                    break;
                case typePhieu.GiayNopTraVDTBangTienMat:
                    // The new-form builder reads m_ucNopTraVDT, while the old one reads
                    // m_ucNopTraVDTBangTM, so the two modes take their values from different
                    // controls.
                    if (m_blSuDungPhieuMoi)
                    { GetParamNopTraVDT(ref paramPrint); }
                    else { GetParamNopTraVDTbangTM(ref paramPrint); }
                    break;

            }
            ((PhieuCNCTKT)paramPrint).TIEN_HT = htbParam["TIEN_HT"].ToString().Trim();
            return paramPrint;
        }

        /// <summary>
        /// Fills the new-form payment voucher from m_ucNopTraVDT, adding the payee's identity
        /// fields and the chapter, KMCP and LOAIKHOAN codes typed on the control. SOCT comes from
        /// htbParam["SoCTU"], which must be present.
        /// </summary>
        private void GetParamNopTraVDT(ref object objParama)
        {
          PhieuCNCTKT phieuCTTSCD = new PhieuCNCTKT();
              phieuCTTSCD.MADUAN = m_ucNopTraVDT.txtMA_DAN.Text;
            phieuCTTSCD.TENDUAN = m_ucNopTraVDT.txtTENDUAN.Text;
            phieuCTTSCD.CHUDAUTU = m_ucNopTraVDT.txtCHUDAUTU.Text;
            phieuCTTSCD.MADIABAN_DOITAC = m_ucNopTraVDT.txtMA_DIABAN_HC_K.Text;
            phieuCTTSCD.MASODVSDNS_DOITAC = m_ucNopTraVDT.txtMASO_DV_SDNS_K.Text;
            phieuCTTSCD.TENKHOBACNN_DOITAC = m_ucNopTraVDT.txtTEN_KHOBAC_K.Text;
            phieuCTTSCD.SOTAIKHOAN_DOITAC = m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text;
            phieuCTTSCD.MACTMT_DOITAC = m_ucNopTraVDT.txtMA_CTMT_K.Text;
            phieuCTTSCD.TENCTMT_DOITAC = m_ucNopTraVDT.txtTEN_CTMT_K.Text;
            phieuCTTSCD.KEHOACHNAM = m_ucNopTraVDT.txtKEHOACHNAM.Text;
            phieuCTTSCD.THEOYEUCAUCUA = m_ucNopTraVDT.txtTHEOYEUCAUCUA.Text;
            phieuCTTSCD.SOVANBAN = m_ucNopTraVDT.txtTAIVANBANSO.Text;
            // A date control that reports isTextNull yields GetdateTimeNull() instead of its
            // Date_DatabaseType value; NGAYCAP below follows the same rule.
            phieuCTTSCD.NGAYKY = m_ucNopTraVDT.dtNGAYKY.isTextNull ? GetdateTimeNull() : m_ucNopTraVDT.dtNGAYKY.Date_DatabaseType;
            phieuCTTSCD.SOCT = htbParam["SoCTU"].ToString();
            phieuCTTSCD.SOTIENCHU = m_ucNopTraVDT.txtTongTien.Text;
            phieuCTTSCD.NIENDO = "";
            phieuCTTSCD.NGUOINHANTIEN = m_ucNopTraVDT.txtHO_TEN.Text;
            phieuCTTSCD.SOCMTND = m_ucNopTraVDT.txtSO_CMT.Text;
            phieuCTTSCD.NGAYCAP = m_ucNopTraVDT.dtNGAYCAP_CMT.isTextNull ? GetdateTimeNull() : m_ucNopTraVDT.dtNGAYCAP_CMT.Date_DatabaseType;
            phieuCTTSCD.THEOYEUCAUCUA = m_ucNopTraVDT.txtTHEOYEUCAUCUA.Text;
            phieuCTTSCD.SOVANBAN = m_ucNopTraVDT.txtTAIVANBANSO.Text;
            phieuCTTSCD.KEHOACHNAM = m_ucNopTraVDT.txtKEHOACHNAM.Text;
            phieuCTTSCD.NOICAP = m_ucNopTraVDT.txtNOICAP_CMT.Text;
            phieuCTTSCD.MACAPNS = m_ucNopTraVDT.txtMACAPNS.Text;
            objParama = phieuCTTSCD;
            // objParama already refers to this object, so fields set after the assignment still
            // reach the caller; the Hashtable is shared by reference, not copied.
            phieuCTTSCD.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;

            phieuCTTSCD.MANDKT_NOPTRAVDT = m_ucNopTraVDT.txtMA_KMCP_K.Text;
            phieuCTTSCD.MANKT_NOPTRAVDT = m_ucNopTraVDT.txtMA_LOAIKHOAN.Text;
            phieuCTTSCD.MACHUONG_NOPTRAVDT = m_ucNopTraVDT.txtMA_CHUONG_K.Text;
            phieuCTTSCD.MATINHCHATNGUONKINHPHI = m_ucNopTraVDT.txtMA_TCNKP.Text;
            phieuCTTSCD.TINHCHATNGUONKINHPHI = m_ucNopTraVDT.txtTEN_TCNKP.Text;
            // Stored as the text of a bool, so the value is "True" or "False".
            phieuCTTSCD.SHOWNOIDUNG = rdoPrint.Checked.ToString();
        }


        /// <summary>
        /// Fills the transfer voucher from m_ucNopTraVDTBangCK. Unlike the new-form builder it adds
        /// NGAYCANCU and NGANSACH and leaves out the payee identity fields.
        /// </summary>
        private void GetParamNopTraVDTbangCK(ref object objParama)
        {
            PhieuCNCTKT phieuCTTSCD = new PhieuCNCTKT();

            phieuCTTSCD.MADUAN = m_ucNopTraVDTBangCK.txtMA_DAN.Text;
            phieuCTTSCD.TENDUAN = m_ucNopTraVDTBangCK.txtTENDUAN.Text;
            phieuCTTSCD.CHUDAUTU = m_ucNopTraVDTBangCK.txtCHUDAUTU.Text;
            phieuCTTSCD.MADIABAN_DOITAC = m_ucNopTraVDTBangCK.txtMA_DIABAN_HC_K.Text;
            phieuCTTSCD.MASODVSDNS_DOITAC = m_ucNopTraVDTBangCK.txtMASO_DV_SDNS_K.Text;
            phieuCTTSCD.TENKHOBACNN_DOITAC = m_ucNopTraVDTBangCK.txtTEN_KHOBAC_K.Text;
            phieuCTTSCD.SOTAIKHOAN_DOITAC = m_ucNopTraVDTBangCK.txtSO_TAIKHOAN_K.Text;
            phieuCTTSCD.MACTMT_DOITAC = m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text;
            phieuCTTSCD.TENCTMT_DOITAC = m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text;
            phieuCTTSCD.KEHOACHNAM = m_ucNopTraVDTBangCK.txtKEHOACHNAM.Text;
            phieuCTTSCD.THEOYEUCAUCUA = m_ucNopTraVDTBangCK.txtTHEOYEUCAUCUA.Text;

            phieuCTTSCD.SOVANBAN = m_ucNopTraVDTBangCK.txtTAIVANBANSO.Text;
            phieuCTTSCD.NGAYKY = m_ucNopTraVDTBangCK.dtNGAYKY.isTextNull ? GetdateTimeNull() : m_ucNopTraVDTBangCK.dtNGAYKY.Date_DatabaseType;
            // NGAYCANCU uses the same null-date rule as NGAYKY, read from the document-date
            // control.
            phieuCTTSCD.NGAYCANCU = m_ucNopTraVDTBangCK.txtNGAYVANBAN.isTextNull ? GetdateTimeNull() : m_ucNopTraVDTBangCK.txtNGAYVANBAN.Date_DatabaseType;
            phieuCTTSCD.SOCT = htbParam["SoCTU"].ToString();
            phieuCTTSCD.SOTIENCHU = m_ucNopTraVDTBangCK.txtTongTien.Text;
            phieuCTTSCD.TINHCHATNGUONKINHPHI = m_ucNopTraVDTBangCK.txtTEN_TCNKP.Text;
            phieuCTTSCD.MATINHCHATNGUONKINHPHI = m_ucNopTraVDTBangCK.txtMA_TCNKP.Text;

            // Takes the caption of the first checked budget-level radio button, in the order
            // district, province, central; if none is checked NGANSACH is "".
            string strnganSach = "";
            if (m_ucNopTraVDTBangCK.rdoNGANSACH_QuanHuyen.Checked)
            {
                strnganSach = m_ucNopTraVDTBangCK.rdoNGANSACH_QuanHuyen.Text;
            }
            else if (m_ucNopTraVDTBangCK.rdoNGANSACH_TinhThanhPho.Checked)
            {
                strnganSach = m_ucNopTraVDTBangCK.rdoNGANSACH_TinhThanhPho.Text;
            }
            else if (m_ucNopTraVDTBangCK.rdoNGANSACH_TrungUong.Checked)
            {
                strnganSach = m_ucNopTraVDTBangCK.rdoNGANSACH_TrungUong.Text;
            }
            phieuCTTSCD.NGANSACH = strnganSach;


            phieuCTTSCD.NIENDO = "";

            objParama = phieuCTTSCD;
            phieuCTTSCD.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }


        /// <summary>
        /// Fills the old-form cash voucher from m_ucNopTraVDTBangTM with the same steps as the
        /// transfer builder above, differing only in the control it reads.
        /// </summary>
        private void GetParamNopTraVDTbangTM(ref object objParama)
        {
            PhieuCNCTKT phieuCTTSCD = new PhieuCNCTKT();

            phieuCTTSCD.MADUAN = m_ucNopTraVDTBangTM.txtMA_DAN.Text;
            phieuCTTSCD.TENDUAN = m_ucNopTraVDTBangTM.txtTENDUAN.Text;
            phieuCTTSCD.CHUDAUTU = m_ucNopTraVDTBangTM.txtCHUDAUTU.Text;
            phieuCTTSCD.MADIABAN_DOITAC = m_ucNopTraVDTBangTM.txtMA_DIABAN_HC_K.Text;
            phieuCTTSCD.MASODVSDNS_DOITAC = m_ucNopTraVDTBangTM.txtMASO_DV_SDNS_K.Text;
            phieuCTTSCD.TENKHOBACNN_DOITAC = m_ucNopTraVDTBangTM.txtTEN_KHOBAC_K.Text;
            phieuCTTSCD.SOTAIKHOAN_DOITAC = m_ucNopTraVDTBangTM.txtSO_TAIKHOAN_K.Text;
            phieuCTTSCD.MACTMT_DOITAC = m_ucNopTraVDTBangTM.txtMA_CTMT_K.Text;
            phieuCTTSCD.TENCTMT_DOITAC = m_ucNopTraVDTBangTM.txtTEN_CTMT_K.Text;
            phieuCTTSCD.KEHOACHNAM = m_ucNopTraVDTBangTM.txtKEHOACHNAM.Text;
            phieuCTTSCD.THEOYEUCAUCUA = m_ucNopTraVDTBangTM.txtTHEOYEUCAUCUA.Text;
            phieuCTTSCD.SOVANBAN = m_ucNopTraVDTBangTM.txtTAIVANBANSO.Text;
            phieuCTTSCD.NGAYKY = m_ucNopTraVDTBangTM.dtNGAYKY.isTextNull ? GetdateTimeNull() : m_ucNopTraVDTBangTM.dtNGAYKY.Date_DatabaseType;
            phieuCTTSCD.NGAYCANCU = m_ucNopTraVDTBangTM.txtNGAYVANBAN.isTextNull ? GetdateTimeNull() : m_ucNopTraVDTBangTM.txtNGAYVANBAN.Date_DatabaseType;
            phieuCTTSCD.SOCT = htbParam["SoCTU"].ToString();
            phieuCTTSCD.SOTIENCHU = m_ucNopTraVDTBangTM.txtTongTien.Text;

            phieuCTTSCD.TINHCHATNGUONKINHPHI = m_ucNopTraVDTBangTM.txtTEN_TCNKP.Text;
            phieuCTTSCD.MATINHCHATNGUONKINHPHI = m_ucNopTraVDTBangTM.txtMA_TCNKP.Text;

            // Same precedence as the transfer builder: the first checked radio button in the order
            // district, province, central supplies the text, else "".
            string strnganSach = "";
            if (m_ucNopTraVDTBangTM.rdoNGANSACH_QuanHuyen.Checked)
            {
                strnganSach = m_ucNopTraVDTBangTM.rdoNGANSACH_QuanHuyen.Text;
            }
            else if (m_ucNopTraVDTBangTM.rdoNGANSACH_TinhThanhPho.Checked)
            {
                strnganSach = m_ucNopTraVDTBangTM.rdoNGANSACH_TinhThanhPho.Text;
            }
            else if (m_ucNopTraVDTBangTM.rdoNGANSACH_TrungUong.Checked)
            {
                strnganSach = m_ucNopTraVDTBangTM.rdoNGANSACH_TrungUong.Text;
            }
            phieuCTTSCD.NGANSACH = strnganSach;


            phieuCTTSCD.NIENDO = "";

            // As in the other builders, htbTIENMATCHUYENKHOAN is attached after objParama is set,
            // and the caller still sees it because both names refer to the same object.
            objParama = phieuCTTSCD;
            phieuCTTSCD.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
    }
}
