using System;
using System.Windows.Forms;
using System.Data;
using IFS2008_DataAccess;
using WELTADOR;
using System.Collections;
using DANHMUC;
using System.Diagnostics;
using System.Drawing.Printing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using IFS2008_Controls;
using System.Xml.Serialization;
namespace KETOAN
{
    /// <summary>
    /// Phiếu
    /// </summary>
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        #region variable
#if REPEAT // built copy: frmPhieu.Types.cs
        public enum typePhieu
        {
            PhieuThu,
            PhieuChi,
            DutoanngansachKiemChuyenkhoan,
            DutoanNganSachKiemLinhTienMat,
            Rutvondautu,
            PhieuKeToan,
            UyNhiemChi,
            RutTienMat,
            RutvondautuCK,
            RutvondautuTM,
            GiayNopTraKinhPhiBangTienMat,
            GiayNopTraKinhPhiBangChuyenKhoan,
            GiayNopTraVDTBangChuyenKhoan,
            GiayNopTraVDTBangTienMat,
            DutoanNganSachKiemLinhTienMatMauChuyenKhoan,
            BangkeChungTu



        };
#endif
        #endregion
        /// <summary>
        /// Writes one PHIEUIN row per print, recording the voucher, the user, the print time and
        /// the programme and DTPN codes that were active when it was printed.
        /// </summary>
        private bool PhieuIn_Insert()
        {
            System.Collections.Hashtable htbPara = new System.Collections.Hashtable();
            htbPara.Add("$2", "PHIEUIN");
            htbPara.Add("$1", "ID");
            // The new row key comes from the getprkey procedure, called with the table name
            // (PHIEUIN) and the key column (ID), so the key is fetched before the row is built.
            int _id = new CGetData(frmParent.m_strCon).GetDataAsIntBySP("getprkey", htbPara);

            DateTime ngayin = DateTime.Now;
            string _user = frmParent.m_strUser;
            int _loaiPhieu = 0;
            // LOAI_PHIEU stores a numeric voucher code from 1 to 7. Only the first seven voucher
            // types have their own codes. Every other type, including the withdrawal slips, refund
            // slips and the supporting-document list, is logged as 1, the same code used for a
            // receipt.
            switch (m_typePhieu)
            {
                case typePhieu.PhieuThu:
                    _loaiPhieu = 1;
                    break;
                case typePhieu.PhieuChi:
                    _loaiPhieu = 2;
                    break;
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    _loaiPhieu = 3;
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat:
                    _loaiPhieu = 4;
                    break;
                case typePhieu.Rutvondautu:
                    _loaiPhieu = 5;
                    break;
                case typePhieu.PhieuKeToan:
                    _loaiPhieu = 6;
                    break;
                case typePhieu.UyNhiemChi:
                    _loaiPhieu = 7;
                    break;
                default:
                    _loaiPhieu = 1;
                    break;
            }
            System.Collections.Hashtable htbp = new System.Collections.Hashtable();
            htbp.Add("ID", _id);
            htbp.Add("LOAI_PHIEU", _loaiPhieu);
            htbp.Add("CTKT_ID", frmCNCT_KT.CTKT_ID);
            htbp.Add("NGAY_IN", ngayin);
            htbp.Add("USERNAME", _user);
            htbp.Add("MA_CTMT", htbParam["MaCTMT"]);
            htbp.Add("TEN_CTMT", htbParam["TenCTMT"]);
            htbp.Add("MA_DTPN", maDTPN);
            // The result is the Insert outcome, passed through unchanged.
            return new CUpdateData(frmParent.m_strCon).Insert("PHIEUIN", htbp);
        }

        /// <summary>
        /// Fixed placeholder signing date of 1 January 1970, used when the supporting-document list
        /// has no real signing date to print.
        /// </summary>
        private DateTime GetdateTimeNull()
        {
            DateTime _ngayKy = new DateTime(1970, 1, 1);
            return _ngayKy;
        }
        private void btnDesign_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the preview for the current voucher type. It loads the data and parameters, picks
        /// the template file, updates the voucher, and only then shows the dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Grouping columns passed to CongDon. Rows that share a funding source, chapter,
            // category and expense item are summed on SO_TIEN into one printed line.
            string[] strSum = new string[] { "NVON", "CHUONG", "LOAIKHOAN", "KMCP" };
            this.Cursor = Cursors.WaitCursor;

            // The CT2008 folder holds the new-style templates and CT2007 the old ones. Receipts,
            // payments and accounting vouchers ignore this path and always load from CT2007.
            string _programPath = m_blSuDungPhieuMoi ? Application.StartupPath + "\\Rpt\\CT2008\\" : Application.StartupPath + "\\Rpt\\CT2007\\";

            frmPrintPreview Frmprt = new frmPrintPreview();

            Frmprt.hstChucDanh = _hstChucDanh;
            PhieuCNCTKT.ngayctu = htbParam["NgayCT"];
            if (cbbCapNhatChucDanh.Checked)
            {
                frmPrintPreview.isCapNhatChucDanh = true;
            }
            if (IFS2008_Controls.Dichso.m_blSDungNgonNhuMB == 1)
            {
                Frmprt.m_blSDungNgonNhuMB = true;
            }
            else
            {
                Frmprt.m_blSDungNgonNhuMB = false;
            }


            Frmprt.m_blSuDungPhieuMoi = m_blSuDungPhieuMoi;


            switch (m_typePhieu)
            {
                case typePhieu.PhieuThu:     // Phiếu thu
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.PhieuThu;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    // The print table is copied so that the preview, and any summing done for it,
                    // never changes m_tbPrintTheoLoaiPhieu. The same voucher can therefore be
                    // printed again with the original rows.
                    Frmprt.m_dataSource = m_tbPrintTheoLoaiPhieu.Copy();
                    // The DEFAULT_MAU_TUHCM setting switches receipts and payments to the template
                    // set in the TUHCM subfolder. The file name is the same in both folders.
                    if (ConvertIFS.ToBoolean(frmParent.m_htBienht["DEFAULT_MAU_TUHCM"]))
                    {
                        Frmprt.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\TUHCM\\" + FileName);
                    }
                    else
                    { Frmprt.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\" + FileName); }
                    break;
                case typePhieu.PhieuChi:  // Phiếu chi
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.PhieuChi;
                    Frmprt.m_dataSource = m_tbPrintTheoLoaiPhieu.Copy();
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    if (ConvertIFS.ToBoolean(frmParent.m_htBienht["DEFAULT_MAU_TUHCM"]))
                    {
                        Frmprt.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\TUHCM\\" + FileName);
                    }
                    else
                    { Frmprt.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\" + FileName); }
                    break;
                case typePhieu.DutoanngansachKiemChuyenkhoan: // Dự toán ngân sách kiêm chuyển khoản
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.DutoanngansachKiemChuyenkhoan;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    // Old-style templates have separate layouts for vouchers with and without a
                    // programme code. An empty MA_CTMT box selects the plain layout. New-style
                    // templates keep whatever FileName was already set.
                    if (!m_blSuDungPhieuMoi)
                    {
                        if (ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text != "")
                        {
                            FileName = "DutoanngansachKiemChuyenkhoanCTMT.rpt";
                        }
                        else
                        {
                            FileName = "DutoanngansachKiemChuyenkhoan.rpt";
                        }                       
                    }
                    Frmprt.loadFile(_programPath + FileName);
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan: // Dự toán ngân sách kiêm chuyển khoản
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.DutoanngansachKiemChuyenkhoan;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.loadFile(_programPath + FileName);
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat: // Dự toán ngân sách kiêm linh tiền mặt
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.DutoanNganSachKiemLinhTienMat;  
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    if (!m_blSuDungPhieuMoi)
                    {
                        if (ucDutoanNganSach.txtMA_CTMT.Text != "")
                        {
                            FileName = "DutoanngansachKiemLinhTienMatCTMT.rpt";
                        }
                        else
                        {
                            FileName = "DutoanngansachKiemLinhTienMat.rpt";
                        }                       
                    }
                        
                    Frmprt.loadFile(_programPath + FileName);
                    break;
                case typePhieu.RutvondautuTM: // Rút vốn đầu tư tiền mặt
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.RutvondautuTM;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.loadFile(_programPath + FileName);
                    break;

                case typePhieu.RutvondautuCK: // Rút vốn đầu tư chuyển khoản
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.RutvondautuCK;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.loadFile(_programPath + FileName);
                    break;
                case typePhieu.Rutvondautu: // Rút vốn đầu tư

                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.Rutvondautu;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.loadFile(_programPath + FileName);
                    break;

                case typePhieu.PhieuKeToan:    // Phiếu kế toán
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.PhieuKeToan;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = m_tbPrintTheoLoaiPhieu.Copy();
                    Frmprt.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\" + FileName);
                    break;
                case typePhieu.UyNhiemChi:
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.UyNhiemChi;
                    Frmprt.m_dataSource = GetDataTableToPrint();
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.loadFile(_programPath + FileName);
                    break;
                case typePhieu.RutTienMat: // Rút tiền mặt
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.RutTienMat;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    // Cash withdrawals pass no grouping columns, unlike the other budget slips
                    // that sum by strSum.
                    Frmprt.m_dataSource = CongDon(null, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.loadFile(_programPath + FileName);
                    break;

                case typePhieu.GiayNopTraKinhPhiBangTienMat: // GiayNopTraKinhPhiBangTienMat
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.GiayNopTraKinhPhiBangTienMat;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.loadFile(_programPath + FileName);
                    break;
                case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan: // GiayNopTraKinhPhiBangChuyenKhoan
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.GiayNopTraKinhPhiBangChuyenKhoan;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.loadFile(_programPath + FileName);
                    break;
                case typePhieu.GiayNopTraVDTBangChuyenKhoan: // GiayNopTraVDTBangChuyenKhoan
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.GiayNopTraVDTBangChuyenKhoan;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.loadFile(_programPath + FileName);
                    break;
                case typePhieu.GiayNopTraVDTBangTienMat: // GiayNopTraVDTBangTienMat
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.GiayNopTraVDTBangTienMat;
                    Frmprt.m_ObjectParameter = GetDataParamToPrint();
                    Frmprt.m_dataSource = CongDon(strSum, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    if (m_blSuDungPhieuMoi)
                    {
                        Frmprt.loadFile(_programPath + FileName);
                    }
                    else
                    {
                        Frmprt.loadFile(_programPath + FileName);
                    }
                    break;
                case typePhieu.BangkeChungTu: // Bảng kê chứng từ thanh toán
                    Frmprt.m_tyreport = frmPrintPreview.TypeReport.Bangkechungtuthanhtoan;
                    // The list is first summed by the strSum columns and then given subtotal rows.
                    // A null result stops here, before the voucher update and before the dialog,
                    // and the wait cursor is restored first.
                    Frmprt.m_dataSource = m_tbPrintTheoLoaiPhieu == null ? null : CongDon(new string[] { "MA_NVON", "MA_CHUONG", "MA_LOAIKHOAN", "MA_KMCP" }, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    Frmprt.m_dataSource = Frmprt.m_dataSource == null ? null : GetDaTaSourceForBangke(Frmprt.m_dataSource);
                    if (Frmprt.m_dataSource == null)
                    {
                        this.Cursor = Cursors.Default;
                        alert.showDialog("Không có dữ liệu !", alertStyle.red);
                        return;
                    }
                    Bangkechungtuthanhtoan report = new Bangkechungtuthanhtoan();
                    report.MACTMTDA = m_BangkeChungTu.txtMACTMT_BK.Text;
                    report.MANGUONNS = m_BangkeChungTu.txtMANVON_BK.Text;
                    report.SOTIENCHU = m_BangkeChungTu.txtTongTien.Text.Trim();
                    // The signing date is always the 1970 placeholder for this report.
                    report.NGAYKY = this.GetdateTimeNull();
                    Frmprt.m_ObjectParameter = report;
                    Frmprt.loadFile(_programPath + FileName);
                    break;
            }
           // The voucher table is reloaded only when it is missing or empty, so CTKT_CapNhat
           // always has the current voucher rows to work with.
           if( dtCTKT==null||dtCTKT.Rows.Count==0)
           {                
                dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
           }
           CTKT_CapNhat();
           PhieuIn_Insert();

            // The cursor is reset before ShowDialog, because the modal preview blocks until it is
            // closed.
            this.Cursor = Cursors.Default;
            Frmprt.ShowDialog();
        }

        // Get dữ liệu bảng kê chứng từ:
        private DataTable GetDaTaSourceBangke()
        {
            if (m_tbPrint != null)
            {
                String _sql = "SELECT \"CTKT\".\"SO_CTU\", \"CTKT\".\"DIEN_GIAI\" , "
+    " \"CTKT_CT\".\"SO_TIEN\" ,  \"CTKT_CT\".\"LUONG_NTE\",  \"CTKT_CT\".\"MA_TK\" ,  \"CTKT_CT\".\"MA_DTPN\" , "
+ "\"CTKT_CT\".\"MA_KMCP\" ,  \"CTKT_CT\".\"MA_DTTH\" ,  \"CTKT_CT\".\"MA_NVON\" , "
+ " \"CTKT_CT\".\"MA_CHUONG\" ,  \"CTKT_CT\".\"MA_LOAIKHOAN\" ,   \"CTKT_CT\".\"MA_DUAN\" , \"CTKT_CT\".\"MA_HMDA\" , "
+ " \"CTKT_CT\".\"MA_HMGN\" ,  \"CTKT_CT\".\"MA_HMCT\" ,  \"CTKT_CT\".\"MA_CPXD\" ,  \"CTKT_CT\".\"MA_KCHI\" , "
+ " \"CTKT_CT\".\"MA_HDKT\" ,  \"CTKT_CT\".\"MA_HTCV\" , \"MA_NVU\" ,  \"CTKT_CT\".\"MA_NTN\" ,  \"TKNB_NO\" , "
+ " \"TKNB_CO\" ,  \"NVTT_KBAC\" ,  \"SO_BKKB\",  \"NGAY_BKKB\", \"CHUA_DUYET\" ,  \"TKNO_TTKB\" , "
+ " \"TKCO_TTKB\" ,  \"CO_TKNB\" ,  \"VAYNO\" ,  \"LAI_XUAT\" ,  \"THOI_HAN\" , \"HAN_TRA\" , "
+ " \"PAYMENT_ID\" ,  \"PAYM_DATE\",  \"PAYM_NUMB\" ,  \"PARENT_KEY\" ,  \"FR_KEY\" ,"
+ " \"CTKT_CT\".\"PR_KEY\",\"CTKT\".\"NGAY_CTU\",\"DM_KMCP\".\"PARENT\",\"CTKT_CT\".\"SO_HDON\" ,\"CTKT_CT\".\"NGAY_HDON\""
+ " FROM \"CTKT_CT\" "
+" JOIN \"CTKT\" ON \"CTKT_CT\".\"FR_KEY\" = \"CTKT\".\"PR_KEY\" "
+ "  LEFT JOIN \"DM_KMCP\" ON \"CTKT_CT\".\"MA_KMCP\" = \"DM_KMCP\".\"MA_KMCP\" "
+ " WHERE \"CTKT_CT\".\"FR_KEY\" = " + frmCNCT_KT.CTKT_ID + "";
                try
                {


                    return m_getData.GetDataTableBySql(_sql);

                }
                catch (Exception ex)
                {
                    ExceptionHandler.Process(ex);
                    return null;
                }

            }
            return null;
        }



        /// <summary>
        /// Chooses which side's code to print for columnName. A flag stored per control index, or
        /// per voucher type when the index has no entry, selects the debit side (N) or the credit
        /// side. For example, with columnName "KMCP", a flag of "C" and a KMCP_CO column present,
        /// the code is read from KMCP_CO. With neither side's column present, MA_KMCP is read
        /// instead.
        /// </summary>
        private string GetMA_Default(DataTable tbPrint, DataRow IR, string columnName, int ivl)//ivl index value ControLType
        {
            string chk = "N";
            string _ma = "";
            if (m_htbPHIEULAYTHEO_N_C.Contains(ivl))
            {
                chk = m_htbPHIEULAYTHEO_N_C[ivl].ToString().Trim();
            }
            else
            {
                // This fallback reads the flag by the enum's integer value, so the order of the
                // typePhieu members must match the keys stored in m_htbPHIEULAYTHEO_N_C.
                chk = m_htbPHIEULAYTHEO_N_C[(int)this.m_typePhieu].ToString().Trim();
            }
            string vColName = "";
            if (chk == "N")
            {
                if (tbPrint.Columns.Contains(columnName + "_NO")) vColName = columnName + "_NO";
            }
            else
            {
                if (tbPrint.Columns.Contains(columnName + "_CO")) vColName = columnName + "_CO";
            }

            if (vColName == "") vColName = "MA_" + columnName;

            _ma = IR[vColName].ToString().Trim();
            // If the chosen column is blank, the debit column and then the credit column are
            // tried, so that a code on either side still prints.
            if (_ma == "")
            {
                if (tbPrint.Columns.Contains(columnName + "_NO")) _ma = IR[columnName + "_NO"].ToString().Trim();
                if (_ma == "")
                {
                    if (tbPrint.Columns.Contains(columnName + "_CO")) _ma = IR[columnName + "_CO"].ToString().Trim();
                }
            }

            return _ma;
        }


        /// <summary>
        /// Adds subtotal rows to the supporting-document list according to three options: totals by
        /// sub-item, totals by item and sub-item, and the position of the total row. On any
        /// exception the error is reported and the table is returned as it stands, so the caller
        /// receives partly processed rows rather than null.
        /// </summary>
        private DataTable GetDaTaSourceForBangke(DataTable tbResult)
        {
            BKchungTu bk = new BKchungTu();
            try
            {
                new BKchungTu().Cut4kiTuDau(ref tbResult, new string[] { "MA_KMCP" });
                //kiem tra trường “Số dự tạm ứng còn lại”
                if (!tbResult.Columns.Contains("SODUTAMUNG"))
                {
                    tbResult.Columns.Add("SODUTAMUNG", System.Type.GetType("System.String"));
                }


                //lay ca tong
                //tinh tong denmucvatieumuc
                //co dong tong bang ke
                if (this.m_BangkeChungTu.cbTinhTongDenTMBK.Checked && this.m_BangkeChungTu.cbTinhTongDenMucVaTieuMuc.Checked
                    && this.m_BangkeChungTu.cbVitriDongTongBangKE.Checked == true)
                {
                    // With all three options set, rows are first totalled by item parent and then
                    // totalled again by MA_KMCP, including a grand total.
                    ArrayList aBreakKMCP = new ArrayList();
                    aBreakKMCP.Add("PARENT");
                    bk.RunToTalbk(ref tbResult, "MA_KMCP ASC ", aBreakKMCP, this.m_BangkeChungTu.cbVitriDongTongBangKE.Checked);
                    aBreakKMCP.Clear();
                    aBreakKMCP.Add("MA_KMCP");  //tinh ca tong
                    bk.RunToTal(ref tbResult, "", aBreakKMCP, this.m_BangkeChungTu.cbVitriDongTongBangKE.Checked, true, true);

                    if (tbResult.Rows.Count > 0)
                    {
                        try
                        {
                            // If the first row ends up with a zero amount after totalling, it is
                            // dropped. A first amount that cannot be converted to a number leaves
                            // the table unchanged.
                            if (Convert.ToDecimal(tbResult.Rows[0]["SO_TIEN"]) == 0)
                                tbResult.Rows.RemoveAt(0);
                        }
                        catch
                        {
                        }
                    }

                }
                else
                {

                    if (this.m_BangkeChungTu.cbTinhTongDenTMBK.Checked)
                    {

                        ArrayList aBreakKMCP = new ArrayList();
                        aBreakKMCP.Add("MA_KMCP");
                        bk.RunToTal(ref tbResult, "MA_KMCP ASC ", aBreakKMCP, this.m_BangkeChungTu.cbVitriDongTongBangKE.Checked, this.m_BangkeChungTu.cbVitriDongTongBangKE.Checked, true);
                    }



                    if (this.m_BangkeChungTu.cbTinhTongDenMucVaTieuMuc.Checked)
                    {
                        // When sub-item totals have already run and sorted the rows by MA_KMCP,
                        // the parent totals keep that order. Otherwise the rows are sorted by
                        // parent and item first.
                        string strOrderBy = "";
                        if (!this.m_BangkeChungTu.cbTinhTongDenTMBK.Checked)
                        {
                            strOrderBy = "PARENT,KMCP ASC ";

                        }
                        ArrayList aBreakKMCP = new ArrayList();
                        aBreakKMCP.Add("PARENT");

                        bk.RunToTalbk(ref tbResult, strOrderBy, aBreakKMCP, this.m_BangkeChungTu.cbVitriDongTongBangKE.Checked);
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

        private void txtMA_DTPN_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            m_txtMAcurrent = (IFS2008_TextBox)sender;
            // The text box is remembered so that the lookup form opened for it can write the
            // chosen code back into it. Only boxes whose FormName contains "frm" open a lookup.
            if (m_txtMAcurrent.FormName.Contains("frm")) this.OpenFrmDMByTextOpent(sender, m_txtMAcurrent.FormName);
        }
        #region event ucPhieuThuChi evnet ChangPageSizeEventArgs

        /// <summary>
        /// Sets FileName from the page-size option selected for receipts and payments. The TGNT
        /// variant is chosen when exchange-rate vouchers are in use. If no option is checked, or
        /// the voucher is another type, FileName keeps its previous value.
        /// </summary>
        void ucPhieuThuChi_ChangPageSizeEventArgs(string typePage_A4OrA5)
        {
            switch (this.m_typePhieu)
            {
                case typePhieu.PhieuThu:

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

                    break;

                case typePhieu.PhieuChi:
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
                    break;
            }



        }
        #endregion
    }
}
