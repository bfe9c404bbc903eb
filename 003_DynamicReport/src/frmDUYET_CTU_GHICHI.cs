/*
 * Windows Forms screen that loads accounting vouchers into the dgr grid, filtered by the module
 * picked in cbbPhanHe and the state picked in cbbTrangThai, and runs Save when OK is pressed. The
 * constructor wires every handler and sets which filter panels show. The Load handler then
 * registers the code lookup boxes and buttons, adds a hidden checkbox column, sets the report
 * year's date range and fills the combo boxes. Filling the combo boxes fires the change handlers,
 * which call LocChungTu. Every lookup box and button goes through OpenFormSearch, which builds a
 * catalogue query from the control's name and shows a multi-select dialog. The codes the user
 * picks are written back into the box held in the shared objTextBox field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using IFS2008_Controls;
using WELTADOR;
using KETOAN;

namespace DynamicReport
{
    public partial class frmDUYET_CTU_GHICHI : frmDReport_Parent
    {
        #region Declared variables
        /// <summary>
        /// These constants are matched exactly against cbbPhanHe.Text and cbbTrangThai.Text in the
        /// switch statements. They must stay identical to the items added in LoadDataForCbb.
        /// </summary>
        private const String strKtcb = "Kế toán cơ bản";
        private const String strDuToan = "Dự toán";
        private const String strSodu = "Số dư";
        private const String strTatCa = "Tất cả";
        private const String strDaDuyet = "Đã ghi thu ghi chi";
        private const String strChuaDuyet = "Chưa ghi thu ghi chi";
        private String tblParent = "CTKT";
        private String tblChild = "SLGOC";
        private String strRelation = "Relation_CTKT_CT_CTKT";
        private String strpr_key = "PR_KEY";
        private String strfr_key = "FR_KEY";

        private String strDaduyet = "Đã ghi thu ghi chi thành công";
        private String strChuaduyet = "Bỏ ghi thu ghi chi thành công";
        private String strNoEventChangeState = "Bạn hãy lựa chọn chứng từ";
        private BindingSource masterBindingSource = new BindingSource();
        private BindingSource detailsBindingSource = new BindingSource();
        private System.Data.DataTable dtDuyet = new System.Data.DataTable();
        private System.Data.DataTable dtDaDuyet = new System.Data.DataTable();
        private System.Data.DataTable dtTKDU = new System.Data.DataTable();
        /// <summary>
        /// These lists are filled in addControlToArr and read by addEvent and OpenFormSearch. The
        /// text box lists decide which box a lookup button writes back to.
        /// </summary>
        private ArrayList arrTxtSoDuMa = new ArrayList();
        private ArrayList arrTxtDuToanMa = new ArrayList();
        private ArrayList arrButon = new ArrayList();
        /// <summary>
        /// Holds the text box that the current search dialog writes to. OpenFormSearch or
        /// getTxtControl sets it, and frm_SelectedIDs casts and fills it when the dialog reports a
        /// selection.
        /// </summary>
        private Object objTextBox = new Object();
        /// <summary>
        /// Starts as the current year. On load it is replaced by m_strNamBC when that converts to
        /// an integer, and it then sets the Jan 1 to Dec 31 defaults for the date boxes.
        /// </summary>
        int nambc = DateTime.Now.Year;
        #endregion
        #region Controls
        private System.ComponentModel.IContainer components;
        private IFS2008_GroupBox ifS2008_GroupBox1;
        private IFS2008_ComboBox cbbTrangThai;
        private IFS2008_Label lblTrangThai;
        private IFS2008_Label lblPhanHe;
        private IFS2008_ComboBox cbbPhanHe;
        private IFS2008_Panel pnlSoDu;
        private IFS2008_Label ifS2008_Label10;
        private IFS2008_Label ifS2008_Label11;
        private IFS2008_Label lblSoDu_Tien2;
        private IFS2008_Label lblTK;
        private IFS2008_Label lblSodu_TienCo1;
        private IFS2008_Button btnBoTat;
        private IFS2008_Button btnExit;
        private IFS2008_Button btnOk;
        private IFS2008_Button btnChonTat;
        private IFS2008_Button btnLocCtu;
        private IFS2008_Panel pnlDuToan;
        private IFS2008_Label ifS2008_Label3;
        private IFS2008_DateTextBox txtDuToan_Ngay2;
        private IFS2008_DateTextBox txtDuToan_Ngay1;
        private IFS2008_TextBox txtDuToan_So2;
        private IFS2008_TextBox txtDuToan_So1;
        private IFS2008_Label ifS2008_Label4;
        private IFS2008_Label ifS2008_Label5;
        private IFS2008_Label ifS2008_Label6;
        private IFS2008_Label lblDuToan_TKNB;
        private IFS2008_Label ifS2008_Label8;
        private IFS2008_Label ifS2008_Label9;
        private IFS2008_Label ifS2008_Label12;
        private IFS2008_Label ifS2008_Label13;
        private IFS2008_Mutil_DataGridView dgr;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private IFS2008_Label ifS2008_Label14;
        private IFS2008_Label ifS2008_Label7;
        private IFS2008_ComboBox cbbDuToan_UserName;
        private IFS2008_TextBoxNumber txtSoDu_TienNo1;
        private IFS2008_TextBoxNumber txtSoDu_TienCo1;
        private IFS2008_TextBoxNumber txtSoDu_TienNo2;
        private IFS2008_TextBoxNumber txtSoDu_TienCo2;
        private IFS2008_Label ifS2008_Label24;
        private IFS2008_Label ifS2008_Label23;
        private IFS2008_Label ifS2008_Label21;
        private IFS2008_Label ifS2008_Label19;
        private IFS2008_ComboBox cbbSoDu_UserName;
        private IFS2008_Label ifS2008_Label25;
        private IFS2008_TextBox txtSoDu__DM_TK;
        private IFS2008_TextBox txtSoDu__DM_LOAIKHOAN;
        private IFS2008_TextBox txtSoDu__DM_CHUONG;
        private IFS2008_Button btnSoDu__DM_TK;
        private IFS2008_Button btnSoDu__DM_LOAIKHOAN;
        private IFS2008_Button btnSoDu__DM_CHUONG;
        private IFS2008_TextBox txtDuToan__DM_TK;
        private IFS2008_TextBox txtDuToan__DM_LOAIKHOAN;
        private IFS2008_TextBox txtDuToan__DM_CHUONG;
        private IFS2008_TextBox txtDuToan__DM_LOAIDT;
        private IFS2008_Button btnDuToan__DM_TK;
        private IFS2008_Button btnDuToan__DM_LOAIDT;
        private IFS2008_Button btnDuToan__DM_LOAIKHOAN;
        private IFS2008_Button btnDuToan__DM_CHUONG;
        private IFS2008_Panel pnlDM_DONVI__DM_DONVI;
        private IFS2008_Button btnDM_DONVI__DM_DONVI;
        private IFS2008_TextBox txtDM_DONVI__DM_DONVI;
        private IFS2008_Label lblDM_DONVI__DM_DONVI;
        private IFS2008_TabControl tabctrPhanHe;
        private TabPage tpKTCB;
        private UcLocCTKT ucLocCTKT1;
        private TabPage tpDuToan;
        private TabPage tpSoDu;
        #endregion
        #region contructor
        public frmDUYET_CTU_GHICHI()
        {
            InitializeComponent();
            // The handlers are attached before Load runs, so the SelectedIndex assignments in
            // LoadDataForCbb already trigger cbbPhanHeChange and cbbTrangThaiChange.
            this.Load += new EventHandler(frmDUYET_CTU_GHICHI_Load);
            this.cbbPhanHe.SelectedIndexChanged += new EventHandler(cbbPhanHe_SelectedIndexChanged);
            this.cbbTrangThai.SelectedIndexChanged += new EventHandler(cbbTrangThai_SelectedIndexChanged);       
            this.dgr.changeStateColumns += new IFS2008_Controls.IFS2008_Mutil_DataGridView.dgChangeStateColumns(changeStateColumn);                   
            this.btnBoTat.Click += new EventHandler(btnBoTat_Click);
            this.btnChonTat.Click += new EventHandler(btnChonTat_Click);
            this.btnExit.Click += new EventHandler(btnExit_Click);
            this.btnLocCtu.Click += new EventHandler(btnLocCtu_Click);            
            this.btnOk.Click += new EventHandler(btnOk_Click);
            // The unit filter panels, and the programme and department panels inside ucLocCTKT1,
            // are shown only when m_strMaDVthanhvien is exactly "1".
            if ("1".Equals(IFS2008_Controls.frmParent.m_strMaDVthanhvien))
            {
                pnlDM_DONVI__DM_DONVI.Visible = true;
                ucLocCTKT1.pnlDM_DONVI__DM_DONVI.Visible = true;
                ucLocCTKT1.pnlDM_CTMT__MA_CTMT.Visible = true;
                ucLocCTKT1.pnlDM_PBAN__MA_PBAN.Visible = true;
            }
            Boolean isSUDUNG_SCTMT = true;
            if (frmParent.m_htBienht.Contains("SUDUNG_CTMT") && !(frmParent.m_htBienht["SUDUNG_CTMT"] == null) && frmParent.m_htBienht["SUDUNG_CTMT"].ToString().ToLower().Equals("false"))
            {
                isSUDUNG_SCTMT = false;
            }
            ucLocCTKT1.pnlDM_CTMT__MA_CTMT.Visible = isSUDUNG_SCTMT;
            Boolean isSUDUNG_SPBAN = true;
            if (frmParent.m_htBienht.Contains("SUDUNG_PHONGBAN") && !(frmParent.m_htBienht["SUDUNG_PHONGBAN"] == null) && frmParent.m_htBienht["SUDUNG_PHONGBAN"].ToString().ToLower().Equals("false"))
            {
                isSUDUNG_SPBAN = false;
            }
            ucLocCTKT1.pnlDM_PBAN__MA_PBAN.Visible = isSUDUNG_SPBAN; 
        }
        #endregion
        #region load Form
        private void frmDUYET_CTU_GHICHI_Load(object sender, EventArgs e)
        {
            try
            {
                // addControlToArr must run before addEvent, because addEvent attaches handlers
                // only to the controls already in the lists.
                addControlToArr();
                this.addEvent();                   
                // The new checkbox column goes in at index 1, so the grid's existing first column
                // stays at index 0. Both are then hidden.
                DataGridViewCheckBoxColumn lstCheck = new DataGridViewCheckBoxColumn();
                lstCheck.Name = "Thuchi";
                lstCheck.HeaderText = "Thu chi";
                this.dgr.Columns.Insert(1, lstCheck);
                this.dgr.Columns[1].Width = 40;
                this.dgr.Columns[0].Visible = false;
                this.dgr.Columns[1].Visible = false;
                // The filter user control shares this form's data access object for its own
                // queries.
                ucLocCTKT1.m_getData = m_getData;
            }
            catch (Exception w) 
            {
                ExceptionHandler.Process(w);
            }
            // If m_strNamBC is empty or not numeric, the exception is reported and nambc keeps the
            // current year. The date defaults below still run.
            try
            {
                nambc = System.Convert.ToInt32(m_strNamBC);
            }
            catch (Exception ex) { ExceptionHandler.Process(ex); }
            // isSetTextAuto is switched off before the dates are assigned, so the Jan 1 and Dec 31
            // values of nambc are kept. For a year Y the range is 1/1/Y to 31/12/Y.
            this.ucLocCTKT1.txtCTKT__NGAY_CTU_1.isSetTextAuto = false;
            this.ucLocCTKT1.txtCTKT__NGAY_CTU_2.isSetTextAuto = false;
            this.ucLocCTKT1.txtCTKT__NGAY_CTU_1.Date_DatabaseType = new DateTime(nambc, 1, 1);
            this.ucLocCTKT1.txtCTKT__NGAY_CTU_2.Date_DatabaseType = new DateTime(nambc, 12, 31);
            this.txtDuToan_Ngay1.isSetTextAuto = false;
            this.txtDuToan_Ngay2.isSetTextAuto = false;
            this.txtDuToan_Ngay1.Date_DatabaseType = new DateTime(nambc, 1, 1);
            this.txtDuToan_Ngay2.Date_DatabaseType = new DateTime(nambc, 12, 31);
            // LoadDataForCbb fires the module handler once through SelectedIndex = 0. The explicit
            // cbbPhanHeChange call that follows runs the tab switch and LocChungTu a second time.
            LoadDataForCbb();
            cbbPhanHeChange();
            // The amount filter boxes are cleared after loading, so no amount limit applies to the
            // first filter.
            this.txtSoDu_TienCo1.Text = "";
            this.txtSoDu_TienCo2.Text = "";
            this.txtSoDu_TienNo1.Text = "";
            this.txtSoDu_TienNo2.Text = "";
            this.ucLocCTKT1.txtCTKT__SO_TIEN_1.Text = "";
            this.ucLocCTKT1.txtCTKT__SO_TIEN_2.Text = "";
            
        }
        #endregion
        #region Sự kiện
        private void cbbPhanHe_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbbPhanHeChange();
            }
            catch (Exception e1) { ExceptionHandler.Process(e1); }

        }

        private void cbbTrangThai_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbbTrangThaiChange();
            }
            catch (Exception e1) { ExceptionHandler.Process(e1); }
        }
        

        /// <summary>
        /// getStrTrangThai gives the message to show. When it equals strNoEventChangeState, a
        /// warning is shown and nothing is saved. An empty message does nothing. Any other message
        /// is shown as information only when Save returns true.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            String stralert = getStrTrangThai();
            if (!stralert.Equals("") && stralert.Equals(strNoEventChangeState))
            {
                alert.showDialog(stralert, alertStyle.Warring);
                return;
            }
            if (!stralert.Equals(""))
            {
                if (Save())
                {
                    alert.showDialog(stralert, alertStyle.Information);
                }
            }
        }        

        private void btnLocCtu_Click(object sender, EventArgs e)
        {
            
            // LocChungTu runs only when Validate accepts the current module text.
            if (Validate(this.cbbPhanHe.Text))
            {                
                LocChungTu();
            }
        }   

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnChonTat_Click(object sender, EventArgs e)
        {
            ChonTat();
        }

        private void btnBoTat_Click(object sender, EventArgs e)
        {
            BoTat();
        }
        #endregion
        #region Support Functions
        /// <summary>
        /// Only the basic accounting entry is added to cbbPhanHe, so SelectedIndex = 0 selects it.
        /// cbbTrangThai gets three items in a fixed order (unsorted), and index 2 selects
        /// strChuaDuyet as the default state.
        /// </summary>
        private void LoadDataForCbb()
        {            
            this.cbbPhanHe.Sorted = false;            
            this.cbbPhanHe.Items.Add(strKtcb);            
            this.cbbPhanHe.SelectedIndex = 0;            
            this.cbbTrangThai.Sorted = false;
            this.cbbTrangThai.Items.Add(strTatCa);
            this.cbbTrangThai.Items.Add(strDaDuyet);
            this.cbbTrangThai.Items.Add(strChuaDuyet);            
            this.cbbTrangThai.SelectedIndex = 2;
            // Every user name from USERS is added to both user combo boxes, in the order the query
            // returns them.
            String strsql = "select \"USER_NAME\" from \"USERS\" order by \"USER_NAME\"";
            System.Data.DataTable dtTC = m_getData.GetDataTableBySql(strsql);
            for (int i = 0; i <  dtTC.Rows.Count; i++)
            {
                cbbDuToan_UserName.Items.Add(dtTC.Rows[i][0].ToString());
                cbbSoDu_UserName.Items.Add(dtTC.Rows[i][0].ToString());
            }
            
        }

        /// <summary>
        /// Only the budget and balance panels are toggled, from the second and third arguments.
        /// </summary>
        private void changeState(Boolean booKTCB, Boolean booDuToan, Boolean booSoDu)
        {            
            pnlDuToan.Visible = booDuToan;
            pnlSoDu.Visible = booSoDu;
        }

        private void cbbPhanHeChange()
        {
            // The switch picks the tab page for the module. The budget case also resets its date
            // range to the report year. Text that matches no constant leaves the tab unchanged.
            switch (this.cbbPhanHe.Text)
            {                
                case strKtcb:
                    this.tabctrPhanHe.SelectedTab = tpKTCB;
                    break;
                case strDuToan:           
                    this.tabctrPhanHe.SelectedTab = tpDuToan;                    
                    txtDuToan_Ngay1.Date_DatabaseType = new DateTime(nambc, 1, 1);
                    txtDuToan_Ngay2.Date_DatabaseType = new DateTime(nambc, 12, 31);
                    break;
                case strSodu:
                    this.tabctrPhanHe.SelectedTab = tpSoDu;                    
                    break;
            }
            // The voucher filter runs only when a module is selected, so an empty combo box loads
            // nothing.
            if (!cbbPhanHe.Text.Equals(""))
            {
                LocChungTu();
            }
        }

        private void cbbTrangThaiChange()
        {
            LocChungTu();
        }
        #endregion
        #region Tim ma
        /// <summary>
        /// Each lookup button opens the search dialog on click. Each code text box gets a KeyDown
        /// handler and uses OpenFormSearch as its kpFunc. This works only on controls already added
        /// to the lists.
        /// </summary>
        private void addEvent()
        {
            try
            {
                for (int i = 0; i < arrButon.Count; i++)
                {
                    ((IFS2008_Button)arrButon[i]).Click += new EventHandler(btn_Click);
                }
                for (int i = 0; i < arrTxtDuToanMa.Count; i++)
                {
                    IFS2008_TextBox txt = (IFS2008_TextBox)arrTxtDuToanMa[i];                    
                    txt.KeyDown += new KeyEventHandler(txt_KeyDown);                    
                    txt.kpFunc = OpenFormSearch;
                }
                for (int i = 0; i < arrTxtSoDuMa.Count; i++)
                {
                    IFS2008_TextBox txt = (IFS2008_TextBox)arrTxtSoDuMa[i];                                        
                    txt.KeyDown += new KeyEventHandler(txt_KeyDown);                                                            
                    txt.kpFunc = OpenFormSearch;
                    
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        private void btn_Click(Object sender, EventArgs e)
        {
            try
            {
                this.OpenFormSearch(sender);
            }
            catch (Exception ec)
            {
                ExceptionHandler.Process(ec);
            }
        }

        /// <summary>
        /// Return or Tab on a non-empty box opens the lookup. An empty box lets focus move on
        /// without a search.
        /// </summary>
        private void txt_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                IFS2008_TextBox txt = (IFS2008_TextBox)sender;
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (txt.Text != "")
                        this.OpenFormSearch(sender);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// The text box lists are not cleared before adding, unlike arrButon. The unit filter box
        /// is not in either text list, so OpenFormSearch handles it in a separate DM_DONVI branch.
        /// </summary>
        private void addControlToArr()
        {
            try
            {
                #region get ten ma
                arrTxtSoDuMa.Add(txtSoDu__DM_CHUONG);
                arrTxtSoDuMa.Add(txtSoDu__DM_LOAIKHOAN);
                arrTxtSoDuMa.Add(txtSoDu__DM_TK);

                arrTxtDuToanMa.Add(txtDuToan__DM_LOAIDT);
                arrTxtDuToanMa.Add(txtDuToan__DM_CHUONG);
                arrTxtDuToanMa.Add(txtDuToan__DM_LOAIKHOAN);
                arrTxtDuToanMa.Add(txtDuToan__DM_TK);


                arrButon.Clear();
                arrButon.Add(btnDuToan__DM_LOAIDT);
                arrButon.Add(btnDuToan__DM_CHUONG);
                arrButon.Add(btnDuToan__DM_LOAIKHOAN);
                arrButon.Add(btnDuToan__DM_TK);
                arrButon.Add(btnSoDu__DM_CHUONG);
                arrButon.Add(btnSoDu__DM_LOAIKHOAN);
                arrButon.Add(btnSoDu__DM_TK);
                arrButon.Add(btnDM_DONVI__DM_DONVI);


                #endregion

            }
            catch (Exception r)
            {
                ExceptionHandler.Process(r);
            }
        }
        /// <summary>
        /// Returns true as soon as any item of arrText equals the first column of any row, ignoring
        /// case. For example, "ab" matches a row whose code is "AB". An empty list or an empty
        /// table gives false.
        /// </summary>
        private Boolean ValidateTextBox(System.Data.DataTable dt,ArrayList arrText)
        {            
            for (int i = 0; i < arrText.Count; i++)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (dt.Rows[j][0].ToString().ToLower().Equals(arrText[i].ToString().ToLower()))
                    {
                        return true;
                    }
                }                
            }
            return false;
        }
        /// <summary>
        /// The part of the control name after "__" names the catalogue table. For
        /// txtDuToan__DM_CHUONG the key is DM_CHUONG, the code column is MA_CHUONG and the name
        /// column is TEN_CHUONG.
        /// </summary>
        private void OpenFormSearch(Object sender)
        {
            String txtkeyName = "";
            String strsql = "";
            String txtName = "";
            String txtButonName = "";

            String strMaNhom = "";
            String strTenNhom = "";
            if (sender.GetType() == typeof(IFS2008_TextBox))
            {
                IFS2008_TextBox txtbox = (IFS2008_TextBox)sender;
                txtkeyName = txtbox.Name.Substring(txtbox.Name.IndexOf("__") + 2);
                txtName = txtbox.Name;
            }
            else if (sender.GetType() == typeof(IFS2008_Button))
            {
                IFS2008_Button btn = (IFS2008_Button)sender;
                txtkeyName = btn.Name.Substring(btn.Name.IndexOf("__") + 2);
                txtButonName = btn.Name;
            }
            // DM_CTGS uses an SO_ prefix instead of MA_, so Substring(2) gives "_CTGS" and the
            // code column is SO_CTGS. Every other key takes the text from its first underscore, so
            // "DM_X" becomes MA_X and TEN_X.
            if (!txtkeyName.Equals(""))
            {
                if (txtkeyName.Equals("DM_CTGS"))
                {
                    strMaNhom = "SO" + txtkeyName.Substring(2);
                }
                else
                {
                    strMaNhom = "MA" + txtkeyName.Substring(txtkeyName.IndexOf('_'));
                }

                strTenNhom = "TEN" + txtkeyName.Substring(txtkeyName.IndexOf('_'));

                #region get ma ten rieng
                // For the DM_CTUKT table the derived MA_CTUKT and TEN_CTUKT are replaced by the
                // column names MA_CTU and TEN_CTU.
                if (strMaNhom.Equals("MA_CTUKT"))
                {
                    strMaNhom = "MA_CTU";
                    strTenNhom = "TEN_CTU";
                }
                #endregion

            }
            else
            {
                // A control whose name yields no key text makes no query and opens no dialog.
                return;
            }
            #region Chuoi sql
            if (txtName.Equals(txtSoDu__DM_TK.Name) || txtButonName.Equals(btnSoDu__DM_TK.Name))
            {
                // The balance account lookup lists only accounts whose SPLITS flag is 'TRUE'.
                strsql = "select DISTINCT dmtk.\"MA_TK\", dmtk.\"TEN_TK\" FROM \"DM_TK\" dmtk, \"SODU_DKY\" sddk WHERE dmtk.\"MA_TK\"=dmtk.\"MA_TK\" and dmtk.\"SPLITS\"='TRUE' order by \"MA_TK\"";
            }                        
            else if (txtName.Equals(txtDuToan__DM_TK.Name) || txtButonName.Equals(btnDuToan__DM_TK.Name))
            {
                // PostgreSQL regex match for the budget account lookup. It accepts codes that
                // start with 008 or 009 and have at least one more character, or the exact code
                // 004. For example, 0081 matches, but 008 and 0041 do not.
                strsql = "SELECT \"MA_TK\", \"TEN_TK\" FROM \"DM_TK\" WHERE \"MA_TK\" ~'^00[89].+|^004$' ORDER BY \"MA_TK\" ASC";
            }
 
            else if ((!txtName.Equals("") && txtName.Substring(txtName.IndexOf("__") + 2).Equals("DM_LOAIKHOAN")) || (!txtButonName.Equals("") && txtButonName.Substring(txtButonName.IndexOf("__") + 2).Equals("DM_LOAIKHOAN")))
            {
                // A code here is MA_LOAI and MA_LOAIKHOAN joined by a dot, so "A" and "B" give
                // "A.B". Only rows with SPLITS = 'FALSE' are listed.
                strsql = "select (\"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\") AS \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\" FROM \"DM_LOAIKHOAN\" WHERE \"SPLITS\"='FALSE'";
            }            
            else
            {
                // Generic case: the two derived columns are read from the table named by the key
                // and ordered by the code column.
                strsql = "select \"" + strMaNhom + "\", \"" + strTenNhom + "\" from \"" + txtkeyName + "\" order by \"" + strMaNhom + "\"";
            }
            #endregion

            System.Data.DataTable dtDM = m_getData.GetDataTableBySql(strsql);
            // When typing in a box, the dialog is skipped if any entered value already exists as a
            // code in the query result. The dialog opens only when no value matches, or when a
            // button was used.
            if (sender.GetType() == typeof(IFS2008_TextBox))
            {
                IFS2008_TextBox txtbox = (IFS2008_TextBox)sender;
                if (ValidateTextBox(dtDM, splitStringByComma(txtbox.Text)))
                {
                    return;
                }
            }
            #region cac column hien thi
            // Column captions come from m_htHeaderDgr_vi when it has a non-empty entry. Otherwise
            // the raw column name is shown as the header.
            Hashtable htRelation = new System.Collections.Hashtable();
            if (!(frmParent.m_htHeaderDgr_vi[strMaNhom] == null || "".Equals(frmParent.m_htHeaderDgr_vi[strMaNhom].ToString())))
            {
                htRelation.Add(strMaNhom, frmParent.m_htHeaderDgr_vi[strMaNhom].ToString());
            }
            else
            {
                htRelation.Add(strMaNhom, strMaNhom);
            }
            if (!(frmParent.m_htHeaderDgr_vi[strTenNhom] == null || "".Equals(frmParent.m_htHeaderDgr_vi[strTenNhom].ToString())))
            {
                htRelation.Add(strTenNhom, frmParent.m_htHeaderDgr_vi[strTenNhom].ToString());
            }
            else
            {
                htRelation.Add(strTenNhom, strTenNhom);
            }
            #endregion
            #region do rong cac column
            Hashtable htSize = new System.Collections.Hashtable();
            htSize.Add(strMaNhom, 100);
            htSize.Add(strTenNhom, 250);
            #endregion
            // The dialog runs in multi-select mode with checkboxes. It is given the query result,
            // the captions, widths of 100 for the code and 250 for the name, and the code and name
            // column names.
            frmSearch2 frm = new frmSearch2(dtDM, htRelation, htSize, strMaNhom, strTenNhom);
            frm.m_blShowCheckbox = true;
            String txtValue = "";
            // The unit filter box is targeted directly. The module-specific text box lists are not
            // searched for it.
            if ("DM_DONVI".Equals(txtkeyName))
            {
                objTextBox = this.txtDM_DONVI__DM_DONVI;
                txtValue = this.txtDM_DONVI__DM_DONVI.Text;
            }
            else
            {

                ArrayList lstTextBox = new ArrayList();
                // On the basic accounting module both lists are searched, since the box is
                // matched by its name.
                switch (this.cbbPhanHe.Text)
                {
                    case strDuToan:
                        lstTextBox = this.arrTxtDuToanMa;
                        break;
                    case strSodu:
                        lstTextBox = this.arrTxtSoDuMa;
                        break;
                    default:
                        lstTextBox.AddRange(this.arrTxtDuToanMa);
                        lstTextBox.AddRange(this.arrTxtSoDuMa);
                        break;
                }
                // A lookup button is mapped to its text box by swapping its "btn" prefix for
                // "txt", so btnSoDu__DM_TK targets txtSoDu__DM_TK. If no box in the list matches,
                // objTextBox keeps whatever it held before.
                if (!txtName.Equals(""))
                {
                    getTxtControl(txtName, lstTextBox);
                }
                else if (!txtButonName.Equals(""))
                {
                    getTxtControl("txt" + txtButonName.Substring(3), lstTextBox);
                }
                if (objTextBox != null)
                {
                    txtValue = ((IFS2008_TextBox)objTextBox).Text.Trim();
                }
            }

            // The codes already in the target box are split on commas and checked in the dialog.
            // For example, "01,02" pre-checks 01 and 02. The pieces are not trimmed.
            if (txtValue != "")
            {
                ArrayList arrCheck = new ArrayList();

                if (txtValue.Contains(","))
                {
                    arrCheck.AddRange(txtValue.Split(','));
                }
                else
                {
                    arrCheck.Add(txtValue);
                }
                frm.SetCheckedValue(arrCheck);
            }

            // The handler is attached before the modal ShowDialog, so frm_SelectedIDs can write
            // the result into objTextBox while the dialog runs.
            frm.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectedIDs);
            frm.ShowDialog();
        }
        /// <summary>
        /// Only IFS2008_TextBox items whose Name matches exactly are taken. The first match wins
        /// and is stored in objTextBox.
        /// </summary>
        private void getTxtControl(String txtName, ArrayList arr)
        {
            try
            {
                if (!txtName.Equals("") && arr.Count > 0)
                {
                    for (int i = 0; i < arr.Count; i++)
                    {
                        if ((arr[i].GetType() == typeof(IFS2008_TextBox)) && ((IFS2008_TextBox)arr[i]).Name.Equals(txtName))
                        {
                            objTextBox = arr[i];
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Process(e);
            }
        }

        /// <summary>
        /// No selection clears the box, and one selection writes that code. Several selections are
        /// joined with commas and the trailing comma is removed, so "A" and "B" give "A,B". Focus
        /// then goes back to the box.
        /// </summary>
        private void frm_SelectedIDs(System.Collections.ArrayList SelectedIDs)
        {
            IFS2008_TextBox txtbox = (IFS2008_TextBox)objTextBox;
            if (SelectedIDs.Count == 0)
            {
                txtbox.Text = "";
            }
            if (SelectedIDs.Count == 1)
            {
                txtbox.Text = SelectedIDs[0].ToString();
            }
            else if (SelectedIDs.Count > 1)
            {
                String strResult = "";
                for (int i = 0; i < SelectedIDs.Count; i++)
                {
                    strResult += SelectedIDs[i].ToString() + ",";
                }
                if (strResult.EndsWith(","))
                {
                    strResult = strResult.Remove(strResult.Length - 1);
                }
                txtbox.Text = strResult;
            }
            txtbox.Focus();
        }
        private void txtKTCB_MA_TKDU_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// This runs on the grid's changeStateColumns event. When a SO_TIEN column exists in the
        /// master or child grid, it is right-aligned and given number formatting. Convert.ToChar
        /// throws unless m_strSepaNumber is exactly one character, and the catch below then reports
        /// the error.
        /// </summary>
        private void changeStateColumn()
        {
            try
            {
                if (this.dgr.Columns["SO_TIEN"] != null)
                {
                    this.dgr.SetAlignInColumn(this.dgr.Columns["SO_TIEN"].Index, DataGridViewContentAlignment.TopRight);
                    this.dgr.setNumberFormat(this.dgr.Columns["SO_TIEN"].Index, true, false, System.Convert.ToChar(IFS2008_Controls.frmParent.m_strSepaNumber));
                    this.dgr.setDecimalCol();
                    this.dgr.addDecimalCol(this.dgr.Columns["SO_TIEN"].Index, 20, true);
                    // The current row's SO_TIEN cell also gets its alignment set directly. This is
                    // skipped when the grid has no current cell.
                    if (this.dgr.CurrentCell != null)
                    {
                        this.dgr["SO_TIEN", this.dgr.CurrentCell.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopRight;

                    }
                }
                if (this.dgr.DGVChild.Columns["SO_TIEN"] != null)
                {
                    this.dgr.DGVChild.SetAlignInColumn(this.dgr.DGVChild.Columns["SO_TIEN"].Index, DataGridViewContentAlignment.MiddleRight);
                    this.dgr.DGVChild.setNumberFormat(this.dgr.DGVChild.Columns["SO_TIEN"].Index, true, false, System.Convert.ToChar(IFS2008_Controls.frmParent.m_strSepaNumber));
                    this.dgr.DGVChild.setDecimalCol();
                    this.dgr.DGVChild.addDecimalCol(this.dgr.DGVChild.Columns["SO_TIEN"].Index, 20, true);
                }
            }
            catch (Exception exx) { ExceptionHandler.Process(exx); }

        }        
    }
}
