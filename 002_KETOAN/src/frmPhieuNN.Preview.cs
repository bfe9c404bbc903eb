using System;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using WELTADOR;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using KETOAN;
using System.Collections;
using DANHMUC;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
#if REPEAT // built copy: frmPhieuNN.cs (fields)
        private UCGiaydutoan_Ngansach ucDutoanNganSach;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan ucDutoanNganSachKiemChuyenKhoan;
        private ucInBX_GiayRutVonDauTu ucGiayRutVonDauTu;
        private UCGiayRutTienMat ucRutTienMat;
        private UCGiayNopTienMatVaoTK ucNopTienMatVaoTK;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemLTM_Moi;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemCK_CT_Moi;
        private UCGiaydenghicamketchiNSNN_Moi ucGiaydenghicamketchiNSNN_Moi;
        private ucInBX_GiayNopTraVonDauTu m_ucNopTraVDT;
        private BangkeChungTu m_BangkeChungTu;

        /// <summary>
        /// Static, so the value is shared by every open instance of this form and outlives any one
        /// of them.
        /// </summary>
        public static bool blbieucothueNS = false;
#endif
        /// <summary>
        /// Fixed 1970-01-01 stands in for "no date", so report parameters always receive a DateTime
        /// rather than null.
        /// </summary>
        private DateTime GetdateTimeNull()
        {
            return new DateTime(1970, 1, 1);
        }
#if REPEAT // built copy: frmPhieuNN.cs (fields)
        /// <summary>
        /// Selects which branch of loadXemChungTu builds the report.
        /// </summary>
        public typePhieu m_typePhieu;
        public Hashtable hstChucDanh
        {
            get;
            set;
        }
        private Hashtable _hstChucDanh;

        public Hashtable htbParam;
        private DataTable dtCTKT;

        /// <summary>
        /// True switches templates from Rpt\CT2007 to Rpt\CT2008, or to Rpt\CT2018 from report year
        /// 2018 on.
        /// </summary>
        public bool m_blSuDungPhieuMoi = false;
        /// <summary>
        /// Entry 16 holds "N" or another value and decides whether the debit (NO) or credit (CO)
        /// columns are read for the supporting-document list.
        /// </summary>
        public Hashtable m_htbPHIEULAYTHEO_N_C;

        public int DINGDANG_VND = 0;
        public int DINGDANG_NTE = 0;
#endif

        #region • Initialize events •
        /// <summary>
        /// Each flag attaches one handler to the code text box; false leaves that event unwired.
        /// Calling it twice with the same flag adds the handler twice.
        /// </summary>
        private void SetEventForTextBoxMa(IFS2008_TextBox txt, bool CheckOnkeyTabSender, bool MouseDoubleClick, bool GotFocus, bool LostFocus, bool kpFunc, bool openForm)
        {

            if (CheckOnkeyTabSender)
            {
                txt.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
            }
            if (MouseDoubleClick)
            {
                txt.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
            }
            if (GotFocus)
            {
                txt.GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
            }
            if (LostFocus)
            {
                txt.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);
            }
            if (kpFunc)
            {
                txt.kpFunc = new IFS2008_TextBox.keyPressFunc(OpenFrmSearchForTextOpent);
            }
            if (openForm)
            {
                txt.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);
            }

        }
        #endregion

        #region • Xử lý sự kiện của các Button •
        private void btnOK_Click(object sender, EventArgs e)
        {
            loadXemChungTu(true);
        }
        #endregion
        /// <summary>
        /// Builds the print preview for the current voucher type. isShowChungTu true opens it as a
        /// dialog; false exports it straight away without asking for a format.
        /// </summary>
        private void loadXemChungTu(bool isShowChungTu)
        {
            // Grouping keys passed to CongDon for the treasury forms; the cash withdrawal and
            // deposit slips pass null instead.
            string[] list = new string[] { "NVON", "CHUONG", "LOAIKHOAN", "KMCP" };
            this.Cursor = Cursors.WaitCursor;
            // Default template folder. From here on, FileName is appended to it unless a branch
            // sets its own folder.
            string path = m_blSuDungPhieuMoi ? Application.StartupPath + "\\Rpt\\CT2008\\" : Application.StartupPath + "\\Rpt\\CT2007\\";
            // Report year 2018 or later only matters with new vouchers; old vouchers stay on
            // CT2007 whatever the year.
            if (m_blSuDungPhieuMoi && ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) >= 2018)
            {
                path = Application.StartupPath + "\\Rpt\\CT2018\\";
            }
            frmPrintPreview f = new frmPrintPreview();
            f.hstChucDanh = _hstChucDanh;
            PhieuCNCTKT.ngayctu = htbParam["NgayCT"];

            // Only ever set to true here, so once checked it stays on in frmPrintPreview for later
            // prints in this session.
            if (cbCapNhatChucDanh.Checked)
            {
                frmPrintPreview.isCapNhatChucDanh = true;
            }

            
            // The unit-of-measure text is handed over in both branches; only the flag decides
            // whether the report shows it.
            if (cbbChenDVTT.Checked)
            {
                txtDonviTT.Visible = true;
                frmPrintPreview.ischendvt = true;
                frmPrintPreview.txtdonvitinh = txtDonviTT.Text;
            }
            else {
                txtDonviTT.Visible = false;
                frmPrintPreview.ischendvt = false;
                frmPrintPreview.txtdonvitinh = txtDonviTT.Text;
            }
            if (blSOTIENCHU.Checked)
            {
                frmPrintPreview.blSOTIENCHU = true;
            }
            else
            {
                frmPrintPreview.blSOTIENCHU = false;
            }
            if (blNHANNOPTIEN.Checked)
            {
                frmPrintPreview.blNHANNOPTIEN = true;
            }
            else
            {
                frmPrintPreview.blNHANNOPTIEN = false;
            }
            f.DINGDANG_NTE = this.DINGDANG_NTE;
            f.DINGDANG_VND = this.DINGDANG_VND;

            // Tells the preview the data comes from this state-treasury voucher form.
            f._isCTKT_NN = true;

            #region ngôn ngữ đa ngôn ngữ

            if (Dichso.m_blSDungNgonNhuMB == 1)
            {
                f.m_blSDungNgonNhuMB = true;
            }
            else
            {
                f.m_blSDungNgonNhuMB = false;
            }
            #endregion
            f.m_blSuDungPhieuMoi = m_blSuDungPhieuMoi;

            // Adds SOTIEN_NTE once, copied from NGOAI_TE, and skips it when the column already
            // exists. Every NGOAI_TE value must parse as a decimal in the current culture,
            // otherwise decimal.Parse throws and nothing is printed.
            if (m_tbPrintTheoLoaiPhieu.Columns.Contains("NGOAI_TE") && !m_tbPrintTheoLoaiPhieu.Columns.Contains("SOTIEN_NTE"))
            {
                m_tbPrintTheoLoaiPhieu.Columns.Add("SOTIEN_NTE", typeof(decimal));

                foreach (DataRow row in m_tbPrintTheoLoaiPhieu.Rows)
                {
                    row["SOTIEN_NTE"] = decimal.Parse(row["NGOAI_TE"].ToString());
                }
            }


            switch (m_typePhieu)
            {
                case typePhieu.PhieuThu:
                    f.m_tyreport = frmPrintPreview.TypeReport.PhieuThu;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    // A copy is handed over, so changes the preview makes do not touch
                    // m_tbPrintTheoLoaiPhieu.
                    f.m_dataSource = m_tbPrintTheoLoaiPhieu.Copy();
                    // With the combined receipt/payment plus general-voucher mode, CTGS from
                    // htbParam goes into the parameters and the THUCHIKEM_CTGS folder is used.
                    if (frmPrintPreview.isSUDUNG_THUCHICO_CTGS)
                    {
                        (f.m_ObjectParameter as PhieuCNCTKT).CTGS = this.htbParam["CTGS"].ToString();
                        // The TUHCM template set is used when DEFAULT_MAU_TUHCM is set. Report
                        // year 2017 or earlier uses the base folder and 2018 on uses its 2018
                        // subfolder. Receipts and fee receipts below have no TUHCM variant.
                        if (ConvertIFS.ToBoolean(IFS2008_Controls.frmParent.m_htBienht["DEFAULT_MAU_TUHCM"]))
                        {
                            if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\TUHCM\\" + FileName);
                            }
                            else
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\TUHCM\\2018\\" + FileName);
                            }
                        }
                        else
                        {
                            if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\" + FileName);
                            }
                            else
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\2018\\" + FileName);
                            }
                        }
                    }
                    else
                    {
                        if (ConvertIFS.ToBoolean(IFS2008_Controls.frmParent.m_htBienht["DEFAULT_MAU_TUHCM"]))
                        {
                            if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\TUHCM\\" + FileName);
                            }
                            else
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\TUHCM\\2018\\" + FileName);
                            }
                        }
                        else
                        {
                            if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\" + FileName);
                            }
                            else
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\2018\\" + FileName);
                            }
                        }
                    }
                    break;
                case typePhieu.BienLaiThu:
                    f.m_tyreport = frmPrintPreview.TypeReport.BienLaiThu;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = m_tbPrintTheoLoaiPhieu.Copy();
                    if (frmPrintPreview.isSUDUNG_THUCHICO_CTGS)
                    {
                        (f.m_ObjectParameter as PhieuCNCTKT).CTGS = this.htbParam["CTGS"].ToString();
                        if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                        {
                            f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\" + FileName);
                        }
                        else
                        {
                            f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\2018\\" + FileName);
                        }
                    }
                    else
                    {
                        if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                        {
                            f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\" + FileName);
                        }
                        else
                        {
                            f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\2018\\" + FileName);
                        }
                    }
                    break;
                case typePhieu.BienLaiThuPhiLePhi:
                    f.m_tyreport = frmPrintPreview.TypeReport.BienLaiThuPhiLePhi;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = m_tbPrintTheoLoaiPhieu.Copy();
                    if (frmPrintPreview.isSUDUNG_THUCHICO_CTGS)
                    {
                        (f.m_ObjectParameter as PhieuCNCTKT).CTGS = this.htbParam["CTGS"].ToString();
                        if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                        {
                            f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\" + FileName);
                        }
                        else
                        {
                            f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\2018\\" + FileName);
                        }
                    }
                    else
                    {
                        if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                        {
                            f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\" + FileName);
                        }
                        else
                        {
                            f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\2018\\" + FileName);
                        }
                    }
                    break;
                case typePhieu.PhieuChi:
                    f.m_tyreport = frmPrintPreview.TypeReport.PhieuChi;
                    f.m_dataSource = m_tbPrintTheoLoaiPhieu.Copy();
                    f.m_ObjectParameter = GetDataParamToPrint();
                    if (frmPrintPreview.isSUDUNG_THUCHICO_CTGS)
                    {

                        (f.m_ObjectParameter as PhieuCNCTKT).CTGS = this.htbParam["CTGS"].ToString();
                        if (ConvertIFS.ToBoolean(IFS2008_Controls.frmParent.m_htBienht["DEFAULT_MAU_TUHCM"]))
                        {
                            if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\TUHCM\\" + FileName);
                            }
                            else
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\TUHCM\\2018\\" + FileName);
                            }
                        }
                        else
                        {
                            if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\" + FileName);
                            }
                            else
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\THUCHIKEM_CTGS\\2018\\" + FileName);
                            }
                        }
                    }
                    else
                    {
                        if (ConvertIFS.ToBoolean(IFS2008_Controls.frmParent.m_htBienht["DEFAULT_MAU_TUHCM"]))
                        {
                            if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\TUHCM\\" + FileName);
                            }
                            else
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\TUHCM\\2018\\" + FileName);
                            }
                        }
                        else
                        {
                            if (ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) <= 2017)
                            {  
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\" + FileName);
                            }
                            else
                            {
                                f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\2018\\" + FileName);
                            }
                        }
                    }
                    break;
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    // Each form with an input control validates it first. On failure the cursor is
                    // restored and nothing is shown, and the voucher data update at the end is
                    // skipped too.
                    if (!ucDutoanNganSachKiemChuyenKhoan.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.DutoanngansachKiemChuyenkhoan;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    // With new vouchers FileName is not chosen here and keeps the value set before
                    // this call.
                    if (!m_blSuDungPhieuMoi)
                    {
                        // A filled programme code takes priority over the 14-page option.
                        // Otherwise blbieucothueNS picks between the plain template and its "_a"
                        // variant.
                        if (ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text != "")
                        {
                            FileName = "DutoanngansachKiemChuyenkhoanCTMT.rpt";
                        }
                        else if (ucDutoanNganSachKiemCK_CT_Moi.chk14page.Checked)
                        {
                            if (blbieucothueNS == true)
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan14.rpt";
                            }
                            else
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan14_a.rpt";
                            }
                        }
                        else
                        {
                            if (blbieucothueNS == true)
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan.rpt";
                            }
                            else
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan_a.rpt";
                            }
                        }
                    }
                    
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                    if (!ucDutoanNganSachKiemLTM_Moi.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.DutoanngansachKiemChuyenkhoan;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    // Ordinary withdrawal uses the standard templates. Otherwise the summed table
                    // is reshaped for foreign currency and the fixed NTE template is used.
                    if (isGiayRutDuToanThuong)
                    {
                        if (ucDutoanNganSachKiemLTM_Moi.chk14page.Checked)
                        {
                            if (blbieucothueNS == true)
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan14.rpt";
                            }
                            else
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan14_a.rpt";
                            }
                        }
                        else
                        {
                            if (blbieucothueNS == true )
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan.rpt";
                            }
                            else
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan_a.rpt";
                            }
                        }
                        f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                        f.loadFile(path + FileName);
                    }
                    else
                    {
                        DataTable dtCongDon = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                        GetDataGiayRutDuToanThuong_NTe(f, dtCongDon);
                        // Must be set before loadFile so the preview treats the data as foreign
                        // currency.
                        f.isGiayRutDuToanNGOAI_TE = true;
                        f.loadFile(path + "DutoanngansachBangNTE.rpt");
                    }

                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat:
                    if (!ucDutoanNganSach.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.DutoanNganSachKiemLinhTienMat;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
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
                    
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.RutvondautuTM:
                    if (!ucGiayRutVonDauTu.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.RutvondautuTM;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.RutvondautuCK:
                    f.m_tyreport = frmPrintPreview.TypeReport.RutvondautuCK;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource =this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.Rutvondautu:
                    if (!ucGiayRutVonDauTu.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.Rutvondautu;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list,"SO_TIEN",m_tbPrintTheoLoaiPhieu.Copy());
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.PhieuKeToan:
                    f.m_tyreport = frmPrintPreview.TypeReport.PhieuKeToan;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = m_tbPrintTheoLoaiPhieu.Copy();
                    // Renames TK_CO to TERMS on the copy only; the source table keeps TK_CO. The
                    // caption is renamed too so both names match.
                    f.m_dataSource.Columns["TK_CO"].ColumnName = "TERMS";
                    f.m_dataSource.Columns["TERMS"].Caption = "TERMS";
                    // This type always uses this file from CT2007, whatever the new-voucher
                    // setting or year.
                    FileName = "PhieuKeToan_NN.rpt";
                    f.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\" + FileName);
                    break;
                case typePhieu.UyNhiemChi:
                    f.m_tyreport = frmPrintPreview.TypeReport.UyNhiemChi;
                    f.m_dataSource = this.GetDataTableToPrint();
                    f.m_ObjectParameter = this.GetDataParamToPrint();
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.RutTienMat:
                    if (!ucRutTienMat.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.RutTienMat;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(null, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    // When neither A4 nor A5 is selected, FileName keeps its earlier value. The
                    // same holds for the deposit slip below.
                    if (UCGiayRutTienMat.rdA4)
                    {
                        FileName = "GiayRutTienMat.rpt";
                    }
                    else if (UCGiayRutTienMat.rdA5)
                    {
                        FileName = "GiayRutTienMatA5.rpt";
                    }
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.NopTienMatVaoTK:
                    if (!ucNopTienMatVaoTK.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.NopTienMatVaoTK;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(null, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    if (UCGiayNopTienMatVaoTK.rdA4)
                    {
                        FileName = "GiayNopTienMatVaoTK.rpt";
                    }
                    else if (UCGiayNopTienMatVaoTK.rdA5)
                    {
                        FileName = "GiayNopTienMatVaoTKA5.rpt";
                    }
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.GiayNopTraKinhPhiBangTienMat:
                    f.m_tyreport = frmPrintPreview.TypeReport.GiayNopTraKinhPhiBangTienMat;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    f.m_tyreport = frmPrintPreview.TypeReport.GiayNopTraKinhPhiBangChuyenKhoan;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    f.m_tyreport = frmPrintPreview.TypeReport.GiayNopTraVDTBangChuyenKhoan;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    f.loadFile(path + FileName);
                    break;
                case typePhieu.GiayNopTraVDTBangTienMat:
                    if (!m_ucNopTraVDT.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.GiayNopTraVDTBangTienMat;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    // Both branches load the same file; the folder already differs through path.
                    if (this.m_blSuDungPhieuMoi)
                    {
                        f.loadFile(path + FileName);
                    }
                    else
                    {
                        f.loadFile(path + FileName);
                    }
                    break;
                case typePhieu.BangkeChungTu:
                    f.m_tyreport = frmPrintPreview.TypeReport.Bangkechungtuthanhtoan;
                    list = new string[] { "MA_NVON", "MA_CHUONG", "MA_LOAIKHOAN", "MA_KMCP" };
                    f.m_dataSource = m_tbPrintTheoLoaiPhieu == null ? null : m_tbPrintTheoLoaiPhieu.Copy();
                    // The supporting-document list replaces the copied table with the result of
                    // GetDaTaSourceForBangke. A null result means there is nothing to print.
                    f.m_dataSource = f.m_dataSource == null ? null : this.GetDaTaSourceForBangke(f.m_dataSource);
                    if (f.m_dataSource == null)
                    {
                        this.Cursor = Cursors.Default;
                        alert.showDialog("Không có dữ liệu !", alertStyle.warning);
                        return;
                    }

                    Bangkechungtuthanhtoan c = new Bangkechungtuthanhtoan();
                    c.MACTMTDA = m_BangkeChungTu.txtMACTMT_BK.Text;
                    c.MANGUONNS = m_BangkeChungTu.txtMANVON_BK.Text;
                    // Static flags, so the show-document and show-invoice choices apply to every
                    // Bangkechungtuthanhtoan built later as well.
                    Bangkechungtuthanhtoan.Display_ctu = m_BangkeChungTu.chkDisplay_ctu.Checked;
                    Bangkechungtuthanhtoan.Display_hdon = m_BangkeChungTu.chkDisplay_hdon.Checked;
                    c.SOTIENCHU = m_BangkeChungTu.txtTongTien.Text.Trim();
                    c.NGAYKY = m_BangkeChungTu.dtNGAYKY.isTextNull  ? (GetdateTimeNull()) : m_BangkeChungTu.dtNGAYKY.Date_DatabaseType;
                    c.NOIKY = m_BangkeChungTu.txtnoiky.Text;
                    f.m_ObjectParameter = c;
                    if (m_BangkeChungTu.chk14page.Checked)
                    {
                        FileName = "Bangkechungtuthanhtoan14.rpt";
                    }
                    else
                    {
                        FileName = "Bangkechungtuthanhtoan.rpt";
                    }

                    f.loadFile(path + FileName);
                    
                    break;
                case typePhieu.CamketchiNSNN:
                    if (!this.ucGiaydenghicamketchiNSNN_Moi.KiemTraDuLieu())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    f.m_tyreport = frmPrintPreview.TypeReport.GiaycamketchiNSNN;
                    f.m_ObjectParameter = GetDataParamToPrint();
                    f.m_dataSource = this.CongDon(list, "SO_TIEN", m_tbPrintTheoLoaiPhieu.Copy());
                    FileName = "GiaycamketchiNSNN.rpt";
                    f.loadFile(path + FileName);
                    break;
            }
            // Voucher data are loaded only when they are missing or empty, then CTKT_CapNhat runs
            // on every print that gets this far.
            if (this.dtCTKT == null || this.dtCTKT.Rows.Count == 0)
            {
                this.dtCTKT = GetCTKT(m_PR_KEY);
            }
            this.CTKT_CapNhat();

            // The cursor is reset before the modal dialog, so it does not stay busy while the
            // preview is open.
            this.Cursor = Cursors.Default;
            if (isShowChungTu)
            {
                f.ShowDialog();
            }
            else
            {
                // chooseExtension false makes the export run without asking for a file format.
                f.crystalReportViewer1.chooseExtension = false;
                f.crystalReportViewer1.btExport_Click(null, null);
            }
        }
        /// <summary>
        /// Reads the voucher lines behind m_tbPrint for the supporting-document list. Returns null
        /// when m_tbPrint is null or empty, or when the query fails after the error is reported.
        /// </summary>
        private DataTable GetDaTaSourceBangke()
        {
            string loaiPhieu = "";
            // "N" selects the DTPN_NO, CTMT_NO and other _NO columns; any other value selects the
            // _CO columns. loaiPhieu is only ever "NO" or "CO", so it goes into column names
            // directly.
            if (m_htbPHIEULAYTHEO_N_C[16].ToString() == "N")
            {
                loaiPhieu = "NO";
            }
            else
            {
                loaiPhieu = "CO";
            }
            if (m_tbPrint != null && m_tbPrint.Rows.Count > 0)
            {
                DataTable dtTemp = m_tbPrint.Copy();
                // Merges rows on column 16 before collecting keys, so each voucher key is listed
                // once per merged row.
                this.TopHopDuLieu(ref dtTemp, new int[] { 16 });
                string condition = "";
                foreach (DataRow dr in dtTemp.Rows)
                {
                    // Rows with a null PR_KEY are skipped. If every key is null, the IN list is
                    // empty and the query is left to fail, which returns null.
                    if (dr["PR_KEY"] != null && dr["PR_KEY"] != DBNull.Value)
                    {
                        // Single quotes are doubled so each key stays a single SQL string literal.
                        // For example O'B becomes 'O''B'.
                        string prKey = dr["PR_KEY"].ToString().Replace("'", "''");
                        // Builds a comma-separated list of quoted keys. For example, keys 10 and
                        // 11 give '10','11'.
                        condition += (condition == "" ? "'" + prKey + "'" : ",'" + prKey + "'");
                    }
                }
                // KMCP falls back from the credit to the debit column. The DM_KMCP join matches
                // either column, so a line can appear once for each matching item.
                string sql = "SELECT \"CTKT\".\"SO_CTU\", \"CTKT_NN\".\"DIEN_GIAI\" ,  \"CTKT_NN\".\"SO_TIEN\" ,"+
                       "\"CTKT_NN\".\"SO_LUONG\" ,\"CTKT_NN\".\"DGIA_HANG\" ,  \"CTKT_NN\".\"LUONG_NTE\","+
                       "   \"CTKT_NN\".\"TK_CO\" ,\"TK_NO\",\"CTKT_NN\".\"DTPN_" + loaiPhieu + "\" AS \"MA_DTPN\" ,"+
                       " (case when \"CTKT_NN\".\"KMCP_CO\" is not null then \"CTKT_NN\".\"KMCP_CO\" else \"CTKT_NN\".\"KMCP_NO\" end) AS \"MA_KMCP\" ,"+
                       "   \"CTKT_NN\".\"CTMT_" + loaiPhieu + "\" AS \"MA_CTMT\" ,  "+
                       " \"CTKT_NN\".\"DTTH_" + loaiPhieu + "\" AS \"MA_DTTH\",  \"CTKT_NN\".\"NVON_" + loaiPhieu + "\" AS \"MA_NVON\","+
                       " \"CTKT_NN\".\"CHUONG_" + loaiPhieu + "\" AS \"MA_CHUONG\" ,  "+
                       "  \"CTKT_NN\".\"LOAIKHOAN_" + loaiPhieu + "\" AS \"MA_LOAIKHOAN\",   "+
                       "\"CTKT_NN\".\"DUAN_" + loaiPhieu + "\" AS \"MA_DUAN\" ,  "+
                       "\"CTKT_NN\".\"HMDA_" + loaiPhieu + "\" AS \"MA_HMDA\" ,    "+
                       "\"CTKT_NN\".\"HMGN_" + loaiPhieu + "\" AS \"MA_HMGN\" , "+
                       "   \"CTKT_NN\".\"HMCT_" + loaiPhieu + "\" AS \"MA_HMCT\" , "+
                       " \"CTKT_NN\".\"CPXD_" + loaiPhieu + "\" AS \"MA_CPXD\" ,"+
                       " \"CTKT_NN\".\"KCHI_" + loaiPhieu + "\" AS \"MA_KCHI\" ,  "+
                       "  \"CTKT_NN\".\"HDKT_" + loaiPhieu + "\" AS \"MA_HDKT\", "+
                       "  \"CTKT_NN\".\"HTCV_" + loaiPhieu + "\"  AS \"MA_HTCV\", \"MA_NVU\" ,  "+
                       "\"CTKT_NN\".\"NTN_" + loaiPhieu + "\" AS \"MA_NTN\","+
                       "  \"TKNB_NO\" ,  \"TKNB_CO\" ,  \"NVTT_KBAC\" ,"+
                       "   \"SO_BKKB\",  "+
                       "\"NGAY_BKKB\", \"CHUA_DUYET\" ,  \"TKNO_TTKB\" ,  \"TKCO_TTKB\" ,  \"CO_TKNB\" ,  "+
                       "\"VAYNO\" ,  \"LAI_XUAT\" ,   "+
                       " \"THOI_HAN\" , \"HAN_TRA\" ,  \"PAYMENT_ID\" ,  \"PAYM_DATE\",  \"PAYM_NUMB\" ,  "+
                       "\"PARENT_KEY\" ,  \"FR_KEY\" ,   "+
                       "\"CTKT_NN\".\"PR_KEY\",\"CTKT\".\"NGAY_CTU\",\"DM_KMCP\".\"PARENT\", \"CTKT_NN\".\"SO_HDON\" ,\"CTKT_NN\".\"NGAY_HDON\"  "+
                       "FROM \"CTKT_NN\" " +
                       "JOIN \"CTKT\" ON \"CTKT_NN\".\"FR_KEY\" = \"CTKT\".\"PR_KEY\"   "+
                       "LEFT JOIN \"DM_KMCP\" ON (\"CTKT_NN\".\"KMCP_CO\" = \"DM_KMCP\".\"MA_KMCP\"  OR \"CTKT_NN\".\"KMCP_NO\" = \"DM_KMCP\".\"MA_KMCP\") "+
                       " LEFT JOIN \"DM_CTMT\" ON \"CTKT_NN\".\"CTMT_CO\" = \"DM_CTMT\".\"MA_CTMT\" WHERE \"CTKT_NN\".\"PR_KEY\" IN (" + condition + ")";
                try
                {                    
                    return this.m_getData.GetDataTableBySql(sql);
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Process(ex);
                }
            }
            return null;

        }
#if REPEAT // built copy: frmPhieuNN.cs (fields)
        public DataTable m_tbPrint { get; set; }

        private IFS2008_CheckBox cbCapNhatChucDanh;

        private IFS2008_CheckBox cbbChenDVTT;
        private IFS2008_TextBox txtDonviTT;

        private IFS2008_CheckBox blSOTIENCHU;
        private IFS2008_CheckBox blNHANNOPTIEN;
        private string FileName;
        public string m_PR_KEY;
        private DataTable m_tbPrintTheoLoaiPhieu;

        private bool isGiayRutDuToanThuong;
#endif


    }
}
