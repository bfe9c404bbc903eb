/*
 * Runs a data-entry screen for opening balances built on frmCNCT_KT_Parent, with a grid
 * (dgrNhapSoDu), a panel of lookup combos, and amount text boxes. The constructor wires the event
 * handlers and reads the SUDUNG_CTMT and SUDUNG_PHONGBAN switches from the shared
 * frmParent.m_htBienht table. frmsodu2_Load then creates getDataIFS, binds every combo's data
 * source to it, loads the balances and total row, and enters a starting row. After that, any edit
 * to a foreign-currency amount or the exchange rate is multiplied through to the local amount box,
 * and an overflow rejects the edit. The grid's Paint handler shades each row by its DA_DUYET flag.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using IFS2008_Controls;
using Delegates = IFS2008_Controls.Delegates;
using WELTADOR.Data;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Threading;
using Microsoft.Win32;
using IFS2008_DataAccess;

#endregion

namespace KETOAN
{
    public partial class frmsodu : KETOAN.frmCNCT_KT_Parent
    {
        #region Variables

        /// <summary>
        /// txtTGia_ValueChangerEventHandler sets this to true before recomputing. The two
        /// foreign-currency handlers set it to false when the computed amount reaches the box
        /// limit, which is how the rate handler learns it must cancel the new rate.
        /// </summary>
        private bool blAcceppTyGiaChange = true;//true: chap nhan nhap ty gia, false: khong cho phep nguoi dung nhap ty gia khac 1:
        /// <summary>
        /// Defaults to true and is turned off only by the constructor. frmsodu2_Load uses it to
        /// hide lbCTMT and cbCTMT.
        /// </summary>
        private bool booSuDungCTMT = true;
        /// <summary>
        /// Same pattern as booSuDungCTMT, but for the SUDUNG_PHONGBAN switch, which hides lbPBAN
        /// and cbPBAN.
        /// </summary>
        private bool booSuDungPBAN = true;
        private bool blImport = false;
        private IFS2008_Controls.IFS2008_Label lbHelpDisableRow = new IFS2008_Controls.IFS2008_Label();

        private IFS2008_Controls.frmWaiting frmdl;
        private Thread th;
        string filImport = "";
        DataTable tbImport;
        private DataTable tbOlde;
        private bool blChangApterOpenDM = false;
        private DataTable dtDM_DTPN;
        private DataTable dtDM_DTTH;
        string idApterRefesh = "";
        private int intTHANG_HT = -1;
        private bool blMustSave = false;
        private bool blErr = false;
        string strTP = "";
        string strSP = "";
        string strUNIQUEID = "";
        bool blIsNhapLKTKD = false;//true: cho phép nhập số liệu luỹ kế cả trong năm kế hoạch và không cho phép nhập số thực sinh ngoài năm KH
        WELTADOR.Data.GetDataIFS getDataIFS;
        System.Collections.SortedList htbComBoAnHien = new System.Collections.SortedList();
        System.Collections.SortedList htbLaBelAnHien = new System.Collections.SortedList();
        /// <summary>
        /// Convert.ToChar(string) needs a string of exactly one character, so any other separator
        /// setting makes constructing the form throw.
        /// </summary>
        char chSepaNumber = System.Convert.ToChar(IFS2008_Controls.frmParent.m_strSepaNumber);
        string strDecimal = IFS2008_Controls.frmParent.m_strDecimal;
        private int m_iCurrentIndex = -1;
        private enum TypyToolbarClick { Default, Add, copy, Update, IMPORT, ADD, EDIT, SAVE, DELETE, IMPORT_EXCEL, EXPORT_EXCEL, REFRESH, PRINT, EXIT }
        TypyToolbarClick m_TypyToolbarClick;
        DataTable dtSourceSDDK;

        private System.Collections.Hashtable htbN_C = new System.Collections.Hashtable();
        private System.Collections.Hashtable M_htbMaLoai;
        private System.Data.DataTable tbDMucAnhienTheoTK;
        private System.Data.DataTable m_tbTK;
        /// <summary>
        /// These four points are snapshots of the designer positions of lbDN, lbDC, txtDN and
        /// txtDC, taken in frmsodu2_Load before any rearranging.
        /// </summary>
        private System.Drawing.Point ptLabelNO;
        private System.Drawing.Point ptLabelCO;
        private System.Drawing.Point ptTextNO;
        private System.Drawing.Point ptTextCO;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbbTopTemp;
        private string strCrrentID = "";
        private string str_MaDA = "";
        private string str_MaChuong = "";
        private string str_MaNguonVon = "";
        private string str_MALOAIKHOAN = "";
        /// <summary>
        /// frmsodu2_Load holds this at false only while GetDataSDUDK and addRowTong fill the grid,
        /// then sets it back to true.
        /// </summary>
        bool blThayDoiDaTaSource = true;
        private string oldMatk = "";

        private System.ComponentModel.IContainer components;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbNT;
        private IFS2008_Controls.IFS2008_CheckBox cbCoNTOrNot;
        private IFS2008_Controls.IFS2008_Label lbTKLoc;
        private IFS2008_Controls.IFS2008_Label lbTGia;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtDC;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbTKLoc;
        private IFS2008_Controls.IFS2008_Label lbHelp;
        private IFS2008_Controls.IFS2008_GroupBox grbgrid;
        private IFS2008_Controls.IFS2008_Panel pnHelp;
        private IFS2008_Controls.IFS2008_ToolStrip_Standard tbmain;
        private IFS2008_Controls.IFS2008_GroupBox grbMoney;
        private IFS2008_Controls.IFS2008_Label lbDC;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtDN;
        private IFS2008_Controls.IFS2008_Label lbDN;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtTGia;
        private IFS2008_Controls.IFS2008_Label lbNT;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtLKPSNKD;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtLKPSNo;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtLKPSCKD;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtLKPSCo;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtDCNT;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtDNNT;
        private IFS2008_Controls.IFS2008_Label lbDNNT;
        private IFS2008_Controls.IFS2008_Label lbLKPSCoKD;
        private IFS2008_Controls.IFS2008_Label lbDCNT;
        private IFS2008_Controls.IFS2008_Label lbLKPSNoKD;
        private IFS2008_Controls.IFS2008_Label lbLKPSCo;
        private IFS2008_Controls.IFS2008_Label lbLKPSNo;
        private IFS2008_Controls.IFS2008_Label lbNV;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbNGHIEPVU;
        private IFS2008_Controls.IFS2008_Label lbMDA;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbHDKT;
        private IFS2008_Controls.IFS2008_Label lbHMCT;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbKMCP;
        private IFS2008_Controls.IFS2008_Label lbCPXD;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbNV;
        private IFS2008_Controls.IFS2008_Label lbKMCP;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbHMCT;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbLQ1;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbLQ5;
        private IFS2008_Controls.IFS2008_Label lbTaiKhoan;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbLQ4;
        private IFS2008_Controls.IFS2008_Label lbChuong;
        private IFS2008_Controls.IFS2008_GroupBox grbComBo;
        private IFS2008_Controls.IFS2008_Panel ifS2008_Panel1;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbLQ3;
        private IFS2008_Controls.IFS2008_Label lbLoaiKhoan;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbLQ2;
        private IFS2008_Controls.IFS2008_Label lbDTTH;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbChuong;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbDTPN;
        private IFS2008_Controls.IFS2008_Label lbHDKT;
        private IFS2008_Controls.IFS2008_Label lbDTPN;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbLoaiKhoan;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbCPXP;
        private IFS2008_Controls.IFS2008_Label lbNGHIEPVU;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbMDA;
        private IFS2008_Controls.IFS2008_Label lbLQ1;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbDTTH;
        private IFS2008_Controls.IFS2008_Label lbLQ2;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbTaiKhoan;
        private IFS2008_Controls.IFS2008_Label lbLQ3;
        private IFS2008_Controls.IFS2008_Label lbLQ5;
        private IFS2008_Controls.IFS2008_Label lbLQ4;
        private IFS2008_Controls.IFS2008_Label lbHMGN;
        private IFS2008_Controls.IFS2008_Label lbHMDA;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbHMGN;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbHMDA;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbCTMT;
        private IFS2008_Controls.IFS2008_Label lbCTMT;
        private IFS2008_Controls.IFS2008_cbbListview_Label cbPBAN;
        private IFS2008_Controls.IFS2008_Label lbPBAN;
        private IFS2008_Controls.IFS2008_DataGridView dgrNhapSoDu;
        private IFS2008_Controls.IFS2008_CheckBox chkDieuChinhSD;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;


        /// <summary>
        /// constructer
        /// </summary>
        public frmsodu()
        {
            // Must come first, because every following line dereferences controls that
            // InitializeComponent creates.
            InitializeComponent();

            this.dgrNhapSoDu.RowEnter += new DataGridViewCellEventHandler(dgrNhapSoDu_RowEnter);
            cbTKLoc.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbTKLoc_selectedIndexChange);
            this.cbTaiKhoan.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbTaiKhoan_selectedIndexChange);
            this.cbCoNTOrNot.CheckedChanged += new EventHandler(cbCoNTOrNot_CheckedChanged);
            this.cbNT.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbNT_selectedIndexChange);
            // The toolbar's print and search buttons are reused and only relabelled here.
            tbmain.tbbtnPrint.Text = "Xuất Excel";
            tbmain.tbbtnSearch.Text = "Nhập Excel";
            // The account combo refuses an empty selection, while cbNGHIEPVU below accepts one and
            // cbCTMT does not.
            this.cbTaiKhoan.AcceptNull = false;

            // All eight amount boxes, foreign-currency and local, share one key-down handler.
            this.txtDNNT.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txtDCNT.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txtLKPSCKD.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txtLKPSNKD.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txtDN.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txtDC.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txtLKPSCo.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.txtLKPSNo.KeyDown += new KeyEventHandler(this.txt_KeyDown);

            // Only the four balance boxes get the key-up handler; the accumulated boxes (txtLKPS*)
            // do not.
            this.txtDN.KeyUp += new KeyEventHandler(this.txtDN_KeyUp);
            this.txtDC.KeyUp += new KeyEventHandler(this.txtDN_KeyUp);
            this.txtDNNT.KeyUp += new KeyEventHandler(this.txtDN_KeyUp);
            this.txtDCNT.KeyUp += new KeyEventHandler(this.txtDN_KeyUp);
            cbTaiKhoan.KillHandle = false;
            cbChuong.AlowValidate = false;
            cbPBAN.AlowValidate = false;
            cbLoaiKhoan.AlowValidate = false;
            dgrNhapSoDu.Sorted += new EventHandler(dgrNhapSoDu_Sorted);
            this.cbNGHIEPVU.AcceptNull = true;
            this.cbCTMT.AcceptNull = false;
            dgrNhapSoDu.Paint += new PaintEventHandler(dgrNhapSoDu_Paint);
            // These three subscriptions form the conversion chain. A change to either
            // foreign-currency box, or to the rate, recomputes the matching local amount as
            // foreign amount times rate.
            this.txtDNNT.ValueChangerEventHandler += new ValueChangerEventArc(txtDNNT_ValueChangerEventHandler);
            this.txtDCNT.ValueChangerEventHandler += new ValueChangerEventArc(txtDCNT_ValueChangerEventHandler);
            dgrNhapSoDu.DataSourceChanged += new EventHandler(dgrNhapSoDu_DataSourceChanged);
            this.txtTGia.ValueChangerEventHandler += new ValueChangerEventArc(txtTGia_ValueChangerEventHandler);
            ifS2008_Panel1.SizeChanged += new EventHandler(ifS2008_Panel1_SizeChanged);
            // Sets the number formats: the two foreign-currency boxes use tyDoubleNT, the six
            // local amounts use tyMoney, and the rate uses tyNN_NT.
            this.txtDNNT.TypeTextBoxNumBer = TypeTextBox.tyDoubleNT;
            this.txtDCNT.TypeTextBoxNumBer = TypeTextBox.tyDoubleNT;
            this.txtDN.TypeTextBoxNumBer = TypeTextBox.tyMoney;
            this.txtDC.TypeTextBoxNumBer = TypeTextBox.tyMoney;
            this.txtLKPSNo.TypeTextBoxNumBer = TypeTextBox.tyMoney;
            this.txtLKPSCo.TypeTextBoxNumBer = TypeTextBox.tyMoney;
            this.txtLKPSNKD.TypeTextBoxNumBer = TypeTextBox.tyMoney;
            this.txtLKPSCKD.TypeTextBoxNumBer = TypeTextBox.tyMoney;
            this.txtTGia.TypeTextBoxNumBer = TypeTextBox.tyNN_NT;
            this.cbTKLoc.AutoSendTap = false;
            // Both lists are fresh ArrayLists handed to the grid. The column names in them are
            // read by the grid control itself.
            this.dgrNhapSoDu.arrColNotSetHeader = new System.Collections.ArrayList();
            this.dgrNhapSoDu.arrColNotSetHeader.Add("abc");
            this.dgrNhapSoDu.arrColNotSetVisible = new System.Collections.ArrayList();
            this.dgrNhapSoDu.arrColNotSetVisible.Add("MA_TK");
            this.dgrNhapSoDu.arrColNotSetVisible.Add("DESCRIP");
            this.dgrNhapSoDu.arrColNotSetVisible.Add("LKPS_NO");
            this.dgrNhapSoDu.arrColNotSetVisible.Add("LKPS_CO");

            // This is a plain assignment to a member reached through the type name, so it replaces
            // any handler set earlier. After this, catalog edits are routed to the most recently
            // constructed frmsodu.
            DANHMUC.frmDANHMUC_Parent.DM_Delegate = new DANHMUC.frmDANHMUC_Parent.DM_DelegateHandel(this.setDataForCbb);

            ///lay tham so SUDUNG_CTMT
            if (frmParent.m_htBienht.Contains("SUDUNG_CTMT") &&
                frmParent.m_htBienht["SUDUNG_CTMT"] != null &&
                "false".Equals(frmParent.m_htBienht["SUDUNG_CTMT"].ToString().ToLower()))
            {
                this.booSuDungCTMT = false;
            }
            ///lay tham so SUDUNG_PHONGBAN
            if (frmParent.m_htBienht.Contains("SUDUNG_PHONGBAN") &&
                frmParent.m_htBienht["SUDUNG_PHONGBAN"] != null &&
                "false".Equals(frmParent.m_htBienht["SUDUNG_PHONGBAN"].ToString().ToLower()))
            {
                this.booSuDungPBAN = false;
            }
        }
        /// <summary>
        /// Called through DANHMUC.frmDANHMUC_Parent.DM_Delegate with a refreshed catalog table. It
        /// uses the static frmParent.objOpen to find the combo that opened the catalog. The
        /// GetType() comparisons are exact, so subclasses of either combo type match neither
        /// branch. Any exception, including a failed cast of sender to frmParent, is shown in an
        /// alert rather than rethrown.
        /// </summary>
        private void setDataForCbb(object sender, System.Data.DataTable dtTable)
        {
            try
            {
                frmParent frm = (frmParent)sender;
                if (frmParent.objOpen != null)
                {
                    if (frmParent.objOpen.GetType() == typeof(IFS2008_cbbListview_Label))
                    {
                        IFS2008_cbbListview_Label cbbTemp = (IFS2008_cbbListview_Label)frmParent.objOpen;
                        DataView dtv = new DataView(dtTable);
                        dtv.Sort = "MA_" + cbbTemp.FormName.Substring(cbbTemp.FormName.IndexOf('_') + 1);
                        // The label variant reloads itself through BindDataIFS rather than taking
                        // rows from dtTable.
                        cbbTemp.BindDataIFS();
                    }
                    if (frmParent.objOpen.GetType() == typeof(IFS2008_cbbListview))
                    {
                        IFS2008_cbbListview cbb = (IFS2008_cbbListview)frmParent.objOpen;
                        DataView dtv = new DataView(dtTable);
                        // Takes the text after the first underscore of FormName. For example,
                        // FormName "frmDM_NVU" gives "NVU", so the sort key is "MA_NVU". With no
                        // underscore, IndexOf returns -1, and the whole name is used.
                        string s = cbb.FormName.Substring(cbb.FormName.IndexOf('_') + 1);
                        if (s == "HANGHOA")
                        {
                            // For the HANGHOA catalog, the table is sorted by MA_VTU.
                            s = "VTU";
                        }
                        dtv.Sort = "MA_" + s;
                        string strName = cbb.Name;
                        if (strName == "cbbMaNTE")
                        {
                            // The combo named cbbMaNTE ignores dtTable and refetches the currency
                            // list, so getDataIFS must already exist, that is, frmsodu2_Load must
                            // have run.
                            cbb.dataTable = getDataIFS.GetNgoaiTe();
                        }
                        else
                        {
                            // Any other IFS2008_cbbListview gets a sorted, detached copy of the
                            // incoming rows, so later edits to dtTable do not reach the combo.
                            cbb.dataTable = dtv.ToTable().Copy();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.ToString(), alertStyle.Green);
            }
        }
        /// <summary>
        /// Keeps the listed lookup combos 140 pixels narrower than the panel and leaves their
        /// heights unchanged. For example, a 500-pixel panel gives 360-pixel combos. cbHMDA,
        /// cbHMGN, cbNT and cbTKLoc are not resized here.
        /// </summary>
        void ifS2008_Panel1_SizeChanged(object sender, EventArgs e)
        {
            int iwidth = ifS2008_Panel1.Width - 140;
            this.cbTaiKhoan.Size = new System.Drawing.Size(iwidth, this.cbTaiKhoan.Height);
            this.cbChuong.Size = new System.Drawing.Size(iwidth, this.cbChuong.Height);
            this.cbLoaiKhoan.Size = new System.Drawing.Size(iwidth, this.cbLoaiKhoan.Height);
            this.cbPBAN.Size = new System.Drawing.Size(iwidth, this.cbPBAN.Height);
            this.cbDTTH.Size = new System.Drawing.Size(iwidth, this.cbDTTH.Height);
            this.cbMDA.Size = new System.Drawing.Size(iwidth, this.cbMDA.Height);
            this.cbCPXP.Size = new System.Drawing.Size(iwidth, this.cbCPXP.Height);
            this.cbDTPN.Size = new System.Drawing.Size(iwidth, this.cbDTPN.Height);
            this.cbHMCT.Size = new System.Drawing.Size(iwidth, this.cbHMCT.Height);
            this.cbNV.Size = new System.Drawing.Size(iwidth, this.cbNV.Height);
            this.cbKMCP.Size = new System.Drawing.Size(iwidth, this.cbKMCP.Height);
            this.cbNGHIEPVU.Size = new System.Drawing.Size(iwidth, this.cbNGHIEPVU.Height);
            this.cbHDKT.Size = new System.Drawing.Size(iwidth, this.cbHDKT.Height);
            this.cbCTMT.Size = new System.Drawing.Size(iwidth, this.cbCTMT.Height);
            this.cbLQ1.Size = new System.Drawing.Size(iwidth, this.cbLQ1.Height);
            this.cbLQ2.Size = new System.Drawing.Size(iwidth, this.cbLQ2.Height);
            this.cbLQ3.Size = new System.Drawing.Size(iwidth, this.cbLQ3.Height);
            this.cbLQ4.Size = new System.Drawing.Size(iwidth, this.cbLQ4.Height);
            this.cbLQ5.Size = new System.Drawing.Size(iwidth, this.cbLQ5.Height);
        }
        /// <summary>
        /// Recomputes one local amount from the new rate. txtDNNT is used when enabled, otherwise
        /// txtDCNT. The ValueEventArgs passed to those handlers is a throwaway, so the only result
        /// that comes back is blAcceppTyGiaChange. When that flag is false, the rate edit itself is
        /// cancelled through e.CanCell.
        /// </summary>
        void txtTGia_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            this.blAcceppTyGiaChange = true;
            if (this.txtDNNT.Enabled == true)
            {
                this.txtDNNT_ValueChangerEventHandler(this.txtDNNT, new ValueEventArgs(false));
            }
            else
                if (this.txtDCNT.Enabled == true)
                {
                    this.txtDCNT_ValueChangerEventHandler(this.txtDCNT, new ValueEventArgs(false));
                }
            if (this.blAcceppTyGiaChange == false)
            {
                e.CanCell = true;
            }

        }
        /// <summary>
        /// True unless the SUDUNG_CLK key is present. When present, Convert.ToBoolean decides: a
        /// null value gives false, and an unparsable value throws, which is swallowed so the result
        /// stays true.
        /// </summary>
        private bool SUDUNG_CLK
        {
            get
            {
                bool blCLK = true;
                if (frmParent.m_htBienht.Contains("SUDUNG_CLK"))
                {
                    try
                    {

                        blCLK = System.Convert.ToBoolean(frmParent.m_htBienht["SUDUNG_CLK"]);
                    }
                    catch { }
                }
                return blCLK;
            }
        }
        private void frmsodu2_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the THONGTU_185 switch into the inherited m_TT185. If the conversion
                // fails, an alert is shown and loading continues with m_TT185 unchanged.
                if (frmParent.m_htBienht.Contains("THONGTU_185") == true)
                {
                    bool strValueFormat = Convert.ToBoolean(frmParent.m_htBienht["THONGTU_185"]);
                    m_TT185 = strValueFormat;
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.ToString(), alertStyle.Green);
            }

            // getDataIFS is created only here, and every GetDataTable delegate below points at it.
            // Combos must therefore not request data before this point, and setDataForCbb depends
            // on it as well.
            getDataIFS = new WELTADOR.Data.GetDataIFS(m_getData, m_updateData);
            cbChuong.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_CHUONG);
            cbPBAN.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_PBAN);
            cbCPXP.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_CPXD);
            // cbDTPN, cbDTTH and cbLQ2 go through local wrappers so that their lists follow the
            // account currently selected in cbTaiKhoan. cbLoaiKhoan uses its own SQL query.
            cbDTPN.GetDataTable += new Delegates.BindDataDelegate(cbDTPN_GetDataTable);

            cbDTTH.GetDataTable += new Delegates.BindDataDelegate(cbDTTH_GetDataTable);
            cbHDKT.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_HDKT);
            cbHMCT.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_HMCT);
            cbHMDA.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_HMDA);
            cbHMGN.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_HMGN);
            cbKMCP.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_KMCP);
            cbLoaiKhoan.GetDataTable += new Delegates.BindDataDelegate(cbLoaiKhoan_GetDataTable);
            cbLQ1.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_LQ1);
            cbLQ2.GetDataTable += new Delegates.BindDataDelegate(cbLQ2_GetDataTable);
            cbLQ3.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_LQ3);
            cbLQ4.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_LQ4);
            cbLQ5.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_LQ5);
            cbMDA.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_DUAN);
            cbNGHIEPVU.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_NVU);
            cbNT.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetNgoaiTe);
            cbNV.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_NVON);
            cbCTMT.GetDataTable += new Delegates.BindDataDelegate(getDataIFS.GetDM_CTMT);

            // Records the designer positions of the debit and credit labels and boxes before the
            // following calls run.
            ptLabelCO = lbDC.Location;
            ptLabelNO = lbDN.Location;
            ptTextCO = this.txtDC.Location;
            ptTextNO = this.txtDN.Location;
            lbHelp.Text = "";
            GetThangHoachToan();
            lbHelp.Text = "";
            CreateHasTableControl();
            createCbbOnDgr();
            // The grid is filled and the total row appended while blThayDoiDaTaSource is false,
            // then the flag is restored.
            blThayDoiDaTaSource = false;
            this.GetDataSDUDK();
            addRowTong();
            blThayDoiDaTaSource = true;
            int iPage = -1;
            // If no visible row is found, the row-enter logic runs for the last grid row;
            // otherwise it runs for the row found. In both cases column index 1 is passed.
            iPage = this.dgrNhapSoDu.Rows.GetPreviousRow(iPage, DataGridViewElementStates.Visible);
            if (iPage == -1)
                dgrNhapSoDu_RowEnter(dgrNhapSoDu, new DataGridViewCellEventArgs(1, this.dgrNhapSoDu.Rows.Count - 1));
            else
                dgrNhapSoDu_RowEnter(dgrNhapSoDu, new DataGridViewCellEventArgs(1, iPage));
            EnabelToolBar();

            // CheckNamLuyKe sets blIsNhapLKTKD once per load, so changing that setting while the
            // form is open has no effect until it is reopened.
            blIsNhapLKTKD = CheckNamLuyKe();

            // VisiblsColumns is called only when GetDataSDUDK has bound a data source.
            if (this.dgrNhapSoDu.DataSource != null)
            {
                VisiblsColumns();
            }
            // Saved column widths are looked up by this form's Name.
            dgrNhapSoDu.ReadResourceWidthColumn(this.Name);

            if (!this.booSuDungCTMT)
            {
                this.lbCTMT.Visible = this.booSuDungCTMT;
                this.cbCTMT.Visible = this.booSuDungCTMT;
            }
            if (!this.booSuDungPBAN)
            {
                this.lbPBAN.Visible = this.booSuDungPBAN;
                this.cbPBAN.Visible = this.booSuDungPBAN;
            }
        }
        /// <summary>
        /// All three of these wrappers filter by cbTaiKhoan.Text at the moment the combo asks for
        /// data, so the lists change with the chosen account.
        /// </summary>
        private DataTable cbDTTH_GetDataTable()
        {
            return getDatatableDTTH_ByMA_TK(cbTaiKhoan.Text);
        }
        private DataTable cbLQ2_GetDataTable()
        {
            return getDatatableLQ2_ByMA_TK(cbTaiKhoan.Text);
        }
        private DataTable cbDTPN_GetDataTable()
        {
            return getDatatableDTPN_ByMA_TK(cbTaiKhoan.Text);
        }
        private DataTable cbLoaiKhoan_GetDataTable()
        {
            // Builds a display code of MA_LOAI, a dot, and MA_LOAIKHOAN. For example, MA_LOAI "1"
            // and MA_LOAIKHOAN "05" give "1.05". The raw parts are kept as MA_LOAIKHOAN1 and
            // MA_LOAI. Rows whose MA_LOAI is empty or null are excluded. The || operator and
            // notnull are PostgreSQL syntax.
            return m_getData.GetDataTableBySql("SELECT \"MA_LOAI\"||'.'||\"MA_LOAIKHOAN\" AS \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\",\"MA_LOAIKHOAN\" AS \"MA_LOAIKHOAN1\",\"MA_LOAI\" FROM \"DM_LOAIKHOAN\"  WHERE \"MA_LOAI\" <>'' AND \"MA_LOAI\" notnull ORDER BY \"MA_LOAIKHOAN\"");
        }
        /// <summary>
        /// Each time the grid is rebound, the account filter is reapplied through setVisibleRow
        /// unless cbTKLoc is at index 0.
        /// </summary>
        void dgrNhapSoDu_DataSourceChanged(object sender, EventArgs e)
        {
            if (cbTKLoc.SelectedIndex != 0)
            {
                setVisibleRow(cbTKLoc.Text);
            }
        }
        /// <summary>
        /// Runs only when at least one local amount box is both enabled and visible. Both values go
        /// through ToString and decimal.Parse, so they are read with the current culture. For
        /// example, 1000 × 23000 gives 23,000,000, which is written to txtDC only if it is strictly
        /// below txtDC.MaxNumberValue. Otherwise the edit is cancelled and blAcceppTyGiaChange is
        /// cleared. A result of "0" is shown as a blank box.
        /// </summary>
        void txtDCNT_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            if (this.txtDN.Enabled == true && this.txtDN.Visible == true ||
                this.txtDC.Enabled == true && this.txtDC.Visible == true ||
                this.txtLKPSNo.Enabled == true && this.txtLKPSNo.Visible == true ||
                this.txtLKPSCo.Enabled == true && this.txtLKPSCo.Visible == true ||
                 this.txtLKPSNKD.Enabled == true && this.txtLKPSNKD.Visible == true ||
                this.txtLKPSCKD.Enabled == true && this.txtLKPSCKD.Visible == true)
            {
                decimal dCo = decimal.Parse(this.txtDCNT.Value.ToString()) * decimal.Parse(this.txtTGia.Value.ToString());
                if (dCo < this.txtDC.MaxNumberValue)
                {
                    this.txtDC.Value = dCo;
                }
                else
                {
                    e.CanCell = true;
                    this.blAcceppTyGiaChange = false;
                    alert.showDialog("Số dư có tính ra quá lớn!", alertStyle.Green);
                }
                if (this.txtDC.Text == "0")
                {
                    this.txtDC.Text = "";
                }
            }
        }
        /// <summary>
        /// Debit counterpart of txtDCNT_ValueChangerEventHandler. Its guard also checks txtDCNT,
        /// and the result goes to txtDN only when it is strictly below txtDN.MaxNumberValue. The
        /// same overflow handling applies: the edit is cancelled, the flag is cleared and an alert
        /// is shown.
        /// </summary>
        void txtDNNT_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            if (this.txtDCNT.Enabled == true && this.txtDCNT.Visible == true ||
                this.txtDN.Enabled == true && this.txtDN.Visible == true ||
                this.txtDC.Enabled == true && this.txtDC.Visible == true ||
                this.txtLKPSNo.Enabled == true && this.txtLKPSNo.Visible == true ||
                this.txtLKPSCo.Enabled == true && this.txtLKPSCo.Visible == true ||
                 this.txtLKPSNKD.Enabled == true && this.txtLKPSNKD.Visible == true ||
                this.txtLKPSCKD.Enabled == true && this.txtLKPSCKD.Visible == true)
            {
                decimal dDebiet = decimal.Parse(this.txtDNNT.Value.ToString()) * decimal.Parse(this.txtTGia.Value.ToString());
                if (this.txtDN.MaxNumberValue > dDebiet)
                {
                    this.txtDN.Value = dDebiet;
                }
                else
                {
                    e.CanCell = true;
                    this.blAcceppTyGiaChange = false;
                    alert.showDialog("Số dư nợ tính ra quá lớn!", alertStyle.Green);
                }
                if (this.txtDN.Text == "0")
                {
                    this.txtDN.Text = "";
                }
            }
        }

        #region Row Count , Totla row an tong so dong
        /// <summary>
        /// Re-shades every grid row on each paint. Rows whose DA_DUYET is DBNull or false get
        /// ControlLightLight, and all others get ControlLight. The row with UNIQUEID -12 keeps
        /// whatever style it already has. Every row must carry a numeric UNIQUEID, because
        /// decimal.Parse of an empty value throws.
        /// </summary>
        void dgrNhapSoDu_Paint(object sender, PaintEventArgs e)
        {
            foreach (DataGridViewRow r in dgrNhapSoDu.Rows)
            {
                if (r.Cells["DA_DUYET"].Value == DBNull.Value || Convert.ToBoolean(r.Cells["DA_DUYET"].Value) == false)
                {
                    if (!(decimal.Parse(r.Cells["UNIQUEID"].Value.ToString()) == -12))
                    {
                        r.DefaultCellStyle.BackColor = SystemColors.ControlLightLight;
                    }
                }
                else
                {
                    if (!(decimal.Parse(r.Cells["UNIQUEID"].Value.ToString()) == -12))
                    {
                        r.DefaultCellStyle.BackColor = SystemColors.ControlLight;
                    }
                }
            }
        }
        #endregion

        void dgrNhapSoDu_Sorted(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
