using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using IFS2008_Controls;
using IFS2008_Util;

namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        // The UserControl to hold the form.
        private UCGiaydutoan_Ngansach ucDutoanNganSach;
        // The UserControl to hold the form.
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan ucDutoanNganSachKiemChuyenKhoan;
        private UCPhieuThuChi ucPhieuThu;
        private UCPhieuThuChi ucPhieuChi;
        private ucInBX_GiayRutVonDauTu ucGiayRutVonDauTu;
        private ucInBX_PhieuKeToan ucPhieuKeToan;

        private ucInBX_UyNhiemChi ucUyNhiemChi;
        private UCGiayRutTienMat ucRutTienMat;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemLTM_Moi;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemCK_CT_Moi;
        private UCGiayNopTraKPBangCK ucGiayNopTraKPBangCK;
        private UCGiayNopTraKPBangTM ucGiayNopTraKPBangTM;
        private UCGiayNopTraKinhPhi ucGiayNopTraKPBangTM_Moi;
        private UCGiayNopTraKinhPhi ucGiayNopTraKPBangCK_Moi;
        private UCGiayNopTraVDTBangCK m_ucNopTraVDTBangCK;
        private UCGiayNopTraVDTBangTM m_ucNopTraVDTBangTM;
        private ucInBX_GiayNopTraVonDauTu m_ucNopTraVDT;
        private BangkeChungTu m_BangkeChungTu;

        // Xac dinh loai phieu can nhan
#if REPEAT // built copy: frmPhieu.Types.cs
        public enum typePhieu
        {
            DutoanngansachKiemChuyenkhoan = 101,
            DutoanNganSachKiemLinhTienMat=102,
            PhieuKeToan = 201,
            PhieuThu = 301,
            PhieuChi = 401,
            Rutvondautu = 501,
            UyNhiemChi = 701
        }
#endif
        public typePhieu m_typePhieu;
        public DataTable m_tbPrint;
        public Hashtable htbParam;
        private string FileName = "";
        private string path = Application.StartupPath + @"\Rpt\";
        private DataTable dtCTKT;
        private string maDTPN = "";

        // Bảng tạm chứa danh mục dự toán phân nhóm
        private DataTable dtDM_DTPN;


        private ArrayList arrRadioButton = new ArrayList();

        private int m_MaPhieu;

        public Hashtable htbTIENMATCHUYENKHOAN;

        private Hashtable _hstChucDanh;

        public Hashtable hstChucDanh
        {
            get { return _hstChucDanh; }
            set { _hstChucDanh = value; }
        }
        public bool m_blSuDungPhieuMoi = false;

#if REPEAT // built copy: frmPhieu.Types.cs (class StructMaPhieu)
        /// <summary>
        /// These fields hold one voucher number for each form kind and payment mode. The struct is
        /// recreated on every load, so all of them start at zero.
        /// </summary>
        private struct StructMaPhieu
        {
            public int nSoUyNhiemChi;

            public int m_nSoPhieuDUNS_TM;
			public int m_nSoUNC_06Bieu07a;
			public int m_nSoPhieuDUNS_CK;
			public int m_nSoRutVDT_TM;
			public int m_nSoRutVDT_CK;
			public int m_nSoGiaynop_TM;
			public int m_nSoGiaynop_CK;
			public int m_nSoNopTraVDT_TM;
			public int m_nSoNopTraVDT_CK;
            //Băng kê
			public int m_nSoDUNSCK;
        }
#endif

        private StructMaPhieu m_StructMaPhieu;

        // Bien bat dang su dung CoTyGia
        public bool m_blSuDungPhieuCoTYGIA = false;

        private Thread th;

        private bool bltienmat = false;
        private bool blchuyenkhoan = false;

        public SortedList m_htbPhieu;
        // Gia lap hashtable
        public SortedList m_htbPhieuDU;
        private GetKhobac m_getkhobac;
        public Hashtable m_htbPHIEULAYTHEO_N_C;
        // 1la N Ngay, 2 la C chung

        #region bien global cho rut von dautu tien mat hay chuyen khoan
        private ucInBX_GiayRutVonDauTu_CK m_ucRVDT_CK;
        private ucInBX_GiayRutVonDauTu_TM m_ucRVDT_TM;
        #endregion

        private string TKchiNS = "";
        private ucInBX_UyNhiemChi2008 ucUyNhiemChi2008;
        private DataTable tbKHOBAC;

        private DataTable m_tbPrintTheoLoaiPhieu = new DataTable();

        private string maCHUONGnoptravondautu = "";
        private string maNDKTnoptravondautu = "";
        private string maNKTnoptravondautu = "";

        private IFS2008_TextBox m_txtMAcurrent;

        public Form frmParentDM;

        private DataTable m_tbCTMT;
        private DataTable m_tbTCNKP;

        private System.ComponentModel.IContainer components;
        private IFS2008_Button btnClose;
        private IFS2008_Button btnOK;
        private IFS2008_GroupBox ifS2008_GroupBox4;
        private IFS2008_DateTextBoxUnderLine txtNgay2;
        private IFS2008_DateTextBox DateText;
        private IFS2008_TextBoxUnderLine txtQuyenso;
        private IFS2008_TextBoxUnderLine txtSo;
        private IFS2008_TextBoxUnderLine txtCTGoc;
        private IFS2008_TextBoxUnderLine txtKemTheo;
        private IFS2008_Label lblTongTien;
        private IFS2008_Label ifS2008_Label18;
        private IFS2008_Label lblQuyenso;
        private IFS2008_Label lblCTGoc;
        private IFS2008_Label LblSo;
        private IFS2008_Label lblNgay2;
        private IFS2008_Label lblKemTheo;
        private IFS2008_SplitContainer ifS2008_SplitContainer1;
        private IFS2008_GroupBox ifS2008_GroupBox2;
        protected internal IFS2008_Panel pnTop;
        protected internal IFS2008_RadioButton rdoNopTraVDTBangChuyenKhoan;
        protected internal IFS2008_RadioButton rdoNopTraVDTBangTienMat;
        protected internal IFS2008_RadioButton rdoNopTraKinhPhiBangChuyenKhoan;
        protected internal IFS2008_RadioButton rdoNopTraKinhPhiBangTienMat;
        protected internal IFS2008_RadioButton rdoRutTienMat;
        protected internal IFS2008_RadioButton rdoUynhiemChi;
        protected internal IFS2008_RadioButton rdoPhieuChi;
        protected internal IFS2008_RadioButton rdoPhieuthu;
        private IFS2008_GroupBox grbdiengiai;
        private IFS2008_Panel pnBottom;
        private IFS2008_RadioButton rdoPrint;
        private IFS2008_RadioButton rdoPriview;
        protected internal IFS2008_RadioButton rdoPhieuKeToan;
        protected internal IFS2008_RadioButton rdoVondautuCK;
        protected internal IFS2008_RadioButton rdoVondautuTM;
        protected internal IFS2008_RadioButton rdoDutoanNganSachKiemLinhTienMat;
        protected internal IFS2008_RadioButton rdoDutoanNganSachKiemChuyenkhoan;
        private IFS2008_Panel pnContent;
        private IFS2008_Panel pnleft;
        private IFS2008_Label lbHelp;
        private IFS2008_CheckBox cbGopNoiDungKinhTe;
        protected internal IFS2008_RadioButton rdoBangke;
        private IFS2008_CheckBox ifS2008_CheckBox1;
        private IFS2008_CheckBox cbbCapNhatChucDanh;


        public frmPhieu()
        {
            InitializeComponent();

         
            
            // The order of this list sets the on-screen order of the options and decides which
            // enabled option gets checked first. It must hold every option that EnableRadio should
            // place or hide.
            arrRadioButton.Add(this.rdoPhieuthu);
            arrRadioButton.Add(this.rdoPhieuChi);
            arrRadioButton.Add(this.rdoUynhiemChi);
            arrRadioButton.Add(this.rdoDutoanNganSachKiemChuyenkhoan);
            arrRadioButton.Add(this.rdoDutoanNganSachKiemLinhTienMat);
            arrRadioButton.Add(this.rdoVondautuTM);
            arrRadioButton.Add(this.rdoVondautuCK);
            arrRadioButton.Add(this.rdoRutTienMat);
            arrRadioButton.Add(this.rdoNopTraKinhPhiBangTienMat);
            arrRadioButton.Add(this.rdoNopTraKinhPhiBangChuyenKhoan);
            arrRadioButton.Add(this.rdoNopTraVDTBangChuyenKhoan);
            arrRadioButton.Add(this.rdoNopTraVDTBangTienMat);
            arrRadioButton.Add(this.rdoBangke);
            arrRadioButton.Add(this.rdoPhieuKeToan);
            
            this.ifS2008_SplitContainer1.GotFocus += new EventHandler(ifS2008_SplitContainer1_GotFocus);
        }

        /// <summary>
        /// When the split container takes focus, focus moves to OK, so pressing Enter prints at
        /// once.
        /// </summary>
        void ifS2008_SplitContainer1_GotFocus(object sender, EventArgs e)
        {
            this.btnOK.Focus();
        }

        private void frmPhieu_Load(object sender, EventArgs e)
        {
            // An empty currency means the home currency. TIEN_HT is added only when absent, so a
            // value from the caller is kept. IsLaNgoaiTe is then true for any currency other than
            // the home one, and that flag selects the exchange-rate forms further down.
            if (htbParam["DONVITIENTE"].ToString() == "")
            {
                htbParam["DONVITIENTE"] = Dichso.m_tenvnd;
            }


            if (!htbParam.Contains("TIEN_HT"))
            {
                htbParam.Add("TIEN_HT", Dichso.m_tenvnd);
            }
            if (htbParam["DONVITIENTE"].ToString() != Dichso.m_tenvnd)
            {
                htbParam["IsLaNgoaiTe"] = true;
            }
            else
            {
                htbParam["IsLaNgoaiTe"] = false;
            }
            #region Lam giam tgian load Preview
            // The static flag is cleared before the thread starts, so the hidden warm-up preview
            // runs at most once per process, not once per dialog.
            frmPrintPreview.m_blShowDemo = false;
            if (frmPrintPreview.m_blShowDemo)
            {
                frmPrintPreview.m_blShowDemo = false;
                th = new Thread(NEWTASK);
                th.Start();
            }
            #endregion
            this.lbHelp.Text = "";
            bool blIsRadioEnabled = false;
            // If the caller left every option disabled, there is nothing to print. OK and the
            // description group are disabled, and all loading below is skipped, including the
            // restacking in EnableRadio.
            foreach (RadioButton rdo in arrRadioButton)
            {
                if (rdo.Enabled)
                {
                    blIsRadioEnabled = true;
                    break;
                }
            }
            if (!blIsRadioEnabled)
            {
                btnOK.Enabled = false;
                grbdiengiai.Enabled = false;
                return;
            }


            m_StructMaPhieu = new StructMaPhieu();
            try
            {
                // A flag that cannot be parsed falls back to false for the exchange-rate forms but
                // to true for the new forms, and each failure raises its own warning.
                m_blSuDungPhieuCoTYGIA = Convert.ToBoolean(htbParam["IsLaNgoaiTe"].ToString());
            }
            catch
            {
                m_blSuDungPhieuCoTYGIA = false;
                alert.showDialog("Lỗi biến hệ thống: Giá trị biến SUDUNG_MAUCT_CONTE có kiểu TRUE hoặc FALSE !", alertStyle.Warning);
            }
            try
            {
                m_blSuDungPhieuMoi = Convert.ToBoolean(frmParent.m_htBienht["SUDUNG_MAUCT_MOI"].ToString());
            }
            catch
            {
                m_blSuDungPhieuMoi = true;
                alert.showDialog("Lỗi biến hệ thống: Giá trị biến SUDUNG_MAUCT_MOI có kiểu TRUE hoặc FALSE !", alertStyle.Warning);
            }
           
            //--Lay cac tham su----
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());

            // kiem tra thu muc
            if (!Directory.Exists(Application.StartupPath + @"\Rpt"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\Rpt\CT2007");
                Directory.CreateDirectory(Application.StartupPath + @"\Rpt\CT2008");
            }

            // Unit details, estimate groups, target programmes, funding sources and projects are
            // loaded before EnableRadio runs and before any form is printed.
            GetDonVi(frmParent.m_strMaDV, ref htbParam);
            GetDTPN();
            GetCTMT();
            GetTCNKP();

            GETDUAN();

            // Kiểm tra trạng thái Radio cần show mặc định
            switch (this.m_typePhieu)
            {
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    this.rdoDutoanNganSachKiemChuyenkhoan.Checked = true;
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat:
                    this.rdoDutoanNganSachKiemLinhTienMat.Checked = true;
                    break;
                case typePhieu.PhieuKeToan:
                    this.rdoPhieuKeToan.Checked = true;
                    break;
                case typePhieu.PhieuThu:
                    this.rdoPhieuthu.Checked = true;
                    break;
                case typePhieu.PhieuChi:
                    this.rdoPhieuChi.Checked = true;
                    break;
                case typePhieu.Rutvondautu:
                    this.rdoVondautuTM.Checked = true;
                    break;
                case typePhieu.UyNhiemChi:
                    this.rdoUynhiemChi.Checked = true;
                    break;
            }

            try
            {
                EnableRadio();
            }
            catch (Exception ex)
            { }


            m_getkhobac = new GetKhobac();
        }

        public static void GetDonViMaSo(ref string msdvsdns, ref string tendonvi)
        {
            string ConfigFilePosition = frmParent.m_strXMLPath;

            string strMaSoDV = "";
            try
            {
                // msdvsdns is reset to empty before the lookup. It keeps the looked-up number only
                // when that number is non-empty. If the lookup throws, the caller's value is kept.
                string tem = IFS2008_Util.UnitReaderInstance.GetUnitIdNumber(ConfigFilePosition);
                msdvsdns = strMaSoDV;
                if (tem != "")
                {
                    msdvsdns = tem;
                }
            }
            catch (Exception ex)
            {
            }
            // An empty unit number, or the all-zero one, turns the report viewer flag off and
            // replaces the unit name. Any other number turns the flag on. The flag is static, so
            // it affects every viewer in the process.
            if (msdvsdns == "" || msdvsdns == "0000000")
            {
                IFS2008_Controls.IFS2008_CrystalReportViewer.m_blIsActive = false;
                tendonvi = "Công ty Phần mềm Mẫu - ĐT: 0123.456789 Fax: 0123.456780";
            }
            else
            {
                IFS2008_Controls.IFS2008_CrystalReportViewer.m_blIsActive = true;
                if (msdvsdns == "")
                {
                    msdvsdns = "";
                }
            }
        }

        private void EnableRadio()
        {
            // With the new forms, each cash/transfer pair is reduced to one option: the transfer
            // option is disabled and the cash option is relabelled for both. This has to run
            // before the restacking loop below, because that loop hides whatever is disabled at
            // that point. When only the transfer option was enabled, the cash option is enabled in
            // its place.
            if (m_blSuDungPhieuMoi)
            {

                // blchuyenkhoan and bltienmat record which of the two budget-estimate modes were
                // available before the pair was merged, because the surviving option no longer
                // shows that.
                if (rdoDutoanNganSachKiemChuyenkhoan.Enabled && rdoDutoanNganSachKiemLinhTienMat.Enabled)
                {

                    this.blchuyenkhoan = true;
                    this.bltienmat = true;
                    rdoDutoanNganSachKiemChuyenkhoan.Enabled = false;
                    rdoDutoanNganSachKiemLinhTienMat.Text = "Giấy rút dự toán NS";
                }
                else if (rdoDutoanNganSachKiemChuyenkhoan.Enabled)
                {
                    this.blchuyenkhoan = true;
                    rdoDutoanNganSachKiemChuyenkhoan.Enabled = false;
                    rdoDutoanNganSachKiemLinhTienMat.Enabled = true;
                    rdoDutoanNganSachKiemLinhTienMat.Text = "Giấy rút dự toán NS";
                }
                else if (rdoDutoanNganSachKiemLinhTienMat.Enabled)
                {
                    this.bltienmat = true;
                    this.rdoDutoanNganSachKiemLinhTienMat.Text = "Giấy rút dự toán NS";
                }

                if (rdoNopTraKinhPhiBangChuyenKhoan.Enabled && rdoNopTraKinhPhiBangTienMat.Enabled)
                {
                    rdoNopTraKinhPhiBangChuyenKhoan.Enabled = false;
                    this.rdoNopTraKinhPhiBangTienMat.Text = "Giấy nộp trả kinh phí";
                }
                else if (rdoNopTraKinhPhiBangChuyenKhoan.Enabled)
                {
                    rdoNopTraKinhPhiBangChuyenKhoan.Enabled = false;
                    rdoNopTraKinhPhiBangTienMat.Enabled = true;
                    rdoNopTraKinhPhiBangTienMat.Text = "Giấy nộp trả kinh phí";
                }
                else if (rdoNopTraKinhPhiBangTienMat.Enabled)
                {
                    rdoNopTraKinhPhiBangTienMat.Text = "Giấy nộp trả kinh phí";
                }

                if (rdoVondautuTM.Enabled && rdoVondautuCK.Enabled)
                {
                    rdoVondautuCK.Enabled = false;                   
                    this.rdoVondautuTM.Text = "Giấy rút vốn đầu tư";
                }
                else if (rdoVondautuCK.Enabled)
                {
                    rdoVondautuCK.Enabled = false;
                    rdoVondautuTM.Enabled = true;
                    rdoVondautuTM.Text = "Giấy rút vốn đầu tư";
                }
                else
                {
                    this.rdoVondautuTM.Text = "Giấy rút vốn đầu tư";
                }

                if (rdoNopTraVDTBangChuyenKhoan.Enabled && rdoNopTraVDTBangTienMat.Enabled)
                {
                    rdoNopTraVDTBangChuyenKhoan.Enabled = false;                    
                    this.rdoNopTraVDTBangTienMat.Text = "Giấy nộp trả vốn đầu tư";
                }
                else if (rdoNopTraVDTBangChuyenKhoan.Enabled)
                {
                    rdoNopTraVDTBangChuyenKhoan.Enabled = false;
                    rdoNopTraVDTBangTienMat.Enabled = true;
                    rdoNopTraVDTBangTienMat.Text = "Giấy nộp trả vốn đầu tư";
                }
                else if (rdoNopTraVDTBangTienMat.Enabled)
                {
                    this.rdoNopTraVDTBangTienMat.Text = "Giấy nộp trả vốn đầu tư";
                }
            }
            // Tab order starts at 4, which leaves the lower indexes for controls placed before the
            // option list. Each visible option then takes the next index in list order.
            int i = 4;
            bool blcheckRDO = false;
            int xLocaiton = this.rdoVondautuTM.Location.X;
            int nYloaction = 20;
            // The options are restacked from Y = 20 in steps of 20, in the order they were added
            // to arrRadioButton. If three options are enabled, they land at 20, 40 and 60 with tab
            // indexes 4, 5 and 6. Disabled options are hidden, so no gaps are left. The first
            // enabled option is checked, which overrides the default chosen in the load switch
            // whenever an earlier option in the list is enabled.
            foreach (object obj in arrRadioButton)
            {
                RadioButton rdb = (obj as RadioButton);
                if (rdb.Enabled == true)
                {
                    if (blcheckRDO == false)
                    {
                        rdb.Checked = true;
                        blcheckRDO = true;
                    }
                    rdb.Location = new Point(rdb.Location.X, nYloaction);
                    rdb.TabIndex = i;
                    i += 1;
                    nYloaction += 20;
                }
                else
                {
                    rdb.Visible = false;
                }
            }
        }
        private string GetTONGTIEN(string columname)
        {
            decimal dcTongtien;
            dcTongtien = 0;
            
            if (m_tbPrintTheoLoaiPhieu == null)
            {
                return "";
            }
            // The rows are first merged by CongDon on a copy, and the result replaces the field.
            // Later callers therefore see the merged table, not the original rows.
            m_tbPrintTheoLoaiPhieu = CongDon(null, columname, m_tbPrintTheoLoaiPhieu.Copy());

            foreach (DataRow RowCur in m_tbPrintTheoLoaiPhieu.Rows)
            {
                // Null, empty and unparsable amounts are skipped, so they add nothing to the total
                // and raise no error.
                if (RowCur[columname] != System.DBNull.Value && RowCur[columname].ToString() != "")
                {
                    try
                    {
                        string tmp = RowCur[columname].ToString();
                        decimal dcTien;
                        dcTien = 0;
                        dcTien = decimal.Parse(tmp);
                        dcTongtien = dcTongtien + dcTien;
                    }
                    catch
                    {

                    }
                }
            }
            string strSum = "";
            string tien = Dichso.dichso(ref strSum, dcTongtien.ToString());
            // The amount in words is produced with the home currency name. For the
            // foreign-currency column, that name is swapped for the chosen currency.
            if (htbParam["DONVITIENTE"].ToString() != Dichso.m_tenvnd && columname == "NGOAI_TE")
            {
                tien = tien.Replace(Dichso.m_tenvnd, htbParam["DONVITIENTE"].ToString());
            }

            return tien;
        }

        #region Mo form lan dau len ko bi cham
        /// <summary>
        /// The preview window is created at zero opacity and kept out of the taskbar, so loading it
        /// stays out of the user's sight and speeds up the first real preview.
        /// </summary>
        private void NEWTASK()
        {
            frmPrintPreview f = new frmPrintPreview();
            f.Opacity = 0;
            f.ShowInTaskbar = false;
            f.Show();
        }
        #endregion
        private bool Ishow()
        {
            if (rdoPrint.Checked)
            {
                return true;
            }
            return false;
        }
        private void GetParme()
        {
            m_tbPrint = GetDataTableToPrint();
        }
        private DataTable ma_tbDUAN = new DataTable();
        Hashtable m_stListDUAN = new Hashtable();
        string _strMADUAN = "";
        #region // nhập quyết toán cho dự án
        private void GETDUAN()
        {
            try
            {
                // Rows with SPLITS equal to '1' are left out. Rows where SPLITS is null are kept,
                // because the <> test alone would drop them.
                string sql = "SELECT * FROM \"DM_DUAN\" WHERE \"SPLITS\" <>'1'OR \"SPLITS\" isnull ORDER BY \"MA_DUAN\"";
                ma_tbDUAN = m_getData.GetDataTableBySql(sql);
                if (ma_tbDUAN != null)
                {
                    m_stListDUAN.Clear();
                    foreach (DataRow dr in ma_tbDUAN.Rows)
                    {
                        // Keys are upper-cased project codes, and Hashtable.Add throws on a
                        // duplicate key. Two codes that differ only in case would end the loop,
                        // and the empty catch leaves the list partly filled.
                        m_stListDUAN.Add(dr["MA_DUAN"].ToString().ToUpper(), (dr["MA_DUAN"] == DBNull.Value ? "" : dr["MA_DUAN"].ToString()));
                    }
                }
            }
            catch { }
        }
        string _strMADTPN_K = "";
        #endregion/// quyết toán cho dự toán phân nhóm

        DataTable m_tbDTPN = new DataTable();
        SortedList m_stListDTPN = new SortedList();
        SortedList m_stlKhoBac = new SortedList();

        SortedList m_stListCTMT = new SortedList();
        SortedList m_stListTCNKP = new SortedList();
    }
}
