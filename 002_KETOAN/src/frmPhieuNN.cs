/*
 * Lets the user pick which accounting voucher or treasury form to print for one record, and
 * prepares the data behind it. The constructor puts the form radio buttons into arrRadioButton in
 * a fixed order. On Load the form reads system variables and sets the currency flags in htbParam,
 * then fills the project, KMCP and chapter lookup tables and checks a radio button based on
 * m_typePhieu. EnableRadio then merges each cash/transfer pair of options into one button, hides
 * the disabled buttons and stacks the enabled ones. htbParam must be assigned, with a
 * "DONVITIENTE" entry, before Load runs; the print data flows in through m_tbPrint and out as
 * amount-in-words text through GetTONGTIEN.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WELTADOR.Data;
using System.Collections;
using IFS2008_Controls;
using System.IO;
using Npgsql;
using NpgsqlTypes;
using System.Threading;
using System.Linq;

namespace KETOAN
{
    public partial class frmPhieuNN : KETOAN.frmCNCT_KT_Parent
    {
        public static bool blbieucothueUNC = false;
        public static bool blbieucothueNS = false;
        /// <summary>
        /// Load reads this to check the matching radio button. EnableRadio, which runs after that,
        /// also sets Checked on the first enabled button in arrRadioButton order.
        /// </summary>
        public typePhieu m_typePhieu = new typePhieu();
        private string FileName = "";

        /// <summary>
        /// Resolves to the Rpt subfolder of the startup folder with a trailing backslash, so a file
        /// name can be appended directly.
        /// </summary>
        private string path = Application.StartupPath + "\\Rpt\\";
        private DataTable _dtPrint;
        private Hashtable _hstChucDanh;
        /// <summary>
        /// The order of this list sets the top-to-bottom layout and tab order in EnableRadio, and
        /// decides which enabled button gets checked by default.
        /// </summary>
        System.Collections.ArrayList arrRadioButton = new System.Collections.ArrayList();

        private UCGiaydutoan_Ngansach ucDutoanNganSach;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan ucDutoanNganSachKiemChuyenKhoan;
        private UCPhieuThuChi ucPhieuThu;
        private UCPhieuThuChi ucPhieuChi;
        private UCBienLaiThuTien ucBienLaiThu;
        private UCBienLaiThuTien ucBienLaiThuPhiLePhi;
        private ucInBX_GiayRutVonDauTu ucGiayRutVonDauTu;
        private ucInBX_PhieuKeToan ucPhieuKeToan;
        private ucInBX_UyNhiemChi ucUyNhiemChi;
        private UCGiayRutTienMat ucRutTienMat;
        private UCGiayNopTienMatVaoTK ucNopTienMatVaoTK;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemLTM_Moi;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemCK_CT_Moi;
        private UCGiaydenghicamketchiNSNN_Moi ucGiaydenghicamketchiNSNN_Moi;
        private UCGiayNopTraKPBangCK ucGiayNopTraKPBangCK;
        private UCGiayNopTraKPBangTM ucGiayNopTraKPBangTM;
        private UCGiayNopTraKinhPhi ucGiayNopTraKPBangTM_Moi;
        private UCGiayNopTraKinhPhi ucGiayNopTraKPBangCK_Moi;
        private UCGiayNopTraVDTBangCK m_ucNopTraVDTBangCK;
        private UCGiayNopTraVDTBangTM m_ucNopTraVDTBangTM;
        private ucInBX_GiayNopTraVonDauTu m_ucNopTraVDT;
        private BangkeChungTu m_BangkeChungTu;
        private ucInBX_GiayRutVonDauTu_CK m_ucRVDT_CK;
        private ucInBX_GiayRutVonDauTu_TM m_ucRVDT_TM;
        private ucInBX_UyNhiemChi2008 ucUyNhiemChi2008;


        private DataTable dtCTKT;
        private DataTable dtDM_DTPN;
        /// <summary>
        /// Holds eight flags, one for each cash (TIENMAT_) and transfer (CHUYENKHOAN_) variant of
        /// four document kinds, and all of them start as false.
        /// </summary>
        public Hashtable htbTIENMATCHUYENKHOAN = new Hashtable { { "TIENMAT_NOPTRAKINHPHI", false }, { "TIENMAT_RUTVONDAUTU", false },
            { "TIENMAT_RUTNGANSACH", false }, { "TIENMAT_NOPTRAVONDAUTU", false }, { "CHUYENKHOAN_NOPTRAKINHPHI", false },
            { "CHUYENKHOAN_RUTVONDAUTU", false }, { "CHUYENKHOAN_RUTNGANSACH", false }, { "CHUYENKHOAN_NOPTRAVONDAUTU", false } };
        /// <summary>
        /// EnableRadio sets this flag and blchuyenkhoan to record which budget-withdrawal variants
        /// were enabled before the transfer button was disabled and the two were merged into the
        /// cash button.
        /// </summary>
        private bool bltienmat;
        private bool blchuyenkhoan;
        public SortedList m_htbPhieu;
        public SortedList m_htbPhieuDU;
        private GetKhobac m_getkhobac;
        public Hashtable m_htbPHIEULAYTHEO_N_C;
        public int DINGDANG_VND;
        public int DINGDANG_NTE;
        private DataTable tbKHOBAC;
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
        private IFS2008_CheckBox cbCapNhatChucDanh;
        private IFS2008_CheckBox cbbChenDVTT;
        private IFS2008_TextBox txtDonviTT;
        private IFS2008_CheckBox blSOTIENCHU;
        private IFS2008_CheckBox blNHANNOPTIEN;
        protected internal IFS2008_RadioButton rdoNopTienMatVaoTK;
        protected internal IFS2008_RadioButton rdoDenghicamketchiNSNN;
        protected internal IFS2008_RadioButton rdoBienlaithutienphilephi;
        protected internal IFS2008_RadioButton rdoBienlaithutien;
        private System.Windows.Forms.Button btn_KetXuatKB;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public Hashtable hstChucDanh
        {
            get
            {
                return _hstChucDanh;
            }
            set
            {
                _hstChucDanh = value;
            }
        }
        /// <summary>
        /// The setter stores a copy, so the caller's table is left unchanged, and turns the money
        /// columns SO_TIEN, NGOAI_TE and LUONG_NTE from text into numbers. A null value throws at
        /// Copy.
        /// </summary>
        public DataTable m_tbPrint
        {
            get
            {
                return _dtPrint;
            }
            set
            {
                DataTable dt = (DataTable)value.Copy();
                ConverColumnStringToNumber(ref dt, new string[] { "SO_TIEN", "NGOAI_TE", "LUONG_NTE" });
                _dtPrint = dt;
            }
        }
        private GetDataIFS getDataIFS;

        /// <summary>
        /// The Add calls run after InitializeComponent because the radio controls only exist once
        /// it has run.
        /// </summary>
        public frmPhieuNN()
        {

            InitializeComponent();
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
            arrRadioButton.Add(this.rdoNopTienMatVaoTK);
            arrRadioButton.Add(this.rdoDenghicamketchiNSNN);
            arrRadioButton.Add(this.rdoBienlaithutien);
            arrRadioButton.Add(this.rdoBienlaithutienphilephi);
            // When the split container gets focus, focus moves straight to the OK button.
            this.ifS2008_SplitContainer1.GotFocus += new System.EventHandler(ifS2008_SplitContainer1_GotFocus);
            // The txtDonviTT box is only shown while cbbChenDVTT is checked.
            cbbChenDVTT.CheckedChanged += new System.EventHandler(cbbChenDVTT_CheckedChanged);

        }
        private void cbbChenDVTT_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.cbbChenDVTT.Checked)
            {
                this.txtDonviTT.Visible = true;
            }
            else
            {
                this.txtDonviTT.Visible = false;
            }
        }

        private string TKchiNS = "";
        private void ifS2008_SplitContainer1_GotFocus(object sender, System.EventArgs e)
        {
            this.btnOK.Focus();
        }
        /// <summary>
        /// Load passes this key to GetCTKT. It stays "0" unless a caller sets it before the form
        /// loads.
        /// </summary>
        public string m_PR_KEY = "0";
        /// <summary>
        /// GetTONGTIEN totals this table, and replaces it on each call with the CongDon result.
        /// </summary>
        DataTable m_tbPrintTheoLoaiPhieu = new DataTable();
        string maCHUONGnoptravondautu = "";
        string maNDKTnoptravondautu = "";
        string maNKTnoptravondautu = "";
        Hashtable m_stListDUAN = new Hashtable();
        Hashtable m_stListKMCP = new Hashtable();
        Hashtable m_stListCHUONG = new Hashtable();

        string _strMADTPN_K = "";
        string _strMADUAN = "";
        public Hashtable _htbThongTinDTPNChungBen_CTKTNN = new Hashtable();
        int iCurrentMA_PHIEU = 1;

        string TK_THUE_DAURA = "";
        string TK_THUE_DAUVAO = "";
        private bool isGiayRutDuToanThuong = true;
        private DataTable m_tbDTPN = new DataTable();
        private SortedList m_stListDTPN = new SortedList();
        private SortedList m_stlKhoBac = new SortedList();
        /// <summary>
        /// Load reads the settings first. It stops early when no form option is enabled. Otherwise
        /// it loads the lookups, picks the default option and finally creates m_getkhobac.
        /// </summary>
        private void frmPhieu_Load(object sender, EventArgs e)
        {
            getDataIFS = new GetDataIFS();
            string sohetcoctgs = getDataIFS.GetGIA_TRI_BIEN_HT("DEFA_HINHTHUC_SOKT").ToString();


            TK_THUE_DAURA = getDataIFS.GetGIA_TRI_BIEN_HT("DEFA_TKTHUE_GTGT_RA").ToString();
            TK_THUE_DAUVAO = getDataIFS.GetGIA_TRI_BIEN_HT("DEFA_TKTHUE_GTGT_VAO").ToString();


            // The result goes into a static flag on frmPrintPreview, so every preview in the
            // process sees it, not just this form.
            if (sohetcoctgs == "Chứng từ ghi sổ")
            {
                frmPrintPreview.isSUDUNG_THUCHICO_CTGS = true;
            }
            else
            {
                frmPrintPreview.isSUDUNG_THUCHICO_CTGS = false;
            }


            // An empty currency name falls back to Dichso.m_tenvnd. If the "DONVITIENTE" key is
            // missing, the indexer returns null and ToString throws.
            if (htbParam["DONVITIENTE"].ToString() == "")
            {
                htbParam["DONVITIENTE"] = Dichso.m_tenvnd;
            }
            // TIEN_HT is only added when it is missing, so a value supplied by the caller is kept.
            if (!htbParam.Contains("TIEN_HT"))
            {
                htbParam.Add("TIEN_HT", Dichso.m_tenvnd);
            }
            if (htbParam["DONVITIENTE"].ToString() != IFS2008_Controls.Dichso.m_tenvnd)
            {
                htbParam["IsLaNgoaiTe"] = true;
            }
            else
            {
                htbParam["IsLaNgoaiTe"] = false;
            }
            frmPrintPreview.m_blShowDemo = false;
            if (frmPrintPreview.m_blShowDemo == true)
            {
                frmPrintPreview.m_blShowDemo = false;
                th = new Thread(new ThreadStart(NEWTASK));
                th.Start();
            }
            this.lbHelp.Text = "";
            bool blEnables = false;
            foreach (RadioButton r in arrRadioButton)
            {
                if (r.Enabled)
                {
                    blEnables = true;
                    break;
                }

            }
            // With no enabled option the form disables OK and grbdiengiai and returns. In that
            // case m_StructMaPhieu, the lookup lists and m_getkhobac are never set.
            if (!blEnables)
            {
                btnOK.Enabled = false;
                grbdiengiai.Enabled = false;
                return;
            }
            m_StructMaPhieu = new StructMaPhieu();

            try
            {
                m_blSuDungPhieuCoTYGIA = Convert.ToBoolean(htbParam["IsLaNgoaiTe"].ToString());
            }
            catch
            {
                m_blSuDungPhieuCoTYGIA = false;
                alert.showDialog("Lỗi biến hệ thống: Giá trị biến SUDUNG_MAUCT_CONTE có kiểu TRUE hoặc FALSE !", alertStyle.Accept);

            }
            // Setting this to true makes EnableRadio merge each cash/transfer pair into one
            // button.
            m_blSuDungPhieuMoi = true;

            dtCTKT = GetCTKT(m_PR_KEY);

            // The CT2007 and CT2008 subfolders are created only when Rpt itself is missing.
            // CreateDirectory also creates Rpt as their parent. If Rpt exists without them,
            // nothing is created.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\Rpt"))
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Rpt\\CT2007");
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Rpt\\CT2008");
            }
            GetDonVi(IFS2008_Controls.frmParent.m_strMaDV, ref htbParam);

            GetDTPN();
            GetCTMT();
            GetTCNKP();
            GETDUAN();
            GETKMCP();
            GETCHUONG();
            // The DVTT controls start hidden. The switch below shows the checkbox for the two
            // budget-withdrawal kinds, and EnableRadio then sets it again.
            this.cbbChenDVTT.Visible = false;
            this.txtDonviTT.Visible = false;
            switch (m_typePhieu)
            {
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    rdoDutoanNganSachKiemChuyenkhoan.Checked = true;
                    this.cbbChenDVTT.Visible = true;
                    break;
                case typePhieu.CamketchiNSNN:
                    rdoDenghicamketchiNSNN.Checked = true;
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat:
                    rdoDutoanNganSachKiemLinhTienMat.Checked = true;
                    this.cbbChenDVTT.Visible = true;
                    break;
                case typePhieu.PhieuKeToan:
                    rdoPhieuKeToan.Checked = true;
                    break;
                case typePhieu.PhieuThu:
                    rdoPhieuthu.Checked = true;
                    break;
                case typePhieu.PhieuChi:
                    rdoPhieuChi.Checked = true;
                    break;
                case typePhieu.Rutvondautu:
                    rdoVondautuTM.Checked = true;
                    break;
                case typePhieu.UyNhiemChi:
                    rdoUynhiemChi.Checked = true;
                    break;
                // These two kinds have no radio button to check here.
                case typePhieu.RutvondautuCK:
                    break;
                case typePhieu.RutvondautuTM:
                    break;
                default:
                    break;
            }
            // Exceptions from EnableRadio are logged, not thrown, so m_getkhobac below is still
            // created.
            try
            {
                EnableRadio();
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            m_getkhobac = new GetKhobac();
        }

        /// <summary>
        /// Passes both ref values straight to frmPhieu.GetDonViMaSo, which fills them.
        /// </summary>
        public static void GetDonViMaSo(ref string msdvsdns, ref string tendonvi)
        {
            frmPhieu.GetDonViMaSo(ref msdvsdns, ref tendonvi);
        }
        /// <summary>
        /// With m_blSuDungPhieuMoi set, each of the four cash/transfer pairs ends up as one button:
        /// the transfer button is disabled and the cash button is relabeled with a generic title.
        /// The layout loop then hides every disabled button and stacks the enabled ones, starting
        /// at y = 20 in 20-pixel steps with TabIndex counting up from 4. For example, three enabled
        /// buttons land at y 20, 40 and 60 with tab indexes 4, 5 and 6, and the first of them is
        /// checked.
        /// </summary>
        void EnableRadio()
        {

            if (m_blSuDungPhieuMoi)
            {
                // EnableRadio hides the DVTT controls first and shows the checkbox again only when
                // a budget-withdrawal button is still enabled. This overrides what the switch in
                // Load set.
                this.cbbChenDVTT.Visible = false;
                this.txtDonviTT.Visible = false;

                if (rdoDutoanNganSachKiemChuyenkhoan.Enabled && rdoDutoanNganSachKiemLinhTienMat.Enabled)
                {
                    blchuyenkhoan = true;
                    bltienmat = true;
                    rdoDutoanNganSachKiemChuyenkhoan.Enabled = false;
                    rdoDutoanNganSachKiemLinhTienMat.Text = "Giấy rút dự toán NS";
                    this.cbbChenDVTT.Visible = true;
                }
                else if (rdoDutoanNganSachKiemChuyenkhoan.Enabled)
                {
                    blchuyenkhoan = true;
                    rdoDutoanNganSachKiemChuyenkhoan.Enabled = false;
                    rdoDutoanNganSachKiemLinhTienMat.Enabled = true;
                    rdoDutoanNganSachKiemLinhTienMat.Text = "Giấy rút dự toán NS";
                    this.cbbChenDVTT.Visible = true;
                }
                else if (rdoDutoanNganSachKiemLinhTienMat.Enabled)
                {
                    bltienmat = true;
                    rdoDutoanNganSachKiemLinhTienMat.Text = "Giấy rút dự toán NS";
                    this.cbbChenDVTT.Visible = true;
                }
                if (this.rdoNopTraKinhPhiBangChuyenKhoan.Enabled && this.rdoNopTraKinhPhiBangTienMat.Enabled)
                {
                    this.rdoNopTraKinhPhiBangChuyenKhoan.Enabled = false;

                    this.rdoNopTraKinhPhiBangTienMat.Text = "Giấy nộp trả kinh phí";
                }
                else
                if (this.rdoNopTraKinhPhiBangChuyenKhoan.Enabled)
                {
                    rdoNopTraKinhPhiBangChuyenKhoan.Enabled = false;
                    rdoNopTraKinhPhiBangTienMat.Enabled = true;
                    rdoNopTraKinhPhiBangTienMat.Text = "Giấy nộp trả kinh phí";
                }
                else
                    if (rdoNopTraKinhPhiBangTienMat.Enabled)
                    {
                        rdoNopTraKinhPhiBangTienMat.Text = "Giấy nộp trả kinh phí";
                    }
                if (this.rdoVondautuTM.Enabled && this.rdoVondautuCK.Enabled)
                {
                    this.rdoVondautuCK.Enabled = false;

                    this.rdoVondautuTM.Text = "Giấy rút vốn đầu tư";
                }
                else
                if (this.rdoVondautuCK.Enabled)
                {
                    rdoVondautuCK.Enabled = false;
                    rdoVondautuTM.Enabled = true;
                    rdoVondautuTM.Text = "Giấy rút vốn đầu tư";
                }
                else
                {
                    rdoVondautuTM.Text = "Giấy rút vốn đầu tư";
                }
                if (this.rdoNopTraVDTBangChuyenKhoan.Enabled && this.rdoNopTraVDTBangTienMat.Enabled)
                {
                    this.rdoNopTraVDTBangChuyenKhoan.Enabled = false;

                    this.rdoNopTraVDTBangTienMat.Text = "Giấy nộp trả vốn đầu tư";
                }
                else
                if (this.rdoNopTraVDTBangChuyenKhoan.Enabled)
                {
                    rdoNopTraVDTBangChuyenKhoan.Enabled = false;
                    rdoNopTraVDTBangTienMat.Enabled = true;
                    rdoNopTraVDTBangTienMat.Text = "Giấy nộp trả vốn đầu tư";
                }
                else
                    if (rdoNopTraVDTBangTienMat.Enabled)
                {
                    rdoNopTraVDTBangTienMat.Text = "Giấy nộp trả vốn đầu tư";
                }

            }

            int tabIndex = 4;

            bool blchange = false;
            int tempY = 20;
            foreach (object objRadio in arrRadioButton)
            {
                RadioButton rad = objRadio as RadioButton;
                // Disabled buttons are hidden instead of left greyed out, so the enabled ones
                // close up with no gaps.
                if (rad.Enabled)
                {
                    if (!blchange)
                    {
                        rad.Checked = true;
                        blchange = true;
                    }
                    rad.Location = new System.Drawing.Point(rad.Location.X, tempY);
                    rad.TabIndex = tabIndex;
                    tabIndex++;
                    tempY = tempY + 20;
                }
                else
                {
                    rad.Visible = false;
                }
            }
        }

        private int m_MaPhieu;

        /// <summary>
        /// Totals a column of m_tbPrintTheoLoaiPhieu and returns it as words in the form's
        /// currency, or "" when the table is null. DBNull, empty and unparseable cells are skipped
        /// without error, so the total covers only values that parse.
        /// </summary>
        string GetTONGTIEN(string columname)
        {
            decimal decTongTien = 0;
            if (m_tbPrintTheoLoaiPhieu == null) return "";

            // The table is first passed through CongDon as a copy, and the field is replaced with
            // the result, so repeated calls work on the table returned by the previous CongDon.
            m_tbPrintTheoLoaiPhieu = CongDon(null, columname, m_tbPrintTheoLoaiPhieu.Copy());
            foreach (DataRow r in m_tbPrintTheoLoaiPhieu.Rows)
            {
                if ((r[columname] != DBNull.Value) && (r[columname].ToString() != ""))
                {
                    string strtmp = string.Empty;
                    try
                    {
                        strtmp = r[columname].ToString();
                        decimal decToData = 0;
                        decToData = Decimal.Parse(strtmp);
                        decTongTien += decToData;
                    }
                    catch
                    {
                    }
                }
            }

            string strTemp = "";
            // decimal.Round with no digit count rounds SO_TIEN to a whole number using banker's
            // rounding, so 2.5 becomes 2 and 3.5 becomes 4. Other columns keep their decimals.
            if (columname == "SO_TIEN")
            {
                decTongTien = decimal.Round(decTongTien, MidpointRounding.ToEven);
            }
            string strResult = Dichso.dichso(ref strTemp, decTongTien.ToString());
            // For the NGOAI_TE column, when the form's currency is not the default one, the
            // default currency name in the words is replaced with htbParam's currency name.
            if (this.htbParam["DONVITIENTE"].ToString() != Dichso.m_tenvnd && columname == "NGOAI_TE")
            {
                strResult = strResult.Replace(Dichso.m_tenvnd, htbParam["DONVITIENTE"].ToString());
            }
            return strResult;
        }
        Thread th;
        /// <summary>
        /// Runs on the worker thread started in Load. It opens a fully transparent preview form
        /// that does not appear in the taskbar.
        /// </summary>
        private void NEWTASK()
        {
            frmPrintPreview f = new frmPrintPreview();
            f.Opacity = 0;
            f.ShowInTaskbar = false;
            f.Show();
        }
        public bool m_blSuDungPhieuMoi = false;

        /// <summary>
        /// Returns true when direct printing is selected, and false when preview is selected.
        /// </summary>
        private bool Ishow()
        {
            if (this.rdoPrint.Checked)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Goes through the m_tbPrint setter, so the table from GetDataTableToPrint is copied and
        /// its money columns converted.
        /// </summary>
        private void GetParme()
        {
            m_tbPrint = GetDataTableToPrint();
        }

        private StructMaPhieu m_StructMaPhieu;

        public bool m_blSuDungPhieuCoTYGIA = false;//mauct_conte
        public Hashtable htbParam;

        DataTable ma_tbDUAN = new DataTable();
        DataTable ma_tbKMCP = new DataTable();
        DataTable ma_tbCHUONG = new DataTable();
        private SortedList m_stListCTMT = new SortedList();
        private SortedList m_stListTCNKP = new SortedList();
        /// <summary>
        /// Loads the projects whose SPLITS is not '1' or is null, ordered by code. It keys
        /// m_stListDUAN by the uppercased code, with the original code as the value. Any exception
        /// is swallowed, so a failed query leaves the earlier entries in place.
        /// </summary>
        private void GETDUAN()
        {
            try
            {

                string strSql = "SELECT * FROM \"DM_DUAN\" WHERE \"SPLITS\" <>'1'OR \"SPLITS\" isnull ORDER BY \"MA_DUAN\"";
                ma_tbDUAN = m_getData.GetDataTableBySql(strSql);

                if ((ma_tbDUAN != null))
                {
                    m_stListDUAN.Clear();

                    foreach (DataRow r in ma_tbDUAN.Rows)
                    {
                        // A null MA_DUAN gives "" as both key and value. A second null, or two
                        // codes that differ only in case, makes Hashtable.Add throw, and the catch
                        // then stops the fill partway through.
                        m_stListDUAN.Add(r["MA_DUAN"].ToString().ToUpper(), (r["MA_DUAN"] == DBNull.Value ? "" : r["MA_DUAN"].ToString()));
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Follows the same pattern as GETDUAN for DM_KMCP and m_stListKMCP, keyed by the
        /// uppercased MA_KMCP. Duplicate keys end the fill the same way.
        /// </summary>
        private void GETKMCP()
        {
            try
            {

                string strSql = "SELECT * FROM \"DM_KMCP\" WHERE \"SPLITS\" <>'1'OR \"SPLITS\" isnull ORDER BY \"MA_KMCP\"";
                ma_tbKMCP = m_getData.GetDataTableBySql(strSql);

                if ((ma_tbKMCP != null))
                {
                    m_stListKMCP.Clear();

                    foreach (DataRow r in ma_tbKMCP.Rows)
                    {
                        m_stListKMCP.Add(r["MA_KMCP"].ToString().ToUpper(), (r["MA_KMCP"] == DBNull.Value ? "" : r["MA_KMCP"].ToString()));
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Follows the same pattern as GETDUAN for DM_CHUONG and m_stListCHUONG, keyed by the
        /// uppercased MA_CHUONG. Duplicate keys end the fill the same way.
        /// </summary>
        private void GETCHUONG()
        {
            try
            {

                string strSql = "SELECT * FROM \"DM_CHUONG\" WHERE \"SPLITS\" <>'1'OR \"SPLITS\" isnull ORDER BY \"MA_CHUONG\"";
                ma_tbCHUONG = m_getData.GetDataTableBySql(strSql);

                if ((ma_tbCHUONG != null))
                {
                    m_stListCHUONG.Clear();

                    foreach (DataRow r in ma_tbCHUONG.Rows)
                    {
                        m_stListCHUONG.Add(r["MA_CHUONG"].ToString().ToUpper(), (r["MA_CHUONG"] == DBNull.Value ? "" : r["MA_CHUONG"].ToString()));
                    }
                }

            }
            catch
            {
            }
        }


    }
}
