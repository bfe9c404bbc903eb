/*
 * Runs a Windows Forms screen for entering accounting vouchers, with a left grid listing vouchers,
 * a detail grid of voucher lines, a standard toolbar and many lookup combo boxes. The constructor
 * wires toolbar clicks, grid events and combo callbacks to handlers. The strAction property locks
 * the left grid, printing and the go-to button while an Add, Edit or Copy is in progress.
 * Detail-grid row events share iPreviewRowIndex, so lookup lists are only reloaded when the cursor
 * really moves to another row. Leaving an empty or zero SO_TIEN cell may offer tax declaration and
 * then saving. Closing with an action pending asks to save first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using Delegates = IFS2008_Controls.Delegates;
using Npgsql;
using IFS2008_DataAccess;
using KETOAN;
using System.Collections;
using IFS2008_Util;
using System.Diagnostics;

namespace KETOAN
{
    public partial class frmCNCT_KT : frmCNCT_KT_Parent
    {
        private Hashtable _hstChucDanh;

        /// <summary>
        /// Static, so one value is shared by every open instance of this form.
        /// </summary>
        public static int CTKT_ID = 0;
        protected string strLast_CTu;

        #region Khai báo control
        private IFS2008_cbbListview cbbDM_NVU;
        private IFS2008_cbbListview cbbDM_TK;
        private IFS2008_cbbListview cbbTKNB_NO;
        private IFS2008_cbbListview cbbTKNB_CO;
        private IFS2008_cbbListview cbbDM_DTPN;
        private IFS2008_cbbListview cbbDM_DUAN;
        private IFS2008_cbbListview cbbDM_CPXD;
        private IFS2008_cbbListview cbbDM_KMCP;
        private IFS2008_cbbListview cbbDM_DTTH;
        private IFS2008_cbbListview cbbDM_NVON;
        private IFS2008_cbbListview cbbDM_HMCT;
        private IFS2008_cbbListview cbbDM_HDKT;
        private IFS2008_cbbListview cbbDM_CHUONG;
        private IFS2008_cbbListview cbbDM_LOAIKHOAN;
        private IFS2008_cbbListview cbbDM_LQ1;
        private IFS2008_cbbListview cbbDM_LQ2;
        private IFS2008_cbbListview cbbDM_LQ3;
        private IFS2008_cbbListview cbbDM_LQ4;
        private IFS2008_cbbListview cbbDM_LQ5;
        #endregion

        /// <summary>
        /// Maps strKey to the detail grid's last sort as "ColumnName-SortOrder", for example
        /// "SO_TIEN-Ascending"; filled by dgrDetail_Sorted.
        /// </summary>
        private Dictionary<string, string> dictDgrDetailSorted = new Dictionary<string, string>();
        /// <summary>
        /// Static flag shared by all instances; each constructor call resets it to false.
        /// </summary>
        public static bool booIsLocCTu;
        /// <summary>
        /// Setting "Add", "Edit" or "Copy" (case-sensitive) disables the left grid, Print and
        /// go-to. Any other value re-enables them only when the left grid has a current cell;
        /// otherwise they keep their current state. The value must not be null, because Equals is
        /// called on it.
        /// </summary>
        private string strAction
        {
            get { return _strAction; }
            set
            {
                _strAction = value;
                if (_strAction.Equals("Add") || _strAction.Equals("Edit") || _strAction.Equals("Copy"))
                {
                    dgrleft.Enabled = false;
                    tbMain.tbbtnPrint.Enabled = false;
                    btnGoTo.Enabled = false;
                }
                else
                {
                    if (dgrleft.CurrentCell != null)
                    {
                        dgrleft.Enabled = true;
                        tbMain.tbbtnPrint.Enabled = true;
                        btnGoTo.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// An empty string means no action is pending; FormClosing relies on this to skip the save
        /// prompt.
        /// </summary>
        private string _strAction = "";

        private DataTable dtDgrLeft;

        private System.Data.DataSet dtset;
        private bool m_booSUDUNG_DUYET_CTU = true;
        private List<IFS2008_cbbListview> lstCbbInGrid;
        private NpgsqlTransaction transaction;
        #region Chung
        object ControlSetFocus = null;

        private Dictionary<string, string> dictDefaultValue = new Dictionary<string, string>();
        #endregion
        /// <summary>
        /// Created in the constructor; only miCNDGTA is added to the toolbar drop-down there.
        /// </summary>
        private ToolStripMenuItem miInBX, miFilter, miCNDGTA;

        #region Private method

        #region Kế toán
        private bool booIsHasCTGS = true;
        private List<IFS2008_cbbListview_Label> lstcbblbl = new List<IFS2008_cbbListview_Label>();
        private List<IFS2008_Label> lstlbl = new List<IFS2008_Label>();

        private List<string> tk_khue = new List<string>();

        private bool chophep_kekhaithue = false;
        private frmKeKhaiThue kkthue;
        private DataTable tblUpdateKKthue;
        private List<string> IndexROW_Null;

        private bool startQuyen;
        #region dữ liệu cho datagrid
        private DataTable dtSource;

        private DataTable dtCheckAlowEditCTGS = new DataTable();
        #endregion
        private string MaCTU_GOURP = "";
        private string MaCTU_GOURPDenied = "";

        #region control trong group ngoại tệ

        #endregion
        #endregion

        /// <summary>
        /// -1 means no row is selected.
        /// </summary>
        private int intCurrentRow = -1;

        private bool booControlIsAdded;
        private bool booHandeAutoChangeState;
        private bool booIsCalculateNT;
        private bool booIsCalculateTT;
        private bool booIsKeKhaiThue;
        private int intCTKT__PR_KEY;
        private int intCTKT_CT__PR_KEY;
        private bool boolCurrentCellChange;
        public static frmCNCT_KT frmCNCT_KT_loc;
        private string strKey;
        private DataTable dtGoc;
        private bool blIsNo;
        private DataTable dtForCTLQ = new DataTable();
        private char chSepaNumber = ',';
        private DataTable dtCTGS = new DataTable();
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private IFS2008_SplitContainer ifS2008_SplitContainer1;
        private IFS2008_DataGridView dgrleft;
        private IFS2008_Panel ifS2008_Panel2;
        private IFS2008_Label lblDM_TK__MA_TK;
        private IFS2008_Label lbl2;
        private IFS2008_cbbListview_Label cbbDM_CTUKT;
        private IFS2008_Label ifS2008_Label22;
        private IFS2008_Label lbl3;
        private IFS2008_cbbListview_Label cbb3;
        private IFS2008_cbbListview_Label cbb2;
        private IFS2008_Label lblTongTien;
        private IFS2008_Label ifS2008_Label18;
        private IFS2008_ToolStrip_Standard tbMain;
        private IFS2008_TextBox txtSoCTU;
        private IFS2008_Label lblSOCTGS;
        private IFS2008_Label lblSoCTU;
        private IFS2008_Label lblNgay;
        private IFS2008_TextBox txtLAST_CTU;
        private IFS2008_Label lblLAST_CTU;
        private IFS2008_Panel ifS2008_Panel3;
        private IFS2008_Panel panNgoaite;
        private IFS2008_Label lblTyGiaHoachToan;
        private IFS2008_Label lblNgoaiTe;
        private IFS2008_Label lblTyGiaThucTe;
        private IFS2008_cbbListview_Label cbb4;
        private IFS2008_Label lbl4;
        private IFS2008_cbbListview_Label cbb1;
        private IFS2008_cbbListview_Label cbbDM_CTUKT__MA_CTU;
        private IFS2008_ContextMenuStrip ctmDgrDetail;
        private ToolStripMenuItem smiThemDong;
        private ToolStripMenuItem smiXoaDong;
        private IFS2008_TextBox txtUSERS__USER_NAME;
        private IFS2008_Label lblUSERS__USER_NAME;
        private IFS2008_GroupBox ifS2008_GroupBox1;
        private IFS2008_Label lblCTKT__DIEN_GIAI;
        private IFS2008_ButtonText btnVisibleColumns;
        private IFS2008_DateTextBox txtNgay;
        private IFS2008_Label lbl1;
        private IFS2008_cbbListview_Label cbbDM_TK__MA_TK;
        private IFS2008_ButtonText btnAdd;
        private IFS2008_ButtonText btnDel;
        private IFS2008_Label lblCurrentCell;
        private IFS2008_DateTextBox txtNgayHT;
        private IFS2008_Label lblNgayHT;
        private IFS2008_Label ifS2008_Label1;
        private IFS2008_cbbListview_Label cbbDM_CHUONG__MA_CHUONG;
        private IFS2008_Label lblTooltip;
        private IFS2008_TextBox txtDM_CTGS;
        private IFS2008_cbbListview_Label cbbDM_LOAIKHOAN__MA_LOAIKHOAN;
        private IFS2008_Label ifS2008_Label2;
        private IFS2008_CheckBox chbNGOAI_TE;
        private IFS2008_Panel ifS2008_Panel1;
        private IFS2008_cbbListview cbbNgoaiTe;
        private IFS2008_TextBoxNumberUnderline txtTyGiaThucTe;
        private IFS2008_TextBoxNumberUnderline lblTyGiaHoachToan2;
        private IFS2008_CheckBox cbkVisibleChange;
        private IFS2008_Panel pnlAlowCbbVisible;
        private IFS2008_Panel ifS2008_Panel4;
        private IFS2008_cbbListview_Label cbb5;
        private IFS2008_Label lbl6;
        private IFS2008_cbbListview_Label cbb6;
        private IFS2008_cbbListview_Label cbb7;
        private IFS2008_cbbListview_Label cbb8;
        private IFS2008_Label lbl15;
        private IFS2008_cbbListview_Label cbb9;
        private IFS2008_Label lbl14;
        private IFS2008_cbbListview_Label cbb10;
        private IFS2008_Label lbl12;
        private IFS2008_cbbListview_Label cbb11;
        private IFS2008_Label lbl10;
        private IFS2008_cbbListview_Label cbb13;
        private IFS2008_Label lbl13;
        private IFS2008_cbbListview_Label cbb12;
        private IFS2008_Label lbl11;
        private IFS2008_cbbListview_Label cbb14;
        private IFS2008_Label lbl9;
        private IFS2008_cbbListview_Label cbb15;
        private IFS2008_Label lbl8;
        private IFS2008_Label lbl7;
        private IFS2008_Label lbl5;
        private IFS2008_TextBox txtCTKT__DIEN_GIAI;
        private IFS2008_Panel ifS2008_Panel5;
        private IFS2008_Label lblSoDong;
        private IFS2008_DateTextBox txtNgayCTGS;
        private IFS2008_btnGoTo btnGoTo;
        private IFS2008_Button btnKekhaithue;
        private IFS2008_DataGridView dgrDetail;
        #endregion

        /// <summary>
        /// Builds the designer controls first, because every later line configures or subscribes to
        /// those controls.
        /// </summary>
        public frmCNCT_KT()
        {
            InitializeComponent();
            // Ties the go-to button to the left voucher grid by reference, so it navigates that
            // grid's rows.
            btnGoTo.referDgr(ref dgrleft);
            // Halves the Delete button width at start; frmCNCT_KT_SizeChanged later overwrites
            // this with its own widths.
            tbMain.tbbtnDel.Width = tbMain.tbbtnDel.Width / 2;
            this.Activated += new EventHandler(frmCNCT_KT_Activated);
            this.SizeChanged += new EventHandler(frmCNCT_KT_SizeChanged);
            this.FormClosing += new FormClosingEventHandler(frmCNCT_KT_FormClosing);
            // The toolbar Print button and the "In bổ sung" menu item share one handler.
            tbMain.tbbtnPrint_Click += new EventHandler(miInBX_Click);

            cbbDM_CTUKT__MA_CTU.isLine = false;
            cbbDM_CTUKT__MA_CTU.SizeOfLabel = 11f;
            cbbDM_CTUKT__MA_CTU.colorOfLabel = Color.DarkBlue;
            // Voucher-type combo: F9 opens its list, an empty value is not accepted, and focus
            // changes show or hide the hint label.
            cbbDM_CTUKT__MA_CTU.openForm += new Delegates.openFormHandle(openfrmDMCTU);
            cbbDM_CTUKT__MA_CTU.keyHotLsv = "F9";
            cbbDM_CTUKT__MA_CTU.AcceptNull = false;
            cbbDM_CTUKT__MA_CTU.selectedIndexChange += new Delegates.changeIndexHandle(cbbDM_CTUKT__MA_CTU_selectedIndexChange);
            cbbDM_CTUKT__MA_CTU.lostFocusDelegate += new Delegates.gotFocusHandler(AnLabelGoiY);
            cbbDM_CTUKT__MA_CTU.gotFocusDelegate += new Delegates.gotFocusHandler(HienLabelGoiY);
            cbbDM_CTUKT__MA_CTU.Text = "";

            miInBX = CSupportMethod.createMenuItem(Properties.Resources.print, "miInBX", "In bổ sung", new EventHandler(miInBX_Click));
            miFilter = CSupportMethod.createMenuItem(Properties.Resources.a53, "miFilter", "Tìm chứng từ", new EventHandler(miFilter_Click));
            miCNDGTA = CSupportMethod.createMenuItem(Properties.Resources.Cascade, "miCNDGTA", "Cập nhật diễn giải tiếng Anh", new EventHandler(miCNDGTA_Click));

            // Starting toolbar state: Refresh is hidden, and Edit, Save, Cancel, Copy and Delete
            // are disabled.
            tbMain.sepaRefresh.Visible = false;
            tbMain.tbbtnRefresh.Visible = false;
            tbMain.tbbtnEdit.Enabled = false;
            tbMain.tbbtnSave.Enabled = false;
            tbMain.tbbtnCancel.Enabled = false;
            tbMain.tbbtnCopy.Enabled = false;
            tbMain.tbbtnDel.Enabled = false;
            tbMain.tbDDbtn1.Visible = true;
            tbMain.tbbtnSearch.Text = "Tìm kiếm";
            tbMain.tbbtnPrint.Text = "In";
            tbMain.tbbtnRefresh.Visible = false;
            tbMain.tbDDbtn1.DropDownItems.AddRange(new ToolStripItem[] { miCNDGTA });
            tbMain.tbbtnAdd_Click += new EventHandler(tbMain_tbbtnAdd_Click);
            tbMain.tbbtnEdit_Click += new EventHandler(tbbtnEdit_Click);
            tbMain.tbbtnSave_Click += new EventHandler(tbMain_tbbtnSave_Click);
            tbMain.tbbtnCancel_Click += new EventHandler(tbMain_tbbtnCancel_Click);
            tbMain.tbbtnCopy_Click += new EventHandler(tbMain_tbbtnCopy_Click);
            tbMain.tbbtnDel_Click += new EventHandler(tbMain_tbbtnDel_Click);
            // Search reuses the filter menu's handler, so both open the same voucher search.
            tbMain.tbbtnSearch_Click += new EventHandler(miFilter_Click);
            tbMain.tbbtnExit_Click += new EventHandler(tbMain_tbbtnExit_Click);

            dgrDetail.Sorted += new EventHandler(dgrDetail_Sorted);
            dgrDetail.GetHelpEventArgs += new IFS2008_DataGridView.GetHelp(dgrDetail_GetHelpEventArgs);
            dgrDetail.RowLeave += new DataGridViewCellEventHandler(dgrDetail_RowLeave);
            dgrDetail.RowEnter += new DataGridViewCellEventHandler(dgrDetail_RowEnter);
            dgrDetail.RowsAdded += new DataGridViewRowsAddedEventHandler(dgrDetail_RowsAdded);
            dgrDetail.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgrDetail_RowsRemoved);
            dgrDetail.CellLeave += new DataGridViewCellEventHandler(dgrDetail_CellLeave);
            dgrDetail.CellEnter += new DataGridViewCellEventHandler(dgrDetail_CellEnter);
            dgrDetail.CellValueChanged += new DataGridViewCellEventHandler(dgrDetail_CellValueChanged);
            dgrDetail.booAllowSelectNextCellWhenReadonly = false;

            lblTongTien.TextChanged += new EventHandler(lblTongTien_TextChanged);
            btnKekhaithue.Visible = false;
            btnVisibleColumns.Visible = false;

            // Key-press callback for the account combo is routed to cbbTK_f3Click.
            cbbDM_TK__MA_TK.kpFunc = new Delegates.keyPressFunc(cbbTK_f3Click);
            cbbDM_TK__MA_TK.selectedIndexChange += new Delegates.changeIndexHandle(cbbDM_TK__MA_TK_selectedIndexChange);
            cbbDM_TK__MA_TK.colorOfLabel = Color.DarkBlue;
            cbbDM_TK__MA_TK.EnterTab = true;
            cbbDM_TK__MA_TK.gotFocusDelegate += new Delegates.gotFocusHandler(HienLabelGoiY);
            cbbDM_TK__MA_TK.lostFocusDelegate += new Delegates.gotFocusHandler(AnLabelGoiY);
            cbbDM_TK__MA_TK.Text = "";

            // Resetting this static flag here also clears it for any other open instance.
            booIsLocCTu = false;
            dgrleft.RowsAdded += new DataGridViewRowsAddedEventHandler(dgrleft_RowsAdded);
            dgrleft.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgrleft_RowsRemoved);
            dgrleft.Sorted += new EventHandler(dgrleft_Sorted);

            chbNGOAI_TE.CheckedChanged += new EventHandler(chbNGOAI_TE_CheckedChanged);
            // The exchange-rate box takes decimals with two digits after the point, and its length
            // limit is set through the OverDecimal option.
            txtTyGiaThucTe.TextBoxNumber._IsDecimal = true;
            txtTyGiaThucTe.TextBoxNumber._NumOfAfterDigitDecimal = ApterDecimal._2;
            txtTyGiaThucTe.TextBoxNumber._MaxLength = OverDecimal._13;

            txtDM_CTGS.LostFocus += new EventHandler(txtDM_CTGS_LostFocus);
            txtDM_CTGS.GotFocus += new EventHandler(txtDM_CTGS_GotFocus);
            ifS2008_SplitContainer1.GotFocus += new EventHandler(ifS2008_SplitContainer1_GotFocus);
            txtNgay.Validated += new EventHandler(txtNgay_Validated);
            txtDM_CTGS.Validated += new EventHandler(txtDM_CTGS_Validated);
        }

        #region event
        /// <summary>
        /// Stores the current sort for the present strKey. The existing entry is removed first
        /// because Dictionary.Add throws on a duplicate key. Nothing is recorded while strKey is
        /// null.
        /// </summary>
        protected void dgrDetail_Sorted(object sender, EventArgs e)
        {
            if (strKey != null)
            {
                if (dictDgrDetailSorted.ContainsKey(strKey))
                {
                    dictDgrDetailSorted.Remove(strKey);
                }
                dictDgrDetailSorted.Add(strKey, dgrDetail.SortedColumn.Name + "-" + dgrDetail.SortOrder);
            }
        }

        /// <summary>
        /// Clearing the CTGS number also clears its date, so a date is never left without a number.
        /// </summary>
        private void txtDM_CTGS_Validated(object sender, EventArgs e)
        {
            if (txtDM_CTGS.Text.Equals(""))
            {
                txtNgayCTGS.Text = "";
            }
        }

        /// <summary>
        /// Treats leaving a blank or "0" amount cell as the end of line entry, but only while
        /// saving is allowed. It commits the edit, then rechecks whether the grid has data,
        /// ignoring the columns from getArrColNotSearch. If data remains, it offers tax declaration
        /// or saving.
        /// </summary>
        private void dgrDetail_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                inVisible_BtnKKThue();
                #region Check >0
                if (tbMain.tbbtnSave.Enabled && dgrDetail.Columns.Contains("SO_TIEN") && e.ColumnIndex == dgrDetail.Columns["SO_TIEN"].Index)
                {
                    // The casts assume the SO_TIEN cell is a number cell; any other cell type
                    // throws InvalidCastException, which the catch below handles.
                    DataGridViewTextBoxNumberEditingControl m_ctr = (DataGridViewTextBoxNumberEditingControl)((DataGridViewTextboxNumberCell)(dgrDetail["SO_TIEN", e.RowIndex])).m_ctr;
                    if (m_ctr.Text.Trim().Equals("") || m_ctr.Text.Trim().Equals("0"))
                    {
                        dgrDetail.endEdit();
                        ArrayList arrColNotSearch = getArrColNotSearch();
                        // Save stays enabled only if some row still has data outside the excluded
                        // columns; if none does, no prompt appears.
                        tbMain.tbbtnSave.Enabled = CSupportMethod.checkDgrHasData2(dgrDetail, arrColNotSearch);
                        if (tbMain.tbbtnSave.Enabled)
                        {
                            // These flags are raised while the dialogs run and lowered again after
                            // the save prompt.
                            dgrDetail.booHandeCellLeave = true;
                            dgrDetail.booHandleOnCellEnter = true;
                            // Because the flag is set true just before the check, only the tax
                            // button's visibility decides whether the tax question is asked.
                            booIsKeKhaiThue = true;
                            /// nếu trên giao diện có nút alow kê khai thuế và người 
                            /// dùng kê khai thuế thì tính toán thuế
                            if (btnKekhaithue.Visible && booIsKeKhaiThue)
                            {
                                if (alert.showDialog("Bạn có muốn kê khai thuế ?", alertStyle.Question) == DialogResult.Yes)
                                {
                                    dgrDetail.Enabled = false;
                                    this.Enabled = false;
                                    // The early return skips the resets below, so the grid and
                                    // form stay disabled and both handling flags stay raised on
                                    // this path.
                                    ShowKekhaiThue();
                                    booIsKeKhaiThue = false;
                                    return;

                                }
                            }
                            booIsKeKhaiThue = false;

                            if (alert.showDialog("Bạn có muốn lưu không?", alertStyle.Question) == DialogResult.Yes)
                            {
                                if (saveData())
                                {
                                    tbMain.Focus();
                                    // After a successful save, focus moves to the toolbar and a
                                    // Right-arrow press and release is simulated. Code 39 is
                                    // VK_RIGHT, and flag 2 is KEYEVENTF_KEYUP.
                                    keybd_event(39, 0, 0, UIntPtr.Zero);
                                    keybd_event(39, 0, 2, UIntPtr.Zero);
                                }
                            }
                            // Re-enables the grid and clears the flags whether or not the user
                            // saved.
                            dgrDetail.Enabled = true;
                            dgrDetail.booHandeCellLeave = false;
                            dgrDetail.booHandleOnCellEnter = false;
                            booIsKeKhaiThue = true;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are passed to the shared handler and not rethrown, so the cell still
                // loses focus.
                WELTADOR.ExceptionHandler.Process(ex);
            }

        }

        /// <summary>
        /// Focus landing on the split container is passed to the detail grid, and selectNextCell is
        /// called with the current cell's column and row.
        /// </summary>
        void ifS2008_SplitContainer1_GotFocus(object sender, EventArgs e)
        {
            dgrDetail.Focus();
            if (dgrDetail.CurrentCell != null)
            {
                dgrDetail.selectNextCell(dgrDetail.CurrentCell.ColumnIndex, dgrDetail.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// Relayouts the combo panel, then sizes the toolbar buttons. Below 950 px of form width,
        /// each button becomes Add/2 + Add/6 in integer division. For example, Add width 90 gives
        /// 45 + 15 = 60. Otherwise each button matches the Add button's width.
        /// </summary>
        void frmCNCT_KT_SizeChanged(object sender, EventArgs e)
        {
            autoChangeSizeAndLocation(pnlAlowCbbVisible.Width, ifS2008_GroupBox1.Width);
            if (this.Width < 950)
            {
                int iWidth = tbMain.tbbtnAdd.Width / 2 + tbMain.tbbtnAdd.Width / 6;
                tbMain.tbbtnDel.Width = iWidth;
                tbMain.tbbtnSave.Width = iWidth;
                tbMain.tbbtnEdit.Width = iWidth;
                tbMain.tbbtnExit.Width = iWidth;
                tbMain.tbbtnPrint.Width = iWidth;
            }
            else
            {
                tbMain.tbbtnDel.Width = tbMain.tbbtnAdd.Width;
                tbMain.tbbtnSave.Width = tbMain.tbbtnAdd.Width;
                tbMain.tbbtnEdit.Width = tbMain.tbbtnAdd.Width;
                tbMain.tbbtnExit.Width = tbMain.tbbtnAdd.Width;
                tbMain.tbbtnPrint.Width = tbMain.tbbtnAdd.Width;
            }
        }

        /// <summary>
        /// Starts editing as soon as a cell is entered, so typing goes straight into the cell.
        /// BeginEdit(true) selects the existing content. Date cells are excluded from this.
        /// </summary>
        private void dgrDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgrDetail.CurrentCell != null && dgrDetail.CurrentCell.GetType() != typeof(DataGridViewDateTextBoxCell))
                {
                    dgrDetail.BeginEdit(true);
                }
            }
            catch (Exception as_er1)
            {
                WELTADOR.ExceptionHandler.Process(as_er1);
            }

        }

        /// <summary>
        /// When the form is activated with no voucher type chosen, focus goes to the voucher-type
        /// combo.
        /// </summary>
        void frmCNCT_KT_Activated(object sender, EventArgs e)
        {
            if (cbbDM_CTUKT__MA_CTU.Text.Equals(""))
            {
                cbbDM_CTUKT__MA_CTU.Focus();
            }
        }

        /// <summary>
        /// With an action pending, Cancel keeps the form open. Yes saves and keeps the form open if
        /// saving fails. No closes it and discards the changes.
        /// </summary>
        void frmCNCT_KT_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!strAction.Equals(""))
            {
                DialogResult dlr = alert.showDialog("Bạn có muốn lưu lại dữ liệu đã thay đổi không?", alertStyle.YNC);
                if (dlr == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (dlr == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!saveData())
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// First, column 4 of the first selected row becomes the parent value of eight lookup
        /// lists. The index is positional, so reordering columns changes which value is used. A
        /// null cell value throws, and the catch absorbs it.
        /// </summary>
        private void dgrDetail_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgrDetail.SelectedRows.Count > 0)
                {
                    cbbDM_DTPN.ParentValue = dgrDetail.SelectedRows[0].Cells[4].Value.ToString();
                    cbbDM_DUAN.ParentValue = dgrDetail.SelectedRows[0].Cells[4].Value.ToString();
                    cbbDM_CPXD.ParentValue = dgrDetail.SelectedRows[0].Cells[4].Value.ToString();
                    cbbDM_KMCP.ParentValue = dgrDetail.SelectedRows[0].Cells[4].Value.ToString();
                    cbbDM_DTTH.ParentValue = dgrDetail.SelectedRows[0].Cells[4].Value.ToString();
                    cbbDM_NVON.ParentValue = dgrDetail.SelectedRows[0].Cells[4].Value.ToString();
                    cbbDM_HMCT.ParentValue = dgrDetail.SelectedRows[0].Cells[4].Value.ToString();
                    cbbDM_HDKT.ParentValue = dgrDetail.SelectedRows[0].Cells[4].Value.ToString();
                }
            }
            catch (Exception as_er1)
            {
                WELTADOR.ExceptionHandler.Process(as_er1);
            }

            // Runs only while an action is pending and the entered row differs from the one last
            // left. For example, leaving row 3 for row 5 gives 3 != 5, so the lists reload.
            // Leaving the grid and returning to row 3 gives 3 == 3, so they do not.
            if (!strAction.Equals("") && iPreviewRowIndex != e.RowIndex)
            {
                try
                {
                    // The counter-account decides which cells are editable. The DTPN and DTTH
                    // lists are refilled only when their cells are visible and not read-only.
                    string strMA_TK_DTU = dgrDetail["TK_DOI_UNG", e.RowIndex].Value.ToString();
                    enableCellByMA_TK(strMA_TK_DTU, e.RowIndex);
                    if (dgrDetail["DTPN", e.RowIndex].Visible && !dgrDetail["DTPN", e.RowIndex].ReadOnly)
                    {
                        cbbDM_DTPN.dataTable = getDatatableDTPN_ByMA_TK(strMA_TK_DTU);
                    }
                    if (dgrDetail["DTTH", e.RowIndex].Visible && !dgrDetail["DTTH", e.RowIndex].ReadOnly)
                    {
                        cbbDM_DTTH.dataTable = getDatatableDTTH_ByMA_TK(strMA_TK_DTU);
                    }
                }
                catch (Exception as_er1)
                {
                    WELTADOR.ExceptionHandler.Process(as_er1);
                }
            }
        }

        /// <summary>
        /// Runs before the next RowEnter, so dgrDetail_RowEnter sees the row being left.
        /// </summary>
        private void dgrDetail_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            iPreviewRowIndex = e.RowIndex;
        }

        /// <summary>
        /// Starts at -1, so the first RowEnter never matches a real row index.
        /// </summary>
        private int iPreviewRowIndex = -1;

        /// <summary>
        /// Clears combos in list order and stops at the first hidden one. This assumes the visible
        /// combos come first; any visible combo after a hidden one keeps its text.
        /// </summary>
        private void deleteDataOfCombobox()
        {
            foreach (IFS2008_cbbListview_Label item in lstcbblbl)
            {
                if (!item.Visible)
                {
                    break;
                }
                item.Text = "";
            }
        }

        /// <summary>
        /// Hides every dynamic combo and label; the layout is recomputed afterwards by the caller.
        /// </summary>
        private void invisibleControl1()
        {
            foreach (IFS2008_cbbListview_Label item in lstcbblbl)
            {
                item.Visible = false;
            }
            foreach (IFS2008_Label item in lstlbl)
            {
                item.Visible = false;
            }
        }

        /// <summary>
        /// A non-empty account loads its dependent controls through LoadDataToControl_Tuan. An
        /// empty one restores the default label and hides the dynamic controls. Either way the
        /// panel is laid out again.
        /// </summary>
        private void cbbDM_TK__MA_TK_selectedIndexChange(object sender, EventArgs e)
        {
            if (!cbbDM_TK__MA_TK.Text.Equals(""))
            {
                LoadDataToControl_Tuan(cbbDM_TK__MA_TK.Text);
            }
            else
            {
                lblDM_TK__MA_TK.Text = "Tài khoản";
                invisibleControl1();
            }
            autoChangeSizeAndLocation(pnlAlowCbbVisible.Width, ifS2008_GroupBox1.Width);
        }
        #endregion
    }
}
