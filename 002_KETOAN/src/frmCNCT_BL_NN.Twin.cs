// The members of frmCNCT_BL_NN that its pieces use and lack: frmCNCT_BL_NN is a copy of frmCNCT_KT_NN (the receipts
// CTBL/CTBL_NN instead of CTKT/CTKT_NN) whose copy of frmCNCT_KT_NN.cs is missing; this is that file under its name.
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
    public partial class frmCNCT_BL_NN : KETOAN.frmCNCT_KT_Parent
    {
        #region Custom Main Methods
        /// <summary>
        /// Returns true unconditionally, so anything that reads it gets a granted result. The
        /// inline comment explains why no permission lookup happens.
        /// </summary>
        private bool startQuyen
        {
            get
            {
                return true;// hệ thống mới nên chưa cần check quyền ở form này
            }
        }

        /// <summary>
        /// Reads the default project code from m_htBienht. The Hashtable indexer returns null for a
        /// missing key, and ToString then throws, so DEFA_MADUAN must be present.
        /// </summary>
        private string MA_DUAN_DEFAULT
        {
            get
            {
                return m_htBienht["DEFA_MADUAN"].ToString();
            }
        }

        /// <summary>
        /// Reads the default funding-source code from m_htBienht. The Load handler resets this
        /// entry to "" when the code is not in DM_NVON, so after Load this can be an empty string.
        /// </summary>
        private string MA_NVON_DEFAULT
        {
            get
            {
                return m_htBienht["DEFA_NGUONVON"].ToString();
            }
        }

        /// <summary>
        /// Reads the default chapter code from m_htBienht. The Load handler resets it to "" when
        /// the code is not in DM_CHUONG.
        /// </summary>
        private string MA_CHUONG_DEFAULT
        {
            get
            {
                return m_htBienht["DEFA_MACHUONG"].ToString();
            }
        }

        /// <summary>
        /// Does not return the stored code itself. It passes the stored code through
        /// getDataIFS.GetLoaiChamKhoan and returns that result. Before Load runs, getDataIFS is
        /// still the instance made by its field initializer. After Load, the stored code may
        /// already have been reset to "".
        /// </summary>
        private string MA_LOAIKHOAN_DEFAULT
        {
            get
            {
                
                string loaikhoan = m_htBienht["DEFA_MALOAIKHOAN"].ToString();
                return getDataIFS.GetLoaiChamKhoan(loaikhoan);
            }
        }

        /// <summary>
        /// A missing SUDUNG_CLK entry counts as enabled. The constructor reads this once to decide
        /// whether the chapter and item combos and their labels are shown.
        /// </summary>
        private Boolean SUDUNG_CLK
        {
            get
            {
                if (!m_htBienht.ContainsKey("SUDUNG_CLK"))
                    return true;

                return ConvertIFS.ToBoolean(m_htBienht["SUDUNG_CLK"].ToString());
            }
        }
        /// <summary>
        /// A missing SUDUNG_DINHKHOAN_DONGTHOI entry counts as enabled. The constructor uses it to
        /// show or hide the two TKNB account combos and to resize the account pickers.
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
        /// <summary>
        /// Maps each column name from the unit's DONVI row to that row's value as text. SetChucDanh
        /// rebuilds it.
        /// </summary>
        private System.Collections.Hashtable _hstChucDanh = new System.Collections.Hashtable();
        private Boolean _SoCTGS_SLGOC = false;

        /// <summary>
        /// Static, so every instance of the form shares one value.
        /// </summary>
        public static int CTKT_ID = 0;
        /// <summary>
        /// Starts false. The Load handler overwrites it from the SUDUNG_DUYET_CTU system setting.
        /// </summary>
        private Boolean SUDUNG_DUYET_CTU = Boolean.Parse("false");
        #endregion

        #region EVENT
        /// <summary>
        /// Holds the current editing mode. toolbar_click sets it for Add, Copy, Edit, Cancel and
        /// the default case, and FormClosing reads it to decide whether to prompt for saving.
        /// </summary>
        private frmCNCT_BL_NN.ToolbarClick action;
        private Object key1;
        private Boolean isUpdate; 
        private Boolean _isBindingSource = false; 
        NpgsqlConnection connection;
        NpgsqlTransaction transaction;
        /// <summary>
        /// Built with the parameterless constructor. Load replaces it with one bound to m_getData
        /// and m_updateData before any of the catalog loading.
        /// </summary>
        GetDataIFS getDataIFS = new GetDataIFS(); 
        private System.Collections.Hashtable _htbCTU_NXHH = new System.Collections.Hashtable();
        private DataTable _dtSearch = null;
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
        /// Lazily built cache of the Tag parameters. It stays null when the Tag carries none, so
        /// GetParams parses again on every call in that case.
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
        /// Parses a Tag of the form "param:k1=v1;k2=v2" into key/value pairs, splitting each
        /// segment at its first '='. For example, "param:A=1;B=x=y" gives A→"1" and B→"x=y". Each
        /// segment must contain '=' and the keys must be unique, otherwise Substring or
        /// Dictionary.Add throws. A trailing ';' leaves an empty segment, which therefore also
        /// throws.
        /// </summary>
        private Dictionary<string, string> GetParams()
        {
            if (_params == null)
            {
                String par = "";
                if ((Tag != null) && (Tag.ToString().StartsWith("param:")))
                {
                    par = Tag.ToString().Substring(Tag.ToString().IndexOf(":") + 1);
                }
                if (par.Length == 0) return _params;
                string[] parGroup = par.Split(';');
                _params = new Dictionary<string, string>();
                foreach (String p in parGroup)
                {
                    String key = p.Substring(0, p.IndexOf('='));
                    String value = p.Substring(p.IndexOf('=') + 1);
                    _params.Add(key, value);
                }
            }
            return _params;
        }

        /// <summary>
        /// Returns "" when the Tag has no parameters. Otherwise it indexes the dictionary directly,
        /// so the key must be present or a KeyNotFoundException is raised.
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
        /// Exposes the voucher-type combo's text to callers.
        /// </summary>
        public string LoaiCTU { get { return cbbLoaiCTU.Text; } }
        private int _intCurrentColumnIndex = 0;
        private decimal _tyGiaTT = 1;
        string MaCTU_GOURP = "";
        string MaCTU_GOURPDenied = "";
        string _soPhieuHienTai = "-1";
        private int _NO_CO = 3;
        /// <summary>
        /// Holds the sign captured by txtTienVND_KeyDown, "-" or "". txtTienVND_KeyUp compares the
        /// text's first character against it.
        /// </summary>
        string dau_txtTienVND_KeyDown = "";
        private Boolean _boolHandleRowEnter = false;
        public List<string> tk_khue = new List<string>();
        IFS2008_cbbListview cbbDM_DTPN = new IFS2008_cbbListview();
        IFS2008_cbbListview cbbDM_LHHDV = new IFS2008_cbbListview();
        /// <summary>
        /// Created in code rather than by the designer. cbb_selectedIndexChange reloads its
        /// dataTable from DM_THUE whenever the tax-declaration button is visible.
        /// </summary>
        IFS2008_cbbListview cbbDM_THUE = new IFS2008_cbbListview();
        IFS2008_cbbListview cbbDM_MAUHDON = new IFS2008_cbbListview();
        public string strAction_CTKT = "";
        public DateTime ngayCTU = DateTime.Now;
        public string MA_DTPN = "";
        private bool DA_DUYET = false;
        /// <summary>
        /// True only while toolbar_tbbtnExit_Click is closing the form. While it is set, txt_Leave
        /// skips its zero-amount save prompt.
        /// </summary>
        private Boolean _saveClick = false;        
        public List<string> IndexROW_Null = new List<string>();
        private System.Collections.ArrayList arPR_KEY_del = new System.Collections.ArrayList();

        private const string MESSAGE_NUMBEROVERFLOW = "Số lượng hoặc đơn giá nhập quá lớn. Làm ơn nhập lại.";
        private const string MESSAGE_CONFIRM_DELETE = "Bạn có muốn xóa chứng từ này không?";
        private const string MESSAGE_CONFIRM_SAVE = "Bạn có muốn lưu không?";
        private const string MESSAGE_KHOA_SO_EDIT = "Đã khóa sổ kế toán bạn không được phép sửa đổi chứng từ.";
        private const string MESSAGE_KHOA_SO_DELETE = "Đã khóa sổ kế toán bạn không được phép xóa chứng từ.";
        private const string MESSAGE_KHOA_SO_SAVE = "Đã khóa sổ kế toán bạn không được phép lưu chứng từ.";
        public Boolean DKTD = false;
        /// <summary>
        /// While this is true (its initial value), cbb_selectedIndexChange returns before copying
        /// anything into the grid row.
        /// </summary>
        private Boolean _handle_cbb_selectedIndexChange = true;
        private bool isGhiDongThoi = false;
        private bool _blAcceptChanges = false;
        private int intSO_TTDK = 0;
        private bool bldkkep = false;
        private bool _bHandleSoTienChange = false;

        #region Toolbar
        private int chonCbb = 0;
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

        public frmCNCT_BL_NN()
        {
            InitializeComponent();
            this.dgrChiTiet._setDecimalCol = true;
            #region ControlSetProperty
            // The line-level amount and rate boxes are capped at OverDecimal.MAX_13_2, while the
            // VND total below gets the wider MAX_17_2. Their own overflow messages are switched
            // off.
            this.txtTyGiaTT.TextBoxNumber._MaxLength = OverDecimal.MAX_13_2;
            this.txtTyGiaTT.TextBoxNumber.IsShow_Message = false;
            txtNgayHoaDon.Text = "";
            this.txtTienVND._MaxLength = OverDecimal.MAX_13_2;
            this.txtTienVND.IsShow_Message = false;
            this.txtTienNTE._MaxLength = OverDecimal.MAX_13_2;
            this.txtTienNTE.IsShow_Message = false;
            this.txtTongVND.TextBoxNumber.TypeTextBoxNumBer = TypeTextBox.Price4;
            this.txtTongVND.TextBoxNumber._MaxLength = OverDecimal.MAX_17_2;
            this.txtTongVND.TextBoxNumber.IsShow_Message = false;
            this.txtTongNTE.TextBoxNumber.TypeTextBoxNumBer = TypeTextBox.Price3;
            this.txtTongNTE.TextBoxNumber.IsShow_Message = false;
            this.txtTyGiaTT.TextBoxNumber.TypeTextBoxNumBer = TypeTextBox.Price2;
            lblHelp.Text = "";
            txtNgayCTGS.Text = "";
            // On screens narrower than 1000 px, the minimum size drops to 700×400 and five toolbar
            // buttons shrink to three quarters with integer division. For example, a width of 75
            // becomes 75*3/4 = 56.
            if (Screen.PrimaryScreen.Bounds.Width < 1000)
            {
                this.MinimumSize = new Size(700, 400);

                this.toolbar.tbbtnExit.Width = this.toolbar.tbbtnExit.Width * 3 / 4;
                this.toolbar.tbbtnPrint.Width = this.toolbar.tbbtnPrint.Width * 3 / 4;
                this.toolbar.tbbtnDel.Width = this.toolbar.tbbtnDel.Width * 3 / 4;
                this.toolbar.tbbtnSave.Width = this.toolbar.tbbtnSave.Width * 3 / 4;
                this.toolbar.tbbtnEdit.Width = this.toolbar.tbbtnEdit.Width * 3 / 4;  
                lblHelp.BringToFront();
            }
            // Hands the left voucher grid to the go-to control by reference so it can navigate
            // that grid.
            this.btnGoTo.referDgr(ref dgrLeft);

            this.toolbar.tbbtnRefresh.Visible = false;
            this.toolbar.sepaRefresh.Visible = false;
            #endregion

            #region Color Process When Got Focus or Lost Focus
            // The focus handlers wired below only change lblHelp. Search-only combos show
            // MESSAGE_HELP_TIMKIEM, catalog-capable ones show the longer F3/F9 hint, and losing
            // focus blanks the label.
            this.txtSoCTGS.GotFocus += new System.EventHandler(this.txtSoCTGS_GotFocus);
            this.txtSoCTGS.LostFocus += new System.EventHandler(this.txtSoCTGS_LostFocus);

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
            this.ucTK_MaDM_Left.cbb_GotFocus += new ucTK_MaDM.cbb_GotFocusDelegate(cbbListViewLabel_GotFocus);
            this.ucTK_MaDM_Left.cbb_LostFocus += new ucTK_MaDM.cbb_LostFocusDelegate(cbbListViewLabel_LostFocus);
            this.ucTK_MaDM_Left.cbb_TimKiem_GotFocus += new ucTK_MaDM.cbb_TimKiem_GotFocusDelegate(cbbListView_TimKiem_GotFocus);
            this.ucTK_MaDM_Left.cbb_TimKiem_LostFocus += new ucTK_MaDM.cbb_TimKiem_LostFocusDelegate(cbbListView_TimKiem_LostFocus);
            this.ucTK_MaDM_Right.cbb_GotFocus += new ucTK_MaDM.cbb_GotFocusDelegate(cbbListViewLabel_GotFocus);
            this.ucTK_MaDM_Right.cbb_LostFocus += new ucTK_MaDM.cbb_LostFocusDelegate(cbbListViewLabel_LostFocus);
            this.ucTK_MaDM_Right.cbb_TimKiem_GotFocus += new ucTK_MaDM.cbb_TimKiem_GotFocusDelegate(cbbListView_TimKiem_GotFocus);
            this.ucTK_MaDM_Right.cbb_TimKiem_LostFocus += new ucTK_MaDM.cbb_TimKiem_LostFocusDelegate(cbbListView_TimKiem_LostFocus);

            #region So CTGS OpenForm allow

            // Binds txtSoCTGS to the frmDM_CTGS catalog form through OpenFrmDM, and binds its key
            // presses to OpenFrmSearch.
            this.txtSoCTGS.FormName = "frmDM_CTGS";
            this.txtSoCTGS.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDM);
            this.txtSoCTGS.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearch);
            #endregion

            #region Open FORM DM for CBB
            // autoSetDataTable is turned off for these combos because Load assigns each dataTable
            // explicitly.
            this.cbbMaNTE.openFormNew = new IFS2008_Controls.Delegates.openFormHandleNew(DANHMUC.frmDANHMUC_Parent.OpenFrmDM);
            this.cbbMaNTE.autoSetDataTable = false;
            this.cbbNVU.openFormNew = new IFS2008_Controls.Delegates.openFormHandleNew(DANHMUC.frmDANHMUC_Parent.OpenFrmDM);
            this.cbbNVU.autoSetDataTable = false;
            this.cbbPhongBan.openFormNew = new IFS2008_Controls.Delegates.openFormHandleNew(DANHMUC.frmDANHMUC_Parent.OpenFrmDM);
            this.cbbPhongBan.autoSetDataTable = false;
            this.cbbDTPN.openFormNew = new IFS2008_Controls.Delegates.openFormHandleNew(DANHMUC.frmDANHMUC_Parent.OpenFrmDM);
            this.cbbDTPN.autoSetDataTable = false;
            // DM_Delegate is reached through the type name, so it is static. Each new form
            // replaces the callback, and setDataForCbb on the most recently constructed form
            // receives the catalog updates.
            DANHMUC.frmDANHMUC_Parent.DM_Delegate = new DANHMUC.frmDANHMUC_Parent.DM_DelegateHandel(this.setDataForCbb);
            // All nine combos below feed cbb_selectedIndexChange, which copies the chosen code
            // into the matching column(s) of the current detail row.
            this.cbbPhongBan.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbNVU.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbCHUONG.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbLOAIKHOAN.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbTKNO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbTKCO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbMaNTE.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbTKNB_NO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            this.cbbTKNB_CO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbb_selectedIndexChange);
            // Both TKNB combos share one Validating handler, which tells them apart by Name.
            this.cbbTKNB_NO.Validating += new System.ComponentModel.CancelEventHandler(this.cbbTKNB_NO_Validating);
            this.cbbTKNB_CO.Validating += new System.ComponentModel.CancelEventHandler(this.cbbTKNB_NO_Validating);
            // Each inner combo of the left account picker mirrors its text into the right picker
            // through ucTK_MaDM_cbb_selectedIndexChange.
            foreach (String key in ucTK_MaDM_Left._arrCbb.Keys)
            {
                ucTK_MaDM_Left._arrCbb[key].selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(ucTK_MaDM_cbb_selectedIndexChange);
            }

            #endregion
            
            // One Leave handler serves these text, date and number boxes. txt_Leave dispatches on
            // the sender's Name.
            this.txtDienGiai.Leave += new System.EventHandler(this.txt_Leave);
            this.txtSoHoaDon.Leave += new System.EventHandler(this.txt_Leave);
            this.txtNgayHoaDon.Leave += new System.EventHandler(this.txt_Leave);
            
            this.txtTyGiaTT.Leave += new System.EventHandler(this.txt_Leave);
            this.txtTienVND.Leave += new System.EventHandler(this.txt_Leave);
            this.txtSO_LUONG.Leave += new System.EventHandler(this.txt_Leave);
            this.txtDON_GIA.Leave += new System.EventHandler(this.txt_Leave);
            this.txtTienNTE.Leave += new System.EventHandler(this.txt_Leave);
            this.txtTyGiaTT.TextBoxNumber.ValueChangerEventHandler += new IFS2008_Controls.ValueChangerEventArc(TextBoxNumber_ValueChangerEventHandler);
            this.txtNgayCTU.LostFocus += new System.EventHandler(this.txtNgayNhapXuat_LostFocus);

            // The TKNB combos are subscribed a second time here. Each change therefore runs
            // cbb_selectedIndexChange first and then the TKNO or TKCO handler, in subscription
            // order.
            this.cbbTKNB_NO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbbTKNO_selectedIndexChange);
            this.cbbTKNB_CO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbbTKCO_selectedIndexChange);
            
            tabGridMain.BackColor = this.BackColor;
            tabKeKhaiThue.BackColor = this.BackColor;
            //Thiết lập có sử dụng ghi đồng thời hay không
            cbbTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
            cbbTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;

            lblTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
            lblTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;

            //Thiết lập vị trí khi không thiết định sử dụng ghi đồng thời
            if (SUDUNG_DINHKHOAN_DONGTHOI == false)
            {
                // When simultaneous entries are off, the freed 23 px row is given to both account
                // pickers. Each moves up 23 px and grows 23 px taller. For example, Y=120, H=100
                // becomes Y=97, H=123.
                ucTK_MaDM_Left.Location = new Point(ucTK_MaDM_Left.Location.X, ucTK_MaDM_Left.Location.Y - 23);
                ucTK_MaDM_Left.Size = new Size(ucTK_MaDM_Left.Size.Width, ucTK_MaDM_Left.Size.Height + 23);
                ucTK_MaDM_Right.Location = new Point(ucTK_MaDM_Right.Location.X, ucTK_MaDM_Right.Location.Y - 23);
                ucTK_MaDM_Right.Size = new Size(ucTK_MaDM_Right.Size.Width, ucTK_MaDM_Right.Size.Height + 23);
            }

            //Thiết lập có sử dụng CLK hay không
            if (SUDUNG_CLK == false)
            {
                cbbCHUONG.Visible = false;
                cbbLOAIKHOAN.Visible = false;

                lblCHUONG.Visible = false;
                lblLOAIKHOAN.Visible = false;
                // MoveControl receives a -23 vertical offset and cbbCHUONG.Bottom as its
                // reference. tabBottom then grows by the same 23 px to take the freed space.
                MoveControl(cbbCHUONG.Parent, 0, -23, 0, cbbCHUONG.Bottom);
                tabBottom.Size = new Size(tabBottom.Size.Width, tabBottom.Size.Height + 23);
            }
            else
            {
                cbbCHUONG.EnterTab = false;
                cbbLOAIKHOAN.EnterTab = false;
            }
            #endregion
        }

        /// <summary>
        /// Runs exactly the same path as clicking btnAdd.
        /// </summary>
        private void btnGhiDongThoi_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);

        }

        /// <summary>
        /// Copies the typed text of cbbTKNB_NO or cbbTKNB_CO into TKNB_NO or TKNB_CO of the current
        /// detail row, and does nothing if there is no current row. Unlike cbb_selectedIndexChange,
        /// it is not gated by Enabled or by _handle_cbb_selectedIndexChange. It never sets
        /// e.Cancel, so it never holds focus.
        /// </summary>
        private void cbbTKNB_NO_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = sender as Control;
            
            DataGridViewRow row = dgrChiTiet.CurrentRow;

            if (row == null)
            {
                return;
            }
                        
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
    
        private void cbbListView_TimKiem_GotFocus(object sender)
        {
            lblHelp.Text = MESSAGE_HELP_TIMKIEM;
        }

        private void cbbListView_TimKiem_LostFocus(object sender)
        {
            lblHelp.Text = "";
        }

        /// <summary>
        /// Shows the same literal text as MESSAGE_HELP_CBBLISTVIEWLABEL.
        /// </summary>
        private void cbbListViewLabel_GotFocus(object sender)
        {
            lblHelp.Text = "F3 để mở Form tìm kiếm, click đúp chuột hoặc F9 để mở Form danh mục";
        }

        private void cbbListViewLabel_LostFocus(object sender)
        {
            lblHelp.Text = "";
        }

        /// <summary>
        /// Writes the sender combo's text into the current detail row. Chapter, item and department
        /// fill both their _NO and _CO columns, while the other combos fill one column each. A
        /// disabled sender, the suppression flag, or a missing current row stops it before any
        /// write.
        /// </summary>
        private void cbb_selectedIndexChange(object sender, EventArgs e)
        {
            if (!(sender as Control).Enabled) return;

            if (_handle_cbb_selectedIndexChange) return;
            Control ctr = sender as Control;
            DataGridViewRow row = dgrChiTiet.CurrentRow;
            if (row == null)
                return;
            if (ctr.Name == cbbNVU.Name)
            {
                row.Cells["MA_NVU"].Value = cbbNVU.Text;
            }
            else if (ctr.Name == cbbCHUONG.Name)
            {
                row.Cells["CHUONG_NO"].Value = cbbCHUONG.Text;
                row.Cells["CHUONG_CO"].Value = cbbCHUONG.Text;

            }
            else if (ctr.Name == cbbLOAIKHOAN.Name)
            {
                row.Cells["LOAIKHOAN_NO"].Value = cbbLOAIKHOAN.Text;
                row.Cells["LOAIKHOAN_CO"].Value = cbbLOAIKHOAN.Text;
            }
            else if (ctr.Name == cbbPhongBan.Name)
            {
                row.Cells["PBAN_NO"].Value = cbbPhongBan.Text;
                row.Cells["PBAN_CO"].Value = cbbPhongBan.Text;
            }
            else if (ctr.Name == cbbTKNO.Name)
            {
                row.Cells["TK_NO"].Value = cbbTKNO.Text;
            }
            else if (ctr.Name == cbbTKCO.Name)
            {
                row.Cells["TK_CO"].Value = cbbTKCO.Text;
            }
            else if (ctr.Name == cbbMaNTE.Name)
            {
                row.Cells["MA_NTE"].Value = cbbMaNTE.Text;
            }

            else if (ctr.Name == cbbTKNB_NO.Name)
            {
                row.Cells["TKNB_NO"].Value = cbbTKNB_NO.Text;
            }
            else if (ctr.Name == cbbTKNB_CO.Name)
            {
                row.Cells["TKNB_CO"].Value = cbbTKNB_CO.Text;
            }
            // Every accepted combo change re-evaluates whether the tax-declaration button is
            // shown. If the button ends up hidden while its tab is open, the main grid tab is
            // selected instead.
            inVisible_BtnKKThue();
            if (!btnKeKhaiThue.Visible && tabBottom.SelectedTab == tabKeKhaiThue)
            {
                tabBottom.SelectedTab = tabGridMain;
            }
            if (btnKeKhaiThue.Visible)
            {
                // Reloads the tax codes using the current strWhere_Thue() filter. MA_LHHDV is
                // shown when the filter text contains "true" and hidden when it contains "false".
                // "true" is tested first, and the column is left as is when neither appears.
                cbbDM_THUE.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_THUE\",\"TEN_THUE\",* FROM \"DM_THUE\" where " + strWhere_Thue() + "  ORDER BY \"MA_THUE\"");
                string whereThue = strWhere_Thue();
                if (whereThue.Contains("true"))
                {
                    dgr_KKThue.Columns["MA_LHHDV"].Visible = true;
                }
                else if (whereThue.Contains("false"))
                {
                    dgr_KKThue.Columns["MA_LHHDV"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Commits a left box's value into the current detail row. It also handles the zero-amount
        /// case for txtTienVND, where it offers the tax-declaration tab or a save.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {            
            // The test is on the exact type, and among the subscribed boxes only txtTyGiaTT
            // matches it. Its rate goes into TYGIA_TTE, and the method returns early.
            if (sender.GetType() == typeof(IFS2008_TextBoxNumberUnderline))
            {
                if (!txtTyGiaTT.Enabled) return;
                if (dgrChiTiet.CurrentRow != null)
                    dgrChiTiet.CurrentRow.Cells["TYGIA_TTE"].Value = txtTyGiaTT.TextBoxNumber.Text;

                return;
            }

            if ((sender as TextBoxBase).ReadOnly)
                return;

            Control ctr = sender as TextBoxBase;
            DataGridViewRow row = dgrChiTiet.CurrentRow;

            if (row == null)
                return;

            if (ctr.Name == txtSoHoaDon.Name)
            {
                row.Cells["SO_HDON"].Value = txtSoHoaDon.Text;
            }
            else if (ctr.Name == txtNgayHoaDon.Name)
            {
                // NGAY_HDON changes only when the date box validates. An empty box stores
                // DBNull.Value, and an invalid date leaves the cell unchanged.
                if (txtNgayHoaDon.isValidate)
                {
                    if (txtNgayHoaDon.isTextNull)
                        row.Cells["NGAY_HDON"].Value = DBNull.Value;
                    else
                        row.Cells["NGAY_HDON"].Value = txtNgayHoaDon.Date_DatabaseType;
                }
            }
            else if (ctr.Name == txtDienGiai.Name)
            {
                row.Cells["DIEN_GIAI"].Value = txtDienGiai.Text.Trim();
            }
            else if (ctr.Name == txtTienVND.Name || ctr.Name == txtTienNTE.Name)
            {
                // VND and foreign-currency amounts are written together whichever box lost focus.
                // Receipt lines have no SO_TTDK group (their query does not select it).
                row.Cells["SO_TIEN"].Value = txtTienVND.Text;
                // The VND amount and foreign-currency amount are written together, whichever of
                // the two boxes lost focus.
                row.Cells["LUONG_NTE"].Value = txtTienNTE.Text;
            }
            else if (ctr.Name == txtSO_LUONG.Name || ctr.Name == txtDON_GIA.Name)
            {
                // SO_LUONG and DGIA_HANG are always written as a pair, whichever of the two boxes
                // lost focus.
                row.Cells["SO_LUONG"].Value = txtSO_LUONG.Text;
                row.Cells["DGIA_HANG"].Value = txtDON_GIA.Text;
            }
            // The zero branch applies only when txtTienVND itself left with value 0. Every other
            // box, and any non-zero amount, instead goes to the else branch and re-evaluates the
            // tax button.
            if (ctr.Name == txtTienVND.Name && (ConvertIFS.ToDecimal(txtTienVND.Value) == 0))
            {
                // When the user accepts the tax declaration, the tax tab is opened and btnAdd is
                // focused. boolHandleLeave is held true around that move, and the method returns
                // without the save prompt.
                if (btnKeKhaiThue.Visible && tabBottom.SelectedTab != tabKeKhaiThue && DialogResult.Yes == alert.showDialog("Bạn có muốn kê khai thuế?", alertStyle.YesNo))
                {
                    txtTienVND.boolHandleLeave = true;
                    tabBottom.SelectedTab = tabKeKhaiThue;
                    btnAdd.Focus();
                    txtTienVND.boolHandleLeave = false;
                    return;
                }
                // The save prompt is skipped while the form is closing through Exit (_saveClick)
                // or is not the active form.
                if (!_saveClick)
                {

                    if (!isActive) return;

                    if (DialogResult.Yes == alert.showDialog(MESSAGE_CONFIRM_SAVE, alertStyle.YesNo))
                    {
                        txtTienVND.boolHandleLeave = true;
                        toolbar_tbbtnSave_Click(null, null);
                        txtTienVND.boolHandleLeave = false;
                        return;
                    }
                }

            }
            else
            {
                inVisible_BtnKKThue();

            }
          
            // Always cleared on the fall-through path, so the flag cannot stay set after a normal
            // leave.
            txtTienVND.boolHandleLeave = false;
        }

        /// <summary>
        /// Switches the toolbar between editing and idle layouts. Add, Copy and Edit enable only
        /// Save and Cancel, and record the mode in action. Only Cancel and the default branch reset
        /// action to Default; Save restores the idle buttons but leaves action as it was. Copy and
        /// Delete leave btnInKeKhaiThue's visibility alone, and every other branch hides it.
        /// </summary>
        private void toolbar_click(ToolbarClick e)
        {
            switch (e)
            {
                case ToolbarClick.Add:
                    this.toolbar.tbbtnAdd.Enabled = false;
                    this.toolbar.tbbtnEdit.Enabled = false;
                    this.toolbar.tbbtnCopy.Enabled = false;
                    this.toolbar.tbbtnCancel.Enabled = true;
                    this.toolbar.tbbtnSave.Enabled = true;
                    this.toolbar.tbbtnDel.Enabled = false;
                    this.toolbar.tbbtnRefresh.Enabled = false;
                    this.toolbar.tbbtnPrint.Enabled = false;
                    this.toolbar.tbbtnSearch.Enabled = false;
                    this.btnInKeKhaiThue.Visible = false;
                    this.action = ToolbarClick.Add;
                    break;

                case ToolbarClick.Save:
                    this.toolbar.tbbtnAdd.Enabled = true;
                    this.toolbar.tbbtnEdit.Enabled = true;
                    this.toolbar.tbbtnCopy.Enabled = true;
                    this.toolbar.tbbtnCancel.Enabled = false;
                    this.toolbar.tbbtnSave.Enabled = false;
                    this.toolbar.tbbtnDel.Enabled = true;
                    this.toolbar.tbbtnRefresh.Enabled = true;
                    this.toolbar.tbbtnPrint.Enabled = true;
                    this.toolbar.tbbtnSearch.Enabled = true;
                    this.btnInKeKhaiThue.Visible = false;
                    break;

                case ToolbarClick.Cancel:
                    this.toolbar.tbbtnAdd.Enabled = true;
                    this.toolbar.tbbtnEdit.Enabled = true;
                    this.toolbar.tbbtnCopy.Enabled = true;
                    this.toolbar.tbbtnCancel.Enabled = false;
                    this.toolbar.tbbtnSave.Enabled = false;
                    this.toolbar.tbbtnDel.Enabled = true;
                    this.toolbar.tbbtnRefresh.Enabled = true;
                    this.toolbar.tbbtnPrint.Enabled = true;
                    this.toolbar.tbbtnSearch.Enabled = true;
                    this.action = ToolbarClick.Default;
                    this.btnInKeKhaiThue.Visible = false;
                    break;

                case ToolbarClick.Copy:
                    this.toolbar.tbbtnAdd.Enabled = false;
                    this.toolbar.tbbtnEdit.Enabled = false;
                    this.toolbar.tbbtnCopy.Enabled = false;
                    this.toolbar.tbbtnCancel.Enabled = true;
                    this.toolbar.tbbtnSave.Enabled = true;
                    this.toolbar.tbbtnDel.Enabled = false;
                    this.toolbar.tbbtnRefresh.Enabled = false;
                    this.toolbar.tbbtnPrint.Enabled = false;
                    this.toolbar.tbbtnSearch.Enabled = false;
                    this.action = ToolbarClick.Copy;
                    break;

                case ToolbarClick.Edit:
                    this.toolbar.tbbtnAdd.Enabled = false;
                    this.toolbar.tbbtnEdit.Enabled = false;
                    this.toolbar.tbbtnCopy.Enabled = false;
                    this.toolbar.tbbtnCancel.Enabled = true;
                    this.toolbar.tbbtnSave.Enabled = true;
                    this.toolbar.tbbtnDel.Enabled = false;
                    this.toolbar.tbbtnRefresh.Enabled = false;
                    this.toolbar.tbbtnPrint.Enabled = false;
                    this.toolbar.tbbtnSearch.Enabled = false;
                    this.action = ToolbarClick.Edit;
                    this.btnInKeKhaiThue.Visible = false;
                    break;

                case ToolbarClick.Delete:
                    break;

                default:
                    this.toolbar.tbbtnAdd.Enabled = true;
                    this.toolbar.tbbtnEdit.Enabled = true;
                    this.toolbar.tbbtnCopy.Enabled = true;
                    this.toolbar.tbbtnCancel.Enabled = false;
                    this.toolbar.tbbtnSave.Enabled = false;
                    this.toolbar.tbbtnDel.Enabled = true;
                    this.toolbar.tbbtnRefresh.Enabled = true;
                    this.toolbar.tbbtnPrint.Enabled = true;
                    this.toolbar.tbbtnSearch.Enabled = true;
                    this.action = ToolbarClick.Default;
                    this.btnInKeKhaiThue.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Finds the DM_DTPN entries linked to one or more comma-separated account codes through
        /// the comma list in MATK_LQ. It returns the linked rows and their descendants that have
        /// SPLITS=false. When nothing is linked or the input is empty, it returns every row with a
        /// non-empty PARENT.
        /// </summary>
        private DataTable getDatatableDTPN_ByMA_TK(string strMA_TK)
        {
            //// Kiem tra du lieu cua ma tai khoan.
            if (!strMA_TK.Equals(""))
            {
                string[] arrMA_TK = strMA_TK.Split(',');
                string condition = "";
                foreach (string matk in arrMA_TK)
                {
                    string matk2 = matk.Trim();
                    // Each code becomes a PostgreSQL regex matching it as a whole element of a
                    // comma list: first, middle, last or only. Codes of three or more characters
                    // also match their first three characters. For example, "1121" matches lists
                    // holding 1121 or 112, while "11" matches only 11.
                    matk2 = matk2.Length < 3 ?
                        string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", matk2)
                        : string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", matk2, matk2.Substring(0, 3));
                    condition += condition.Equals("") ? matk2 : '|' + matk2;
                }

                // Tim theo tai khoan.						
                string sql = "SELECT \"MA_DTPN\", \"MATK_LQ\", \"PARENT\" FROM \"DM_DTPN\" WHERE \"MATK_LQ\" ~'{0}' ORDER BY \"MA_DTPN\"";
                // Single quotes are doubled so the pattern stays inside the SQL string literal
                // used with the ~ regex operator.
                sql = string.Format(sql, condition.Replace("'", "''"));
                DataTable table = new DataTable();
                table = m_getData.GetDataTableBySql(sql);

                // Tim theo dia truc phan nganh ket thuc la: MA_DTPN=123&&SPLITS=true&&PARENT=''						
                string condition1 = "";
                string condition2 = "";
                // condition1 matches each linked code exactly. condition2 is built only from
                // linked rows whose PARENT is empty, and matches PARENT values made of that code
                // followed by digits. For example, rows A01 (no parent) and B02 give "^A01$|^B02$"
                // and "^A01\d*$".
                foreach (DataRow row in table.Rows)
                {
                    condition1 += !condition1.Equals("") ?
                         string.Format("|^{0}$", row["MA_DTPN"].ToString())
                         : string.Format("^{0}$", row["MA_DTPN"].ToString());
                    if (row["PARENT"].ToString().Equals(""))
                        condition2 += !condition2.Equals("") ?
                        string.Format("|^{0}\\d*$", row["MA_DTPN"].ToString())
                        : string.Format("^{0}\\d*$", row["MA_DTPN"].ToString());
                }
                // Neu tim thay thi dung.
                if (!condition1.Equals(""))
                {
                    // Keeps rows whose MA_DTPN is one of the linked codes, or whose PARENT extends
                    // a linked root, and only those with SPLITS=false. The OR clause is added only
                    // when condition2 is non-empty.
                    sql = "SELECT \"MA_DTPN\", \"TEN_DTPN\" FROM \"DM_DTPN\" WHERE ({0} {1}) AND \"SPLITS\"=false ORDER BY \"MA_DTPN\"";
                    condition1 = string.Format("\"MA_DTPN\" ~'{0}'", condition1.Replace("'", "''"));
                    if (!condition2.Equals(""))
                        condition2 = string.Format("OR \"PARENT\" ~'{0}'", condition2.Replace("'", "''"));

                    sql = string.Format(sql, condition1, condition2);
                    table = m_getData.GetDataTableBySql(sql);
                    if (table.Rows.Count <= 0)
                    {
                        return table;
                    }
                    else
                        return table;
                }
                // Neu ket qua tim theo cap is 0 thi tim dia tich tiep theo.
                else
                {
                    // When no row is linked to the code, this falls back to rows whose PARENT
                    // is not empty, as in the empty-input branch below.
                    string tam = "SELECT \"MA_DTPN\", \"TEN_DTPN\" FROM \"DM_DTPN\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"";
                    return m_getData.GetDataTableBySql(tam);
                }
            }
            // Neu du lieu tim tren ma tai khoan bang rong thi dung, rong doi voi cap kieu' check_box.			
            else
            {
                string tam = "SELECT \"MA_DTPN\", \"TEN_DTPN\" FROM \"DM_DTPN\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"";
                return m_getData.GetDataTableBySql(tam);

            }
        }

        /// <summary>
        /// Same lookup as getDatatableDTPN_ByMA_TK, but over DM_LQ2 with MA_LQ2 and TEN_LQ2. It
        /// uses the same regex construction, the same root/descendant expansion, and the same
        /// non-empty-PARENT fallback.
        /// </summary>
        private DataTable getDatatableLQ2_ByMA_TK(string strMA_TK)
        {
            //// Kiem tra du lieu cua ma tai khoan.
            if (!strMA_TK.Equals(""))
            {
                string[] arrMA_TK = strMA_TK.Split(',');
                string condition = "";
                foreach (string matk in arrMA_TK)
                {
                    string matk2 = matk.Trim();
                    matk2 = matk2.Length < 3 ?
                            string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", matk2)
                        : string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", matk2, matk2.Substring(0, 3));
                    condition += condition.Equals("") ? matk2 : '|' + matk2;
                }

                // Tim theo tai khoan.						
                string sql = "SELECT \"MA_LQ2\", \"MATK_LQ\", \"PARENT\" FROM \"DM_LQ2\" WHERE \"MATK_LQ\" ~'{0}' ORDER BY \"MA_LQ2\"";
                sql = string.Format(sql, condition.Replace("'", "''"));
                DataTable table = new DataTable();
                table = m_getData.GetDataTableBySql(sql);

                // Tim theo dia truc phan nganh ket thuc la: MA_LQ2=123&&SPLITS=true&&PARENT=''						
                string condition1 = "";
                string condition2 = "";
                foreach (DataRow row in table.Rows)
                {
                    condition1 += !condition1.Equals("") ?
                         string.Format("|^{0}$", row["MA_LQ2"].ToString())
                         : string.Format("^{0}$", row["MA_LQ2"].ToString());
                    if (row["PARENT"].ToString().Equals(""))
                        condition2 += !condition2.Equals("") ?
                        string.Format("|^{0}\\d*$", row["MA_LQ2"].ToString())
                        : string.Format("^{0}\\d*$", row["MA_LQ2"].ToString());
                }
                // Neu tim thay thi dung.
                if (!condition1.Equals(""))
                {
                    sql = "SELECT \"MA_LQ2\", \"TEN_LQ2\" FROM \"DM_LQ2\" WHERE ({0} {1}) AND \"SPLITS\"=false ORDER BY \"MA_LQ2\"";
                    condition1 = string.Format("\"MA_LQ2\" ~'{0}'", condition1.Replace("'", "''"));
                    if (!condition2.Equals(""))
                        condition2 = string.Format("OR \"PARENT\" ~'{0}'", condition2.Replace("'", "''"));

                    sql = string.Format(sql, condition1, condition2);
                    table = m_getData.GetDataTableBySql(sql);
                    if (table.Rows.Count <= 0)
                    {
                        return table;
                    }
                    else
                    {
                        return table;
                    }
                }
                // Neu ket qua tim theo cap is 0 thi tim dia tich tiep theo.
                else
                {
                    string tam = "SELECT \"MA_LQ2\", \"TEN_LQ2\" FROM \"DM_LQ2\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_LQ2\"";
                    return m_getData.GetDataTableBySql(tam);
                }
            }
            // Neu du lieu tim tren ma tai khoan bang rong thi dung, rong doi voi cap kieu' check_box.			
            else
            {
                string tam = "SELECT \"MA_LQ2\", \"TEN_LQ2\" FROM \"DM_LQ2\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_LQ2\"";
                return m_getData.GetDataTableBySql(tam);
            }
        }

        /// <summary>
        /// Derives the picker key by dropping the sender name's first three characters and
        /// prefixing "DM_". For example, "cbbDTPN" becomes "DM_DTPN". The right picker's combo
        /// under that key then receives the same text. Only the first matching key is updated.
        /// </summary>
        private void ucTK_MaDM_cbb_selectedIndexChange(object sender, EventArgs e)
        {
            IFS2008_Controls.IFS2008_cbbListview_Label ctr = sender as IFS2008_Controls.IFS2008_cbbListview_Label;
            foreach (string key in ucTK_MaDM_Left._arrCbb.Keys)
            {
                if ("DM_" + ctr.Name.Remove(0, 3) == key)
                {
                    ((Control)ucTK_MaDM_Right._arrCbb[key]).Text = ctr.Text;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes SO_TIEN when the first character after the key differs from the sign captured at
        /// KeyDown. Because that sign is "-" or "", this holds on every key-up except when the text
        /// began and still begins with "-". For example, "-5" edited to "5" is written, while "-5"
        /// edited to "-56" is not. An empty box writes nothing.
        /// </summary>
        private void txtTienVND_KeyUp(object sender, KeyEventArgs e)
        {
            string tamp = txtTienVND.Text;
            if (tamp.Length > 0)
            {
                tamp = tamp.Substring(0, 1);
                if (!tamp.Equals(dau_txtTienVND_KeyDown))
                {
                    ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
                    ConvertIFS.ToDecimal(txtTienVND.Value);
                    DataGridViewRow row = dgrChiTiet.CurrentRow;
                    
                    if (row == null) return;
                    row.Cells["SO_TIEN"].Value = txtTienVND.Text;
                }
            }
        }

        /// <summary>
        /// Records whether the amount began with "-" before the key was processed, so KeyUp can see
        /// a sign change.
        /// </summary>
        private void txtTienVND_KeyDown(object sender, KeyEventArgs e)
        {

            string a = txtTienVND.Text;
            if (a.Length > 0)
            {
                a = a.Substring(0, 1);
                if (a.Equals("-"))
                {
                    dau_txtTienVND_KeyDown = "-";
                }
                else
                {
                    dau_txtTienVND_KeyDown = "";
                }
            }
            else
            {
                dau_txtTienVND_KeyDown = "";
            }
        }

        private void txtSoCTGS_GotFocus(object sender, EventArgs e)
        {
            lblHelp.Text = "F3 để mở Form tìm kiếm, click đúp chuột hoặc F9 để mở Form danh mục";
        }

        private void txtSoCTGS_LostFocus(object sender, EventArgs e)
        {
            lblHelp.Text = "";
        }

        /// <summary>
        /// Keeps SO_LUONG in step with typing. txt_Leave writes it again together with the unit
        /// price.
        /// </summary>
        private void txtSO_LUONG_KeyUp(object sender, KeyEventArgs e)
        {
            // Cập nhật số lượng vào dòng đang được chọn
            DataGridViewRow drv = dgrChiTiet.CurrentRow;

            if (drv == null)
                return;
            drv.Cells["SO_LUONG"].Value = txtSO_LUONG.Text;
        }

        private void txtDON_GIA_KeyUp(object sender, KeyEventArgs e)
        {
            // Cập nhật đơn giá hàng vào dòng đang được chọn
            DataGridViewRow drv = dgrChiTiet.CurrentRow;

            if (drv == null)
                return;
            drv.Cells["DGIA_HANG"].Value = txtDON_GIA.Text;
        }

        /// <summary>
        /// Holds _saveClick true during Close so the focus-leave that closing triggers does not
        /// raise txt_Leave's zero-amount save prompt. FormClosing still asks about saving.
        /// </summary>
        private void toolbar_tbbtnExit_Click(object sender, EventArgs e)
        {
            this._saveClick = true;

            this.Close();

            this._saveClick = false;
        }

        /// <summary>
        /// Prompts only in Edit, Add or Copy mode. Yes validates and saves, and closes only if both
        /// succeed. A failed validation or a refused save keeps the form open, and a refused save
        /// also returns it to the idle, read-only layout. No closes without saving, and Cancel or
        /// any other result keeps the form open.
        /// </summary>
        private void frmCNCT_HH2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The save prompt covers Edit, Add and Copy. Default and any other state close without
            // asking.
            if (action == ToolbarClick.Edit || action == ToolbarClick.Add || action == ToolbarClick.Copy)
            {
                DialogResult dlr = alert.showDialog(MESSAGE_CONFIRM_SAVE, alertStyle.YesNoCancel);
                if (dlr == DialogResult.Yes)
                {
                    if (IsValid())
                    {
                        if (!SaveData())
                        {
                            dgrLeft.Enabled = true;
                            btnGoTo.Enabled = true;
                            toolbar_click(ToolbarClick.Default);
                            ReadOnlyControl(true);
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if (dlr == DialogResult.No)
                {
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void frmCNCT_BL_NN_Load(object sender, EventArgs e)
        {
            // Must run first, because every catalog load below and both account pickers use this
            // data helper.
            getDataIFS = new WELTADOR.Data.GetDataIFS(m_getData, m_updateData);
            ucTK_MaDM_Left.m_getData = m_getData;
            ucTK_MaDM_Left.getData = getDataIFS;
            ucTK_MaDM_Left.BindControl();

            ucTK_MaDM_Right.m_getData = m_getData;
            ucTK_MaDM_Right.getData = getDataIFS;
            ucTK_MaDM_Right.BindControl();

            
            cbbDTPN.dataTable = getDataIFS.GetDTPhapNhan();


            action = ToolbarClick.Default;
            ReadOnlyControl(true);
            ((IFS2008_Controls.IFS2008_TextBox)txtUSERS__USER_NAME).Text = frmParent.m_strUser;



            // Default codes that no longer exist in their catalogs are blanked in the shared
            // frmParent.m_htBienht. After this, the related DEFA_ properties return "" instead of
            // a stale code.
            if (!getDataIFS.IsExits("DM_NVON", "MA_NVON", IFS2008_Controls.frmParent.m_htBienht["DEFA_NGUONVON"].ToString()))
                IFS2008_Controls.frmParent.m_htBienht["DEFA_NGUONVON"] = "";

            if (!getDataIFS.IsExits("DM_CHUONG", "MA_CHUONG", IFS2008_Controls.frmParent.m_htBienht["DEFA_MACHUONG"].ToString()))
                IFS2008_Controls.frmParent.m_htBienht["DEFA_MACHUONG"] = "";

            if (!getDataIFS.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", IFS2008_Controls.frmParent.m_htBienht["DEFA_MALOAIKHOAN"].ToString()))
                IFS2008_Controls.frmParent.m_htBienht["DEFA_MALOAIKHOAN"] = "";
            SUDUNG_DUYET_CTU = WELTADOR.ConvertIFS.ToBoolean(getDataIFS.GetGIA_TRI_BIEN_HT("SUDUNG_DUYET_CTU"));
          

            // The CTGS panel appears only when the bookkeeping form equals this literal. Otherwise
            // the voucher-number, voucher-date and posting-date panels all shift right by the CTGS
            // panel's right edge minus the posting-date panel's right edge. For example, 600 − 450
            // moves each by 150 px.
            if (getDataIFS.GetGIA_TRI_BIEN_HT("DEFA_HINHTHUC_SOKT").ToString() == "Chứng từ ghi sổ")
            {
                pnlCTGS.Visible = true;
            }
            else
            {
                pnlCTGS.Visible = false;
                int h = pnlCTGS.Right - pnlNgayHT.Right;
                pnlSoPhieu.Location = new Point(pnlSoPhieu.Location.X + h, pnlSoPhieu.Location.Y);
                pnlNgayNhapXuat.Location = new Point(pnlNgayNhapXuat.Location.X + h, pnlNgayNhapXuat.Location.Y);
                pnlNgayHT.Location = new Point(pnlNgayHT.Location.X + h, pnlNgayHT.Location.Y);
            }
            // Both grids are first bound with the key "-1", before any voucher is chosen.
            dgrLeft_Bind(GetCTKT("-1"));
            dgrLeft_Format();

            dgrChiTiet_Bind("-1");
            dgrChiTiet_Format();


            cbbMaNTE.dataTable = getDataIFS.GetNgoaiTe();


            // Voucher types are limited to NN_1N values 1 or 2, GHICHU KTCB and enabled entries,
            // excluding CTKC, and are ordered by MA_CTU.
            string sql = @"(""NN_1N"" = '1' or ""NN_1N"" = '2') and ""GHICHU"" = 'KTCB' AND ""ENABLED"" = 'TRUE' and ""MA_CTU"" != 'CTKC'";
            cbbLoaiCTU.dataTable = getDataIFS.GetDM_CTUKT(sql, @"""MA_CTU""");

            cbbNVU.dataTable = getDataIFS.GetDM_NVU();
            cbbCHUONG.dataTable = getDataIFS.GetDM_CHUONG();
            cbbPhongBan.dataTable = getDataIFS.GetDM_PBAN();
            cbbLOAIKHOAN.dataTable = getDataIFS.GetDM_LOAIKHOAN();
            cbbTKNO.dataTable = getDataIFS.GetDM_TK();
            // Gives cbbTKCO its own DataTable instead of the same instance held by cbbTKNO.
            cbbTKCO.dataTable = cbbTKNO.dataTable.Copy();

            // The off-balance account combos list only accounts whose MA_TK starts with "0", each
            // loaded by its own query.
            cbbTKNB_NO.dataTable = getDataIFS.GetDM_TK2(@"""MA_TK"" like '0%'");
            cbbTKNB_CO.dataTable = getDataIFS.GetDM_TK2(@"""MA_TK"" like '0%'");
            loadGridThue(key1);
            createEventGridThue();
            // Static registration, so the most recently loaded instance is the one referenced
            // through frmCNCT_KT_loc.
            frmCNCT_BL_NN.frmCNCT_KT_loc = this;
            btnInKeKhaiThue.Visible = false;
            bool chonPhongBan = true;
            // The department combo stays visible unless SUDUNG_PHONGBAN is present, non-null and
            // equal to "false" in any letter case.
            if (frmParent.m_htBienht.Contains("SUDUNG_PHONGBAN") && frmParent.m_htBienht["SUDUNG_PHONGBAN"] != null && "false".Equals(frmParent.m_htBienht["SUDUNG_PHONGBAN"].ToString().ToLower()))
                chonPhongBan = false;
            cbbPhongBan.Visible = chonPhongBan;
            lblPHONGBAN.Visible = chonPhongBan;
            // Replaces the department list assigned earlier from GetDM_PBAN, so this query's
            // result is what the combo ends up with.
            DataTable tb = GetDM_PHONG();
            cbbPhongBan.dataTable = tb;
            SetChucDanh();
            // With DKTD set, the form opens straight into Add mode, prefilled from
            // TableBindToCTKT.
            if (DKTD)
                LoadFormByDKTD();
        }

        private void chkSLDM_CheckedChanged(object sender, EventArgs e)
        {
            pnlSLDM.Visible = chkSLDM.Checked;
        }
    
        /// <summary>
        /// Loads the current unit's DONVI row from the system database, treating a null unit code
        /// as "". Each column name is mapped to the first row's value as text. The unit must have
        /// at least one row, since Rows[0] is read directly. The loop stops at the first duplicate
        /// column name, so later columns are not added.
        /// </summary>
        private void SetChucDanh()
        {
            string sql = "SELECT  \"TEN_GIAMDOC_TTDV\",\"TEN_THUKHO\",\"KETOAN_TRUONG\", \"THU_QUY\",\"TEN_NLB\" AS \"NGUOILAPPHIEU\",\"CHUCDANH_NLB\",\"CHUCDANH_KTT\",\"CHUCDANH_GD\"" +
                          " FROM \"DONVI\" " +
                          " where \"MA_DONVI\" = '" + (frmParent.m_strMaDV ?? "").Replace("'", "''") + "'";
            _hstChucDanh = new Hashtable();
            DataTable tb = new CGetData(frmParent.m_strConDBSYS).GetDataTableBySql(sql);
            for (int i = 0; i < tb.Columns.Count; i++)
            {
                if (_hstChucDanh.Contains(tb.Columns[i].ColumnName)) break;
                _hstChucDanh.Add(tb.Columns[i].ColumnName, tb.Rows[0][i].ToString());
            }
        }

        /// <summary>
        /// Acts only when TableBindToCTKT has rows. It unlocks the controls, enters Add mode and
        /// appends one grid row per source row. Only columns whose names exist in both tables are
        /// copied; others keep their defaults. dgrChiTiet.DataSource must be a DataTable, since the
        /// as-cast otherwise yields null.
        /// </summary>
        private void LoadFormByDKTD()
        {
            if (TableBindToCTKT != null && TableBindToCTKT.Rows.Count > 0)
            {
                ReadOnlyControl(false);
                toolbar_click(ToolbarClick.Add);
                DataTable tableBind = dgrChiTiet.DataSource as DataTable;

                foreach (DataRow row in TableBindToCTKT.Rows)
                {
                    DataRow r = tableBind.NewRow();
                    foreach (DataColumn col in tableBind.Columns)
                    {
                        string colName = col.ColumnName;
                        if (TableBindToCTKT.Columns.Contains(colName))
                        {
                            r[colName] = row[colName];
                        }
                    }
                    tableBind.Rows.Add(r);

                }

                dgrChiTiet.dataBinding(tableBind);
                // Selects the first voucher type, which is the lowest MA_CTU given the Load
                // ordering. The voucher number is then derived from that type's last number
                // through GenerateNextString.
                cbbLoaiCTU.SelectedIndex = 0;
                this.txtSoCTU.Text = CSupportMethod.GenerateNextString(getDataIFS.GetLastSoCTU(cbbLoaiCTU.Text).ToString());
            }
        }

        private DataTable GetDM_PHONG()
        {

            // No ORDER BY is used, so the departments arrive in whatever order the database
            // returns them.
            string sql = "SELECT \"MA_PBAN\", \"TEN_PBAN\" FROM \"DM_PBAN\"";
            return m_getData.GetDataTableBySql(sql);

        }
    }
}
