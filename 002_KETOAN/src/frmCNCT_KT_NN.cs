/*
 * Sets up an accounting voucher entry form built on frmCNCT_KT_Parent. Settings read from the
 * inherited m_htBienht table decide which account and CHUONG/LOAIKHOAN combos are shown, and the
 * layout shifts up to close any gaps this leaves. The constructor wires focus, selection-change,
 * validation, leave and lookup-form handlers to the combos and text boxes, then applies those
 * settings. GetParams parses "key=value" pairs out of the form's Tag into a lazily built cache.
 * Two combos copy their text into the current row of the detail grid when they are validated.
 * InitializeComponent must run before anything touches a control.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using IFS2008_Util;
using IFS2008_Controls;
using WELTADOR;
using System.Data;
using System.Drawing;
using WELTADOR.Data;
using Npgsql;
using IFS2008_DataAccess;
using DANHMUC;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : KETOAN.frmCNCT_KT_Parent
    {
        #region Custom Main Methods
        /// <summary>
        /// Always returns true, so any check that reads it passes whatever the user's rights are.
        /// </summary>
        private bool startQuyen
        {
            get
            {
                return true;// hệ thống mới nên chưa cần check quyền ở form này
            }
        }

        /// <summary>
        /// Reads a default code from the inherited m_htBienht settings. The key must be present: a
        /// Hashtable returns null for an absent key, and calling ToString on that null throws
        /// NullReferenceException.
        /// </summary>
        private string MA_DUAN_DEFAULT
        {
            get
            {
                return m_htBienht["DEFA_MADUAN"].ToString();
            }
        }

        /// <summary>
        /// Same rule as MA_DUAN_DEFAULT. The key must exist in m_htBienht or ToString throws.
        /// </summary>
        private string MA_NVON_DEFAULT
        {
            get
            {
                return m_htBienht["DEFA_NGUONVON"].ToString();
            }
        }

        /// <summary>
        /// Same rule as MA_DUAN_DEFAULT. The key must exist in m_htBienht or ToString throws.
        /// </summary>
        private string MA_CHUONG_DEFAULT
        {
            get
            {
                return m_htBienht["DEFA_MACHUONG"].ToString();
            }
        }

        /// <summary>
        /// Unlike the other defaults, callers get the return value of getDataIFS.GetLoaiChamKhoan,
        /// not the raw setting.
        /// </summary>
        private string MA_LOAIKHOAN_DEFAULT
        {
            get
            {
                
                string loaikhoan = m_htBienht["DEFA_MALOAIKHOAN"].ToString();
                // getDataIFS is created by its field initializer, so it already exists whenever
                // this getter runs, including during the constructor.
                return getDataIFS.GetLoaiChamKhoan(loaikhoan);
            }
        }

        /// <summary>
        /// Returns true when the key is absent, so the CHUONG/LOAIKHOAN combos stay visible unless
        /// the setting exists and converts to false.
        /// </summary>
        private Boolean SUDUNG_CLK
        {
            get
            {
                // Checking ContainsKey first keeps a missing setting from reaching ToString on
                // null.
                if (!m_htBienht.ContainsKey("SUDUNG_CLK"))
                    return true;

                return ConvertIFS.ToBoolean(m_htBienht["SUDUNG_CLK"].ToString());
            }
        }
        /// <summary>
        /// Also returns true when the key is missing. The constructor reads this property several
        /// times, and each read is a fresh hashtable lookup.
        /// </summary>
        private Boolean SUDUNG_DINHKHOAN_DONGTHOI
        {
            get
            {
                if (!m_htBienht.ContainsKey("SUDUNG_DINHKHOAN_DONGTHOI"))
                    return true;

                return ConvertIFS.ToBoolean(m_htBienht["SUDUNG_DINHKHOAN_DONGTHOI"].ToString());
            }
        }
        #endregion

        #region Property
        private System.Collections.Hashtable _hstChucDanh = new System.Collections.Hashtable();
        private Boolean _SoCTGS_SLGOC = false;

        /// <summary>
        /// Static, so this value is shared by every instance of the form and can be reached without
        /// one. A value set by one open form is seen by all of them.
        /// </summary>
        public static int CTKT_ID = 0;
        /// <summary>
        /// Parsing the literal "false" means this always starts as false.
        /// </summary>
        private Boolean SUDUNG_DUYET_CTU = Boolean.Parse("false");
        #endregion

        #region EVENT
        private frmCNCT_KT_NN.ToolbarClick action;
        private Object key1;
        private Boolean isUpdate; 
        private Boolean _isBindingSource = false; 
        NpgsqlConnection connection;
        NpgsqlTransaction transaction;
        /// <summary>
        /// Field initializers run before the constructor body, so this object is ready when the
        /// property getters run there.
        /// </summary>
        GetDataIFS getDataIFS = new GetDataIFS(); 
        private System.Collections.Hashtable _htbCTU_NXHH = new System.Collections.Hashtable();
        private DataTable _dtSearch = null;
        /// <summary>
        /// Plain get/set over _dtSearch. It stays null until a caller assigns a table.
        /// </summary>
        public System.Data.DataTable DataTableSearch
        {
            get { return _dtSearch; }
            set { _dtSearch = value; }
        }
        DataTable tableNVNS = null;
        DataTable dtDM_NVu = null;
        #endregion

        #region FormEvents
        /// <summary>
        /// Cache filled by GetParams(). It stays null when the Tag carries no parameter text, so
        /// parsing is retried on every call in that case.
        /// </summary>
        private Dictionary<string, string> _params;
        private int _intCurrentRowIndex = 0;
        
        public System.Data.DataTable TableBindToCTKT
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Expects a Tag such as "param:A=1;B=x=y". The text after the first colon is split on ';',
        /// and each piece is split at its first '='. That gives A → "1" and B → "x=y". Returns null
        /// when the Tag is null or has no "param:" prefix, or when nothing follows it.
        /// </summary>
        private Dictionary<string, string> GetParams()
        {
            if (_params == null)
            {
                String par = "";
                if ((Tag != null) && (Tag.ToString().StartsWith("param:")))
                {
                    // Using the first ':' (the one ending "param:") keeps any colons inside the
                    // values.
                    par = Tag.ToString().Substring(Tag.ToString().IndexOf(":") + 1);
                }
                // Returns before anything is assigned to _params, so an empty result is not
                // cached.
                if (par.Length == 0) return _params;
                string[] parGroup = par.Split(';');
                _params = new Dictionary<string, string>();
                foreach (String p in parGroup)
                {
                    // Every segment must contain '='. For a segment without one, such as the empty
                    // piece left by a trailing ';', IndexOf returns -1 and Substring throws
                    // ArgumentOutOfRangeException.
                    String key = p.Substring(0, p.IndexOf('='));
                    String value = p.Substring(p.IndexOf('=') + 1);
                    // Dictionary.Add throws ArgumentException when a key repeats, so each key may
                    // appear only once in the Tag.
                    _params.Add(key, value);
                }
            }
            return _params;
        }

        /// <summary>
        /// Returns "" when there are no parameters at all. Otherwise it indexes directly, so a key
        /// missing from a non-empty set throws KeyNotFoundException instead of returning "".
        /// </summary>
        private string GetParams(String strKey)
        {
            Dictionary<string, string> param = GetParams();
            if (param == null)
            {
                return "";
            }
            if (param.Count == 0)
            {
                return "";
            }
            else
            {
                return param[strKey];
            }
        }
        /// <summary>
        /// Exposes the displayed text of cbbLoaiCTU to other code.
        /// </summary>
        public string LoaiCTU { get { return cbbLoaiCTU.Text; } }
        private int _intCurrentColumnIndex = 0;
        /// <summary>
        /// Starts at 1, so a calculation that reads it before any rate is set multiplies by 1.
        /// </summary>
        private decimal _tyGiaTT = 1;
        string MaCTU_GOURP = "";
        string MaCTU_GOURPDenied = "";
        string _soPhieuHienTai = "-1";
        private int _NO_CO = 3;
        string dau_txtTienVND_KeyDown = "";
        private Boolean _boolHandleRowEnter = false;
        public List<string> tk_khue = new List<string>();
        IFS2008_cbbListview cbbDM_DTPN = new IFS2008_cbbListview();
        IFS2008_cbbListview cbbDM_LHHDV = new IFS2008_cbbListview();
        IFS2008_cbbListview cbbDM_THUE = new IFS2008_cbbListview();
        IFS2008_cbbListview cbbDM_MAUHDON = new IFS2008_cbbListview();
        public string strAction_CTKT = "";
        public DateTime ngayCTU = DateTime.Now;
        public string MA_DTPN = "";
        private bool DA_DUYET = false;
        private Boolean _saveClick = false;        
        public List<string> IndexROW_Null = new List<string>();
        private System.Collections.ArrayList arPR_KEY_del = new System.Collections.ArrayList();

        /// <summary>
        /// User-facing messages: a number-overflow warning, confirmations for delete and save, and
        /// three locked-ledger refusals for edit, delete and save.
        /// </summary>
        private const string MESSAGE_NUMBEROVERFLOW = "Số lượng hoặc đơn giá nhập quá lớn. Làm ơn nhập lại.";
        private const string MESSAGE_CONFIRM_DELETE = "Bạn có muốn xóa chứng từ này không?";
        private const string MESSAGE_CONFIRM_SAVE = "Bạn có muốn lưu không?";
        private const string MESSAGE_KHOA_SO_EDIT = "Đã khóa sổ kế toán bạn không được phép sửa đổi chứng từ.";
        private const string MESSAGE_KHOA_SO_DELETE = "Đã khóa sổ kế toán bạn không được phép xóa chứng từ.";
        private const string MESSAGE_KHOA_SO_SAVE = "Đã khóa sổ kế toán bạn không được phép lưu chứng từ.";
        public Boolean DKTD = false;
        private Boolean _handle_cbb_selectedIndexChange = true;
        private bool isGhiDongThoi = false;
        private bool _blAcceptChanges = false;
        private int intSO_TTDK = 0;
        private bool bldkkep = false;
        private bool _bHandleSoTienChange = false;

        #region Toolbar
        private int chonCbb = 0;
        /// <summary>
        /// Help texts for focused controls. The combo and text-box texts are identical, and the
        /// search text mentions only F3.
        /// </summary>
        private const string MESSAGE_HELP_CBBLISTVIEWLABEL = "F3 để mở Form tìm kiếm, click đúp chuột hoặc F9 để mở Form danh mục";
        private const string MESSAGE_HELP_TEXTBOX = "F3 để mở Form tìm kiếm, click đúp chuột hoặc F9 để mở Form danh mục";
        private const string MESSAGE_HELP_TIMKIEM = "F3 để mở Form tìm kiếm";
        private Boolean bleventns = false;
        #endregion        
        private int intKeyCTKT_NN = 0;
        private IFS2008_Controls.IFS2008_TextBox m_txtMAcurrent = null;
        System.Data.DataTable dtTableCTGS;
        object objTemp = null;
        private bool chophep_kekhaithue = false;

        public IFS2008_DataAccess.CGetData m_getSysData;

        #region Controls
        private System.ComponentModel.IContainer components;
        private IFS2008_Panel pnlCTGS;
        private IFS2008_DateTextBox txtNgayCTGS;
        private IFS2008_Label ifS2008_Label19;
        private IFS2008_TextBox txtSoCTGS;
        private IFS2008_TextBoxNumberUnderline txtTyGiaTT;
        private IFS2008_TextBoxNumberUnderline txtTyGiaHT;
        private IFS2008_cbbListview cbbMaNTE;
        private IFS2008_CheckBox chkNgoaiTe;
        private IFS2008_Label ifS2008_Label10;
        private IFS2008_Label ifS2008_Label3;
        private IFS2008_DataGridView dgrChiTiet;
        private IFS2008_ButtonText btnAdd;
        private IFS2008_TextBoxNumberUnderline txtTongNTE;
        private IFS2008_ButtonText btnDelete;
        private IFS2008_Label ifS2008_Label21;
        private IFS2008_Panel pnlNgayNhapXuat;
        private IFS2008_DateTextBox txtNgayCTU;
        private IFS2008_Label lblNgayNhapXuat;
        private IFS2008_Panel pnlSoPhieu;
        private IFS2008_Label lblSoPhieu;
        private IFS2008_TextBox txtSoCTU;
        private IFS2008_Panel pnlNgayHT;
        private IFS2008_DateTextBox txtNgayHT;
        private IFS2008_TextBox txtDienGiai;
        private IFS2008_TextBoxNumberUnderline txtTongVND;
        private IFS2008_Label lblTongTienHang;
        private IFS2008_Label lblTongCong;
        private IFS2008_Label lblHelp;
        private IFS2008_Label lblUSERS__USER_NAME;
        private IFS2008_Label lblLAST_CTU;
        private IFS2008_SplitContainer ifS2008_SplitContainer1;
        private IFS2008_TextBox txtUSERS__USER_NAME;
        private IFS2008_TextBox txtLAST_CTU;
        private IFS2008_btnGoTo btnGoTo;
        private IFS2008_DataGridView dgrLeft;
        private IFS2008_ToolStrip_Standard toolbar;
        private IFS2008_cbbListview_Label cbbLoaiCTU;
        private IFS2008_Label ifS2008_Label22;
        private IFS2008_Label lblCTKT__DIEN_GIAI;
        private IFS2008_cbbListview_Label cbbNVU;
        private IFS2008_cbbListview_Label cbbTKNO;
        private IFS2008_Label ifS2008_Label2;
        private IFS2008_Label lblDM_TK__MA_TK;
        private ucTK_MaDM ucTK_MaDM_Left;
        private IFS2008_TextBoxNumber txtTienVND;
        private IFS2008_TextBoxNumber txtTienNTE;
        private IFS2008_Label ifS2008_Label14;
        private IFS2008_Label ifS2008_Label15;
        private IFS2008_Label ifS2008_Label13;
        private IFS2008_TextBox txtNoiDung;
        private IFS2008_Panel ifS2008_Panel1;
        private IFS2008_GroupBox ifS2008_GroupBox2;
        private IFS2008_cbbListview_Label cbbTKCO;
        private IFS2008_Label ifS2008_Label1;
        private ucTK_MaDM ucTK_MaDM_Right;
        private IFS2008_GroupBox ifS2008_GroupBox1;
        public IFS2008_cbbListview_Label cbbLOAIKHOAN;
        public IFS2008_cbbListview_Label cbbCHUONG;
        private IFS2008_Label lblLOAIKHOAN;
        private IFS2008_Label lblCHUONG;
        private IFS2008_Label ifS2008_Label4;
        private IFS2008_cbbListview_Label cbbTKNB_CO;
        private IFS2008_Label lblTKNB_CO;
        private IFS2008_cbbListview_Label cbbTKNB_NO;
        private IFS2008_Label lblTKNB_NO;
        private IFS2008_CheckBox chkTTHoaDon;
        private IFS2008_TabControl tabBottom;
        private System.Windows.Forms.TabPage tabGridMain;
        private System.Windows.Forms.TabPage tabKeKhaiThue;
        private IFS2008_DataGridView dgr_KKThue;
        private IFS2008_ButtonText btnKeKhaiThue;
        private IFS2008_Panel ifS2008_Panel3;
        private IFS2008_Panel pnlTTHoaDon;
        private IFS2008_Panel ifS2008_Panel2;
        private IFS2008_TextBox txtSoHoaDon;
        private IFS2008_Label ifS2008_Label11;
        private IFS2008_Panel ifS2008_Panel10;
        private IFS2008_Label ifS2008_Label17;
        private IFS2008_DateTextBox txtNgayHoaDon;
        private IFS2008_Label lblSoDong;
        private IFS2008_Label ifS2008_Label7;
        private IFS2008_Label lblDTPN;
        private IFS2008_cbbListview cbbDTPN;
        private IFS2008_Label ifS2008_Label8;
        public IFS2008_TextBox txtTenDTPN;
        public IFS2008_TextBox txtDiaChiDTPN;
        private IFS2008_Label ifS2008_Label9;
        private IFS2008_cbbListview_Label cbbPhongBan;
        private IFS2008_Label lblPHONGBAN;
        private IFS2008_ButtonText btnInKeKhaiThue;
        private IFS2008_Label lblSoCtu;
        private IFS2008_Panel pnlSLDM;
        private IFS2008_Panel ifS2008_Panel5;
        private IFS2008_Label ifS2008_Label5;
        private IFS2008_Panel ifS2008_Panel6;
        private IFS2008_Label ifS2008_Label6;
        private IFS2008_CheckBox chkSLDM;
        private IFS2008_TextBoxNumber txtSO_LUONG;
        private IFS2008_TextBoxNumber txtDON_GIA;
        private IFS2008_Panel ifS2008_Panel4;
        private IFS2008_Panel ifS2008_Panel7;
        private IFS2008_TextBox ifS2008_TextBox1;
        private IFS2008_Label ifS2008_Label12;
        private IFS2008_Panel ifS2008_Panel8;
        private IFS2008_Label ifS2008_Label16;
        private IFS2008_DateTextBox ifS2008_DateTextBox1;
        #endregion

        /// <summary>
        /// Order matters here: controls are created first, then tuned, then handlers are wired, and
        /// finally the settings-driven visibility and layout changes are applied.
        /// </summary>
        public frmCNCT_KT_NN()
        {
            // Must come first, because every following line dereferences controls that it creates.
            InitializeComponent();
            this.dgrChiTiet._setDecimalCol = true;
            #region ControlSetProperty
            // The per-line amount boxes and the rate box are capped by OverDecimal.MAX_13_2
            // through _MaxLength. The VND total gets the larger MAX_17_2 cap.
            this.txtTyGiaTT.TextBoxNumber._MaxLength = OverDecimal.MAX_13_2;
            this.txtTyGiaTT.TextBoxNumber.IsShow_Message = false;
            txtNgayHoaDon.Text = "";
            this.txtTienVND._MaxLength = OverDecimal.MAX_13_2;
            this.txtTienVND.IsShow_Message = false;
            this.txtTienNTE._MaxLength = OverDecimal.MAX_13_2;
            this.txtTienNTE.IsShow_Message = false;
            // The VND total, foreign total and rate boxes each get a different TypeTextBox Price
            // setting.
            this.txtTongVND.TextBoxNumber.TypeTextBoxNumBer = TypeTextBox.Price4;
            this.txtTongVND.TextBoxNumber._MaxLength = OverDecimal.MAX_17_2;
            this.txtTongVND.TextBoxNumber.IsShow_Message = false;
            this.txtTongNTE.TextBoxNumber.TypeTextBoxNumBer = TypeTextBox.Price3;
            this.txtTongNTE.TextBoxNumber.IsShow_Message = false;
            this.txtTyGiaTT.TextBoxNumber.TypeTextBoxNumBer = TypeTextBox.Price2;
            lblHelp.Text = "";
            txtNgayCTGS.Text = "";
            // On screens narrower than 1000 px, the minimum size drops to 700x400 and five toolbar
            // buttons shrink to three quarters of their width.
            if (Screen.PrimaryScreen.Bounds.Width < 1000)
            {
                this.MinimumSize = new Size(700, 400);

                // Integer arithmetic: a width of 90 becomes 90*3/4 = 270/4 = 67, with the fraction
                // dropped.
                this.toolbar.tbbtnExit.Width = this.toolbar.tbbtnExit.Width * 3 / 4;
                this.toolbar.tbbtnPrint.Width = this.toolbar.tbbtnPrint.Width * 3 / 4;
                this.toolbar.tbbtnDel.Width = this.toolbar.tbbtnDel.Width * 3 / 4;
                this.toolbar.tbbtnSave.Width = this.toolbar.tbbtnSave.Width * 3 / 4;
                this.toolbar.tbbtnEdit.Width = this.toolbar.tbbtnEdit.Width * 3 / 4;  
                lblHelp.BringToFront();
            }
            // Passes dgrLeft by reference so btnGoTo works against this form's left grid.
            this.btnGoTo.referDgr(ref dgrLeft);

            // The refresh button and its separator are hidden together, so no stray separator is
            // left on the toolbar.
            this.toolbar.tbbtnRefresh.Visible = false;
            this.toolbar.sepaRefresh.Visible = false;
            #endregion

            #region Color Process When Got Focus or Lost Focus
            this.txtSoCTGS.GotFocus += new System.EventHandler(this.txtSoCTGS_GotFocus);
            this.txtSoCTGS.LostFocus += new System.EventHandler(this.txtSoCTGS_LostFocus);

            // The voucher type, account, CHUONG and LOAIKHOAN combos use the search-style focus
            // handlers. cbbNVU, cbbPhongBan, cbbMaNTE and cbbDTPN use the label-style ones.
            cbbLoaiCTU.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
            cbbLoaiCTU.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);

            cbbTKNO.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
            cbbTKNO.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);

            cbbTKCO.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
            cbbTKCO.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);

            cbbTKNB_NO.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
            cbbTKNB_NO.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);

            cbbTKNB_CO.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
            cbbTKNB_CO.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);

            this.cbbCHUONG.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
            this.cbbCHUONG.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);
            this.cbbLOAIKHOAN.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
            this.cbbLOAIKHOAN.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);
            this.cbbNVU.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_GotFocus);
            this.cbbNVU.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_LostFocus);
            this.cbbPhongBan.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_GotFocus);
            this.cbbPhongBan.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_LostFocus);
            this.cbbMaNTE.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_GotFocus);
            this.cbbMaNTE.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_LostFocus);
            this.cbbDTPN.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_GotFocus);
            this.cbbDTPN.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_LostFocus);
            // Each ucTK_MaDM control raises both kinds of focus events, and both kinds are wired
            // for the left and right panels.
            this.ucTK_MaDM_Left.cbb_GotFocus += new ucTK_MaDM.cbb_GotFocusDelegate(cbbListViewLabel_GotFocus);
            this.ucTK_MaDM_Left.cbb_LostFocus += new ucTK_MaDM.cbb_LostFocusDelegate(cbbListViewLabel_LostFocus);
            this.ucTK_MaDM_Left.cbb_TimKiem_GotFocus += new ucTK_MaDM.cbb_TimKiem_GotFocusDelegate(cbbListView_TimKiem_GotFocus);
            this.ucTK_MaDM_Left.cbb_TimKiem_LostFocus += new ucTK_MaDM.cbb_TimKiem_LostFocusDelegate(cbbListView_TimKiem_LostFocus);
            this.ucTK_MaDM_Right.cbb_GotFocus += new ucTK_MaDM.cbb_GotFocusDelegate(cbbListViewLabel_GotFocus);
            this.ucTK_MaDM_Right.cbb_LostFocus += new ucTK_MaDM.cbb_LostFocusDelegate(cbbListViewLabel_LostFocus);
            this.ucTK_MaDM_Right.cbb_TimKiem_GotFocus += new ucTK_MaDM.cbb_TimKiem_GotFocusDelegate(cbbListView_TimKiem_GotFocus);
            this.ucTK_MaDM_Right.cbb_TimKiem_LostFocus += new ucTK_MaDM.cbb_TimKiem_LostFocusDelegate(cbbListView_TimKiem_LostFocus);

            #region So CTGS OpenForm allow

            // Gives txtSoCTGS the catalogue form name "frmDM_CTGS" and routes its open-form
            // request to OpenFrmDM. OpenFrmSearch is set as its key-press function.
            this.txtSoCTGS.FormName = "frmDM_CTGS";
            this.txtSoCTGS.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDM);
            this.txtSoCTGS.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearch);
            #endregion

            #region Open FORM DM for CBB
            // These four combos open catalogue forms through frmDANHMUC_Parent.OpenFrmDM and have
            // autoSetDataTable turned off.
            this.cbbMaNTE.openFormNew = new IFS2008_Controls.Delegates.openFormHandleNew(DANHMUC.frmDANHMUC_Parent.OpenFrmDM);
            this.cbbMaNTE.autoSetDataTable = false;
            this.cbbNVU.openFormNew = new IFS2008_Controls.Delegates.openFormHandleNew(DANHMUC.frmDANHMUC_Parent.OpenFrmDM);
            this.cbbNVU.autoSetDataTable = false;
            this.cbbPhongBan.openFormNew = new IFS2008_Controls.Delegates.openFormHandleNew(DANHMUC.frmDANHMUC_Parent.OpenFrmDM);
            this.cbbPhongBan.autoSetDataTable = false;
            this.cbbDTPN.openFormNew = new IFS2008_Controls.Delegates.openFormHandleNew(DANHMUC.frmDANHMUC_Parent.OpenFrmDM);
            this.cbbDTPN.autoSetDataTable = false;
            // DM_Delegate is static on frmDANHMUC_Parent. Each new instance of this form replaces
            // the handler set by any earlier one, so setDataForCbb runs on the most recently
            // constructed form.
            DANHMUC.frmDANHMUC_Parent.DM_Delegate = new DANHMUC.frmDANHMUC_Parent.DM_DelegateHandel(this.setDataForCbb);
            // Nine combos share one selection-change handler.
            this.cbbPhongBan.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbNVU.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbCHUONG.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbLOAIKHOAN.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbTKNO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbTKCO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbMaNTE.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbTKNB_NO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbTKNB_CO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            // Both internal-account combos use one Validating handler, which tells them apart by
            // control name.
            this.cbbTKNB_NO.Validating += new System.ComponentModel.CancelEventHandler(this.cbbTKNB_NO_Validating);
            this.cbbTKNB_CO.Validating += new System.ComponentModel.CancelEventHandler(this.cbbTKNB_NO_Validating);
            // Only the combos inside ucTK_MaDM_Left._arrCbb are hooked here. Every key in that
            // collection gets the same handler.
            foreach (String key in ucTK_MaDM_Left._arrCbb.Keys)
            {
                ucTK_MaDM_Left._arrCbb[key].selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(ucTK_MaDM_cbb_selectedIndexChange);
            }

            #endregion
            
            // Eight text boxes share one Leave handler.
            this.txtDienGiai.Leave += new System.EventHandler(this.txt_Leave);
            this.txtSoHoaDon.Leave += new System.EventHandler(this.txt_Leave);
            this.txtNgayHoaDon.Leave += new System.EventHandler(this.txt_Leave);
            
            this.txtTyGiaTT.Leave += new System.EventHandler(this.txt_Leave);
            this.txtTienVND.Leave += new System.EventHandler(this.txt_Leave);
            this.txtSO_LUONG.Leave += new System.EventHandler(this.txt_Leave);
            this.txtDON_GIA.Leave += new System.EventHandler(this.txt_Leave);
            this.txtTienNTE.Leave += new System.EventHandler(this.txt_Leave);
            // Changes to the rate value are handled through the inner TextBoxNumber's value-change
            // event, not through the outer control.
            this.txtTyGiaTT.TextBoxNumber.ValueChangerEventHandler += new IFS2008_Controls.ValueChangerEventArc(TextBoxNumber_ValueChangerEventHandler);
            this.txtNgayCTU.LostFocus += new System.EventHandler(this.txtNgayNhapXuat_LostFocus);

            // These two combos already have cbb_selectedIndexChange. Because that handler was
            // subscribed earlier, it runs before the ones added here.
            this.cbbTKNB_NO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbbTKNO_selectedIndexChange);
            this.cbbTKNB_CO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbbTKCO_selectedIndexChange);
            
            // Both tab pages take the form's back color so they blend into it.
            tabGridMain.BackColor = this.BackColor;
            tabKeKhaiThue.BackColor = this.BackColor;
            //Thiết lập có sử dụng ghi đồng thời hay không
            cbbTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
            cbbTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;

            // The labels follow the same setting as their combos, so no label is left without a
            // combo.
            lblTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
            lblTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;

            //Thiết lập vị trí khi không thiết định sử dụng ghi đồng thời
            if (SUDUNG_DINHKHOAN_DONGTHOI == false)
            {
                // With the internal-account row hidden, each account panel moves up 23 px and
                // grows 23 px to fill the gap. For example, Y 120 with height 100 becomes Y 97
                // with height 123.
                ucTK_MaDM_Left.Location = new Point(ucTK_MaDM_Left.Location.X, ucTK_MaDM_Left.Location.Y - 23);
                ucTK_MaDM_Left.Size = new Size(ucTK_MaDM_Left.Size.Width, ucTK_MaDM_Left.Size.Height + 23);
                ucTK_MaDM_Right.Location = new Point(ucTK_MaDM_Right.Location.X, ucTK_MaDM_Right.Location.Y - 23);
                ucTK_MaDM_Right.Size = new Size(ucTK_MaDM_Right.Size.Width, ucTK_MaDM_Right.Size.Height + 23);
            }

            //Thiết lập có sử dụng CLK hay không
            if (SUDUNG_CLK == false)
            {
                // Hides the CHUONG/LOAIKHOAN combos and their labels when the setting is present
                // and false.
                cbbCHUONG.Visible = false;
                cbbLOAIKHOAN.Visible = false;

                lblCHUONG.Visible = false;
                lblLOAIKHOAN.Visible = false;
                // Moves controls in the combos' parent up 23 px, using cbbCHUONG.Bottom as a
                // reference. tabBottom then grows by the same 23 px.
                MoveControl(cbbCHUONG.Parent, 0, -23, 0, cbbCHUONG.Bottom);
                tabBottom.Size = new Size(tabBottom.Size.Width, tabBottom.Size.Height + 23);
            }
            else
            {
                // EnterTab is turned off on both combos only when they are shown.
                cbbCHUONG.EnterTab = false;
                cbbLOAIKHOAN.EnterTab = false;
            }
            #endregion
        }

        private void btnGhiDongThoi_Click(object sender, EventArgs e)
        {
            // Runs exactly what the Add button does, with the same sender and arguments.
            btnAdd_Click(sender, e);

        }

        /// <summary>
        /// Copies the combo's text into the current detail row when the combo is validated, so the
        /// grid row keeps edits made in the combo. TKNB_NO and TKNB_CO are the grid columns it
        /// writes.
        /// </summary>
        private void cbbTKNB_NO_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = sender as Control;
            
            DataGridViewRow row = dgrChiTiet.CurrentRow;

            // With no current row in dgrChiTiet there is nothing to update, and validation goes on
            // without change.
            if (row == null)
            {
                return;
            }
                        
            // The sender is matched by Name rather than by reference. Any other control that
            // reaches this handler changes nothing.
            if (control.Name == cbbTKNB_NO.Name)
            {
                row.Cells["TKNB_NO"].Value = cbbTKNB_NO.Text;
            }            
            else if (control.Name == cbbTKNB_CO.Name)
            {
                row.Cells["TKNB_CO"].Value = cbbTKNB_CO.Text;
            }
        }
        private void txtTienVND_TextChanged(object sender, EventArgs e)
        {
            String check = this.txtTienVND.Text;
            if (check.Length > 1)
            {
                check = check.Substring(0, 1);
            }

        }
        private void TextBoxNumber_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void txtTienNTE_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
