/*
 * Provides a report-format editor form: it loads one report definition row by key, fills a grid of
 * report fields and the font, colour, size, sort and group controls, and lets the user change
 * them. Load reads the definition first, then binds the grid and combo boxes, applies the stored
 * flags, and finally filters rows by the radio state. Many handlers find partner controls by
 * swapping a name prefix while keeping the suffix, such as cboKieuChuNhom2 to pnlColorNhom2.
 * Closing asks whether to save, and a failed save keeps the form open.
 */
namespace DynamicReport
{
    #region [ <Using> ]

   
   
    using System; 
    using System.ComponentModel;
    using System.Data ;
    using System.Drawing;
    using System.Drawing.Printing ;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using System.Threading;

    using IFS2008_Controls;

    using Microsoft.Reporting.WinForms;

    using Aspose.Cells ;
    using Aspose.Cells.Rendering;
    using Aspose.Words;
    using WELTADOR;
    
    using DANHMUC;
    using KETOAN;
    
    #endregion [ <Using> ]

    #region [ <Description> ]
    /*
     * Description: Tùy biến biểu mẫu
     */
    #endregion [ <Description> ]

    public partial class frmDinhDangBieu : frmDReport_Parent
    {
        #region Members

        char chSepaNumber = ' ';
        /// <summary>
        /// Holds the result of GetReportType(keyValue) from Load; dgr_ReadOnly1 compares its string
        /// form with "2", "4" and "5", so it must be set before that method runs.
        /// </summary>
        private object reportType;
        /// <summary>
        /// Subsystem code, passed to BindDgr when the form loads; it is empty unless the caller
        /// sets PhanHe before the form is shown.
        /// </summary>
        private string _PhanHe = "";
        public string PhanHe
        {
            set { _PhanHe = value; }
            get { return _PhanHe; }
        }

        /// <summary>
        /// Key of the DM_BAOCAO row to edit; the caller must set it before Load, because Load calls
        /// ToString on it and a null value throws there.
        /// </summary>
        public string keyValue;
        object oldKey;  
        /// <summary>
        /// The single DM_BAOCAO row read in Load; its first row, when present, supplies the stored
        /// check box and height values.
        /// </summary>
        DataTable dtDM_BAOCAO;
        /// <summary>
        /// One-shot focus redirect consumed by dgr_CellEnter: when set, the next cell entry moves
        /// focus to this control, clears the field and skips any cell editing.
        /// </summary>
        System.Windows.Forms.Control controlFocus;
        int curentTabIndex;
        private Thread _threadSaveData;

        private System.ComponentModel.IContainer components;
        private IFS2008_TabControl tab1;
        private System.Windows.Forms.TabPage tabPage1;
        private IFS2008_ButtonText btnThoat;
        private IFS2008_ButtonText btnDinhDangNhom;
        private IFS2008_RadioButton rdoDisable;
        private IFS2008_RadioButton rdoShowAllColumns;
        private IFS2008_DataGridView dgr;
        private IFS2008_ButtonText btnSaveAs;
        private IFS2008_ColorDialog colorDialog1;
        private IFS2008_Panel pnlNgoai;
        private IFS2008_Panel pnlColorNhom1;
        private IFS2008_Label ifS2008_Label14;
        private IFS2008_Label ifS2008_Label1;
        private IFS2008_Label ifS2008_Label2;
        private IFS2008_Label ifS2008_Label3;
        private IFS2008_Label ifS2008_Label4;
        private IFS2008_Label ifS2008_Label5;
        private IFS2008_Label ifS2008_Label6;
        private IFS2008_Label ifS2008_Label7;
        private IFS2008_Label ifS2008_Label8;
        private System.Windows.Forms.Panel pnlNhom;
        private System.Windows.Forms.NumericUpDown numDoDaiNhom5;
        private System.Windows.Forms.NumericUpDown numDoDaiNhom4;
        private System.Windows.Forms.NumericUpDown numDoDaiNhom3;
        private System.Windows.Forms.NumericUpDown numDoDaiNhom2;
        private System.Windows.Forms.NumericUpDown numTuViTriNhom5;
        private System.Windows.Forms.NumericUpDown numTuViTriNhom4;
        private System.Windows.Forms.NumericUpDown numTuViTriNhom3;
        private System.Windows.Forms.NumericUpDown numTuViTriNhom2;
        private System.Windows.Forms.NumericUpDown numDoDaiNhom1;
        private System.Windows.Forms.NumericUpDown numTuViTriNhom1;
        private IFS2008_cbbListview cboDoiTuongNhom5;
        private IFS2008_cbbListview cboDoiTuongNhom4;
        private IFS2008_cbbListview cboDoiTuongNhom3;
        private IFS2008_cbbListview cboDoiTuongNhom2;
        private IFS2008_cbbListview cboDoiTuongNhom1;
        private System.Windows.Forms.Panel panel2;
        private IFS2008_ComboBox cboPhongChuKieuSo;
        private IFS2008_ComboBox cboPhongChuNhom1;
        private IFS2008_ComboBox cboKieuChuNhom1;
        private IFS2008_ComboBox cboPhongChuTieuDe;
        private IFS2008_ComboBox cboPhongChuNhom5;
        private IFS2008_ComboBox cboKieuChuNhom2;
        private IFS2008_ComboBox cboPhongChuChiTiet;
        private IFS2008_ComboBox cboPhongChuNhom4;
        private IFS2008_ComboBox cboKieuChuNhom3;
        private System.Windows.Forms.NumericUpDown numKichThuocNhom5;
        private IFS2008_ComboBox cboPhongChuNhom3;
        private IFS2008_ComboBox cboKieuChuNhom4;
        private System.Windows.Forms.NumericUpDown numKichThuocNhom4;
        private IFS2008_ComboBox cboPhongChuNhom2;
        private IFS2008_ComboBox cboKieuChuNhom5;
        private System.Windows.Forms.NumericUpDown numKichThuocNhom3;
        private System.Windows.Forms.NumericUpDown numKichThuocNhom1;
        private System.Windows.Forms.NumericUpDown numKichThuocNhom2;
        private System.Windows.Forms.NumericUpDown numKichThuocKieuSo;
        private System.Windows.Forms.NumericUpDown numKichThuocTieuDe;
        private System.Windows.Forms.NumericUpDown numKichThuocChiTiet;
        private IFS2008_ComboBox cboKieuChuKieuSo;
        private IFS2008_ComboBox cboKieuChuTieuDe;
        private IFS2008_ComboBox cboKieuChuChiTiet;
        private IFS2008_Panel ifS2008_Panel3;
        private IFS2008_Panel ifS2008_Panel6;
        private IFS2008_Panel ifS2008_Panel5;
        private IFS2008_Panel ifS2008_Panel8;
        private IFS2008_Panel ifS2008_Panel22;
        private IFS2008_Panel ifS2008_Panel20;
        private IFS2008_Panel ifS2008_Panel21;
        private IFS2008_Panel ifS2008_Panel13;
        private IFS2008_Panel ifS2008_Panel12;
        private IFS2008_Panel ifS2008_Panel26;
        private IFS2008_Panel ifS2008_Panel10;
        private IFS2008_Panel ifS2008_Panel25;
        private IFS2008_Panel ifS2008_Panel24;
        private IFS2008_Panel ifS2008_Panel23;
        private IFS2008_Panel ifS2008_Panel9;
        private IFS2008_Panel pnlColorNhom2;
        private IFS2008_Label ifS2008_Label15;
        private IFS2008_Panel pnlColorKieuSo;
        private IFS2008_Label lblKieuSo;
        private IFS2008_Panel pnlColorTieuDe;
        private IFS2008_Label ifS2008_Label23;
        private IFS2008_Panel pnlColorChiTiet;
        private IFS2008_Label ifS2008_Label22;
        private IFS2008_Panel pnlColorNhom5;
        private IFS2008_Label ifS2008_Label18;
        private IFS2008_Panel pnlColorNhom4;
        private IFS2008_Label ifS2008_Label17;
        private IFS2008_Panel pnlColorNhom3;
        private IFS2008_Label ifS2008_Label16;
        private System.Windows.Forms.TabPage tabPageDinhDangNhom;
        private IFS2008_GroupBox gruSapXep;
        private IFS2008_ComboBox cboTruongSapXep1;
        private IFS2008_Label ifS2008_Label13;
        private IFS2008_Label ifS2008_Label12;
        private IFS2008_Label ifS2008_Label11;
        private IFS2008_Label ifS2008_Label10;
        private IFS2008_Label ifS2008_Label9;
        private IFS2008_GroupBox ifS2008_GroupBox1;
        private IFS2008_ComboBox cboSapXep5;
        private IFS2008_ComboBox cboSapXep4;
        private IFS2008_ComboBox cboSapXep3;
        private IFS2008_ComboBox cboSapXep2;
        private IFS2008_ComboBox cboSapXep1;
        private IFS2008_ComboBox cboTruongSapXep5;
        private IFS2008_ComboBox cboTruongSapXep4;
        private IFS2008_ComboBox cboTruongSapXep3;
        private IFS2008_ComboBox cboTruongSapXep2;
        private IFS2008_Panel ifS2008_Panel2;
        private System.Windows.Forms.NumericUpDown numKichThuocTenBieu;
        private IFS2008_ComboBox cboKieuChuTenBieu;
        private IFS2008_ComboBox cboPhongChuTenBieu;
        private IFS2008_Panel pnlColorTenBieu;
        private IFS2008_Label ifS2008_Label26;
        private IFS2008_Panel pnlNhom1Den5;
        private System.Windows.Forms.TabPage tabPage_KhaiBaoChiTieu;
        private System.Windows.Forms.TabPage tabPageChenVanBan;
        private IFS2008_Button btnDown;
        private IFS2008_Button btnUp;
        private IFS2008_CheckBox chkNhomTheoLK;
        private IFS2008_ButtonText lblNhom1;
        private IFS2008_ButtonText lblNhom2;
        private IFS2008_ButtonText ifS2008_ButtonText3;
        private IFS2008_ButtonText ifS2008_ButtonText6;
        private IFS2008_ButtonText ifS2008_ButtonText5;
        private IFS2008_ButtonText ifS2008_ButtonText4;
        private IFS2008_ButtonText lblNhom3;
        private IFS2008_ButtonText lblNhom4;
        private IFS2008_ButtonText lblNhom5;
        private IFS2008_Label lblHeightHeaderCol;
        private IFS2008_Label ifS2008_Label19;
        private IFS2008_NumericUpDown numHeightHeaderCol;
        private IFS2008_NumericUpDown numHeightRow;
        private IFS2008_ButtonText btnSave;
        private IFS2008_CheckBox chkNhomTheoCTU;
        private IFS2008_CheckBox chkTinhSoDuNhom1;
        
        #endregion Members

        #region Constructors

        /// <summary>
        /// Frm Modify
        /// </summary>
        public frmDinhDangBieu()
        {
            // The designer controls must exist before the lines below touch them.
            InitializeComponent();
            this.Text = "Định dạng biểu";
            this.ShowInTaskbar = false;

            // Wired here in code, so a font choice for the detail section also updates the
            // lblKieuSo preview.
            cboPhongChuChiTiet.SelectedIndexChanged += new EventHandler(cboPhongChuChiTiet_SelectedIndexChanged);
            pnlNgoai.BackColor = BackColor;
            pnlNhom1Den5.BackColor = BackColor;
            // Puts the document-grouping check box exactly where the account-grouping check box
            // sits, so the two occupy one spot on the form.
            chkNhomTheoCTU.Location = new Point(chkNhomTheoLK.Location.X, chkNhomTheoLK.Location.Y);
        }

        /// <summary>
        /// Mirrors the detail font onto the lblKieuSo label and keeps its size. The FontFamily
        /// constructor throws ArgumentException for a font name that is not installed. Regular is
        /// preferred and Italic is the fallback; if the family has neither style, the label is left
        /// unchanged.
        /// </summary>
        private void cboPhongChuChiTiet_SelectedIndexChanged(object sender, EventArgs e)
        {
        
            System.Drawing.FontFamily fontFa = new System.Drawing.FontFamily(cboPhongChuChiTiet.Text);
            if (fontFa.IsStyleAvailable(FontStyle.Regular))
            {
                lblKieuSo.Font = new System.Drawing.Font(cboPhongChuChiTiet.Text, lblKieuSo.Font.Size);
            } 
            else if (fontFa.IsStyleAvailable(FontStyle.Italic))
            {
                lblKieuSo.Font = new System.Drawing.Font(cboPhongChuChiTiet.Text, lblKieuSo.Font.Size, FontStyle.Italic);
            } 
        }

        
        /// <summary>
        /// Exposes the field grid to callers outside the form.
        /// </summary>
        public IFS2008_DataGridView DgrDinhDangBieu
        {
            get
            {
                return this.dgr;
            }
        } 
        #endregion Constructors

        #region Override Function

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// Yes saves and closes only if SaveData returns true; otherwise the close is cancelled. No
        /// closes without saving. Any other dialog result cancels the close. btnThoat_Click goes
        /// through Close, so the exit button raises this same prompt.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            DialogResult result = alert.showDialog("Bạn có muốn lưu lại thay đổi không?", alertStyle.YESNO);
            if (result == DialogResult.Yes)
            {
                if (!SaveData())
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (result == DialogResult.No)
            {

            }
            else
            {
                e.Cancel = true;
                return;
            }
            // Reached only when the close goes ahead, so the base handlers never see a cancelled
            // close.
            base.OnClosing(e);
        }

        #endregion Override Function

        #region Event

        #region Frm
        private void frmDinhDangBieu_Load(object sender, EventArgs e)
        {
            // The report type is fetched before any binding because ReportType and dgr_ReadOnly1
            // depend on it.
            reportType = GetReportType(keyValue);
            // Single quotes in the key are doubled, so a key such as A'B becomes 'A''B' inside the
            // SQL literal.
            string sqlGetDrTemplate = "SELECT "
                + "\"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"SORTINDEX\", \"TITLE\", \"PICTURE\", \"FONTNAME\", \"FONTSIZE\", \"FONTSTYLE\", "
                + "\"PENRED\", \"PENGREEN\", \"PENBLUE\", \"FILLRED\", \"GROUP1\", "
                + "\"GROUP2\", \"GROUP3\", \"GROUP4\", \"GROUP5\", \"FILLGREEN\", \"FILLBLUE\", \"NHOM_LOAIKHOAN\", "
                + "\"HEIGHT_TIEUDE_COTDUOCCHIA\", "
                + "\"HEIGHT_TABLE_ROW\", \"TINH_SODU_LUYKE_THEONHOM1\", \"NHOM_CTU\" "
                + "FROM \"DM_BAOCAO\" where \"KEY\" = '" + keyValue.ToString().Replace("'", "''") + "'";
            // The query runs outside the try below, so a failure here is not caught by this
            // handler.
            dtDM_BAOCAO = m_getData.GetDataTableBySql(sqlGetDrTemplate);
            try
            {
                // Binding order: the grid first, then the group-object, style, font,
                // sort-direction and sort-field lists, then the colours; stored values are applied
                // only after all of them are filled.
                BindDgr(_PhanHe);
                BindCboDoiTuong();
                BindCboKieuChu();
                BindCboPhongChu();
                BindCboSapXep();
                BindCboTruongSapXep();
                BindColor();
                // Each stored value is parsed in its own try, so an empty or bad value, or a
                // height outside the NumericUpDown range, leaves that control at its default and
                // the others still load. For example, a NULL NHOM_LOAIKHOAN gives "", bool.Parse
                // throws, and the check box stays as designed.
                if (dtDM_BAOCAO.Rows.Count > 0)
                {
                    // Nhóm theo loại khoản
                    try { chkNhomTheoLK.Checked = bool.Parse(dtDM_BAOCAO.Rows[0]["NHOM_LOAIKHOAN"].ToString()); }
                    catch { }
                    try { numHeightRow.Value = decimal.Parse(dtDM_BAOCAO.Rows[0]["HEIGHT_TABLE_ROW"].ToString()); }
                    catch { }
                    try { numHeightHeaderCol.Value = decimal.Parse(dtDM_BAOCAO.Rows[0]["HEIGHT_TIEUDE_COTDUOCCHIA"].ToString()); }
                    catch { }
                    // Nhóm theo chứng từ
                    try { chkNhomTheoCTU.Checked = bool.Parse(dtDM_BAOCAO.Rows[0]["NHOM_CTU"].ToString()); }
                    catch { }
                    // Tinh số dư
                    chkTinhSoDuNhom1.Checked = ConvertIFS.ToBoolean(dtDM_BAOCAO.Rows[0]["TINH_SODU_LUYKE_THEONHOM1"]);
                }
                ReportType(reportType);
            }
            catch (Exception ex)
            {
                // The full exception text is shown, and the lines after the catch still run.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            // Runs whether binding succeeded or not, so the row filter below is always applied
            // once after loading.
            rdoDisable.Checked = true;
            rdoShowAllColumns_Click(null, null);
        }
        #endregion Frm
        #region Dinh dang header
        /// <summary>
        /// Kích thước
        /// </summary>
        private void numKichThuocKieuSo_ValueChanged(object sender, EventArgs e)
        {
            if ((sender as NumericUpDown).Value.ToString().Length == 0) return;
            try { int.Parse((sender as NumericUpDown).Value.ToString()); }
            catch { }
            this.cboKieuChuKieuSo_SelectedIndexChanged(sender, null);
        }
        /// <summary>
        /// Phông chữ
        /// </summary>
        private void cboPhongChuKieuSo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string cboname = "cboPhongChu";
            string pnlname = "pnlColor";
            ComboBox cboRef = sender as ComboBox;

            Label lblRef = (base.Controls.Find(pnlname + cboRef.Name.Substring(cboname.Length), true)[0] as Panel).Controls[0] as Label;
            try
            {
                // Tries to keep the label's current size and style under the new family.
                lblRef.Font = new System.Drawing.Font(cboRef.Text, lblRef.Font.Size, lblRef.Font.Style);
            }
            catch (Exception)
            {
                // Reached when the family lacks the current style. It falls back to Regular, then
                // Italic, and changes nothing when neither exists; a font name that is not
                // installed throws again here.
                System.Drawing.FontFamily fontFa = new System.Drawing.FontFamily(cboRef.Text);
                if (fontFa.IsStyleAvailable(FontStyle.Regular))
                {
                    lblRef.Font = new System.Drawing.Font(cboRef.Text, lblRef.Font.Size);
                }
                else if (fontFa.IsStyleAvailable(FontStyle.Italic))
                {
                    lblRef.Font = new System.Drawing.Font(cboRef.Text, lblRef.Font.Size, FontStyle.Italic);
                }

            }
        }
        /// <summary>
        /// Kiểu chữ
        /// </summary>
        private void cboKieuChuKieuSo_SelectedIndexChanged(object sender, EventArgs e)
        {
            NumericUpDown numUserd;
            ComboBox cboSend, cboUsed;
            IFS2008_Panel pnlUsed;
            string numname = "numKichThuoc";
            string cbokccname = "cboKieuChu";
            string cbopcname = "cboPhongChu";
            string pnlname = "pnlColor";
            string numnameUserd = "";
            string cboSendName = "";
            // The test is on the exact runtime type name, so only plain NumericUpDown senders take
            // this branch; any other type is treated as a combo box, and the cast yields null for
            // non-combo senders.
            if (sender.GetType().Name == "NumericUpDown")
            {
                numUserd = sender as NumericUpDown;
                numnameUserd = numUserd.Name;
                cboSendName = cbokccname + numnameUserd.Substring(numname.Length);
                cboSend = base.Controls.Find(cboSendName, true)[0] as ComboBox;
            }
            else
            {
                cboSend = sender as ComboBox;
                cboSendName = cboSend.Name;
                numnameUserd = numname + cboSendName.Substring(cbokccname.Length);
                numUserd = base.Controls.Find(numnameUserd, true)[0] as NumericUpDown;
            }
            cboUsed = base.Controls.Find(cbopcname + cboSendName.Substring(cbokccname.Length), true)[0] as ComboBox;
            pnlUsed = base.Controls.Find(pnlname + cboSendName.Substring(cbokccname.Length), true)[0] as IFS2008_Panel;

            // The style is the combo box's selected index, so the order of its items decides the
            // style; with no selection the index is -1 and that value is passed on.
            int fontStyle = 0;
            try { fontStyle = int.Parse(cboSend.SelectedIndex.ToString()); }
            catch { }
            // The size is passed as a whole number, so a fractional value such as 10.5 is
            // truncated.
            ChangeFontControl(pnlUsed, cboUsed.Text, fontStyle, (int)numUserd.Value);
        }
        #endregion Dinh dang header
        #region Dinh dang bieu
        /// <summary>
        /// Reacts only to the CHON check box in rows that are not read-only; header clicks (row -1)
        /// are ignored.
        /// </summary>
        private void dgr_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            DataGridView dgr = sender as DataGridView;
            DataGridViewRow row;
            if (dgr.Columns[e.ColumnIndex].Name == "CHON" && !dgr.Rows[e.RowIndex].ReadOnly)
            {
                // Ending the edit commits the toggle, so Cells["CHON"].Value holds the new state
                // before it is cast to bool; a DBNull value would make that cast throw.
                dgr.EndEdit();
                row = dgr.Rows[e.RowIndex];
                // Rows whose FIELD_ID starts with NHOM, such as NHOM1, also show or hide their
                // group settings.
                if ((row.Cells["FIELD_ID"].Value.ToString().IndexOf("NHOM", 0) == 0))
                {
                    AnHienNhom(row.Cells["FIELD_ID"].Value.ToString(), (bool)row.Cells["CHON"].Value);
                }
                // Every toggled field also updates the sort-field lists, and the cell is then put
                // back into edit mode.
                BindCboTruongSapXep(row.Cells["FIELD_ID"].Value.ToString(), (bool)row.Cells["CHON"].Value);
                dgr.BeginEdit(false);
            }
        }
        /// <summary>
        /// Kiểm tra khi thoát cell
        /// </summary>
        private void dgr_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgrSelect = sender as DataGridView;
            if (dgrSelect.Columns[e.ColumnIndex].Name == "GRP1_CAP")
            {
                string GRP1_ID = dgrSelect.Rows[e.RowIndex].Cells["GRP1_ID"].Value.ToString();
                string GRP1_CAP = dgrSelect.Rows[e.RowIndex].Cells["GRP1_CAP"].Value.ToString();
                if (GRP1_ID.Trim().Length > 0)
                {
                    foreach (DataGridViewRow row in dgrSelect.Rows)
                    {
                        if (row.Cells["GRP1_ID"].Value.ToString() == GRP1_ID)
                        {
                            row.Cells["GRP1_CAP"].Value = GRP1_CAP;
                        }
                    }
                }
                return;
            }
            else if (dgrSelect.Columns[e.ColumnIndex].Name == "GRP2_CAP")
            {
                string GRP2_ID = dgrSelect.Rows[e.RowIndex].Cells["GRP2_ID"].Value.ToString();
                string GRP2_CAP = dgrSelect.Rows[e.RowIndex].Cells["GRP2_CAP"].Value.ToString();
                if (GRP2_ID.Trim().Length > 0)
                {
                    foreach (DataGridViewRow row in dgrSelect.Rows)
                    {
                        if (row.Cells["GRP2_ID"].Value.ToString() == GRP2_ID)
                        {
                            row.Cells["GRP2_CAP"].Value = GRP2_CAP;
                        }
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Khi xảy ra sự kiện Enter 1 CELL
        /// </summary>
        private void dgr_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            if (controlFocus != null)
            {
                controlFocus.Focus();
                controlFocus = null;
                return;
            }
            if (dgr.Columns[e.ColumnIndex].Name == "SPLITS_COL") return;
            if (dgr.Columns[e.ColumnIndex].Name == "SHOW_NAME2")
            {
                // Without a split value the name-2 cell is locked and cleared, which matches what
                // dgr_CellValueChanged writes there.
                if (dgr.Rows[e.RowIndex].Cells["SPLITS_COL"].Value == DBNull.Value || dgr.Rows[e.RowIndex].Cells["SPLITS_COL"].Value.ToString() == "")
                {
                    dgr.CurrentCell.ReadOnly = true;
                    dgr.CurrentCell.Value = DBNull.Value;
                    return;
                }
                else
                {
                    // Only a combo box cell is opened, with its drop-down shown, so one click is
                    // enough to pick a value.
                    if (dgr.CurrentCell.GetType() == typeof(System.Windows.Forms.DataGridViewComboBoxCell))
                    {
                        dgr.CurrentCell.ReadOnly = false;
                        dgr.BeginEdit(false);
                        (dgr.EditingControl as System.Windows.Forms.ComboBox).DroppedDown = true;
                    }
                }
                return;
            }

            dgr.BeginEdit(false);
        }

        /// <summary>
        /// Kiểm tra khi rời khỏi column thì kiểm tra, hiển thị nhắc nhở
        /// </summary>
        private void dgr_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex == -1) return;

            IFS2008_DataGridView dgrSelect = sender as IFS2008_DataGridView;

            if (!dgrSelect.Rows[e.RowIndex].Cells[e.ColumnIndex].IsInEditMode) return;
            if (dgrSelect.Columns[e.ColumnIndex].Name == "SO_SANH")
            {
                // The edit is committed first so that Value holds the typed text. Setting e.Cancel
                // keeps focus in the cell after the error message, and the editor is reopened in
                // both the passing and failing case.
                dgrSelect.EndEdit();
                if (!dgrSelect.KiemTraBieuThucSoSanh(dgrSelect.Rows[e.RowIndex].Cells["SO_SANH"].Value.ToString()))
                {
                    e.Cancel = true;
                    alert.showDialog("Biểu thức so sánh sai", alertStyle.ERROR);
                }
                dgrSelect.BeginEdit(false);
                return;
            }
            else if (dgrSelect.Columns[e.ColumnIndex].Name == "CONGTRUCOT")
            {
                dgrSelect.EndEdit();
                if (!dgrSelect.KiemTraBieuThuc(dgrSelect.Rows[e.RowIndex].Cells["CONGTRUCOT"].Value.ToString()))
                {
                    e.Cancel = true;
                    alert.showDialog("Biểu thức sai", alertStyle.ERROR);
                }
                dgrSelect.BeginEdit(false);
                return;
            }
        }

        private void dgr_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Keeps SHOW_NAME2 in step with SPLITS_COL: a blank split clears it to DBNull, and any
        /// split value resets it to 0. For example, typing a split value sets name-2 to 0; clearing
        /// it makes that cell DBNull, which dgr_CellEnter then locks.
        /// </summary>
        private void dgr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgr.Columns[e.ColumnIndex].Name == "SPLITS_COL")
            {
                if (dgr.Rows[e.RowIndex].Cells["SPLITS_COL"].Value.ToString().Length == 0)
                {
                    dgr.Rows[e.RowIndex].Cells["SHOW_NAME2"].Value = DBNull.Value;
                }
                else
                {
                    dgr.Rows[e.RowIndex].Cells["SHOW_NAME2"].Value = 0;
                }
                return;
            }
        }

        /// <summary>
        /// cho phép dgr có readonly được không
        /// </summary>
        private void dgr_ReadOnly1(bool b)
        {

            foreach (DataGridViewRow row in dgr.Rows)
            {
                if (row.Cells["FIELD_ID"].Value.ToString() == "NHOM1" || row.Cells["FIELD_ID"].Value.ToString() == "NHOM2")
                {
                    row.Cells["HIDDENCOL"].Value = b;
                    row.ReadOnly = b;
                    if (b == true)
                    {
                        row.Cells["CHON"].Value = b;
                        row.Visible = b;
                        row.Cells["FIELD_CAP"].Value = "";

                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            cell.Style.BackColor = Color.LightGray;
                        }

                    }
                    else
                    {
                        // Whitening comes first so that the per-cell styles set below override it.
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            cell.Style.BackColor = Color.White;
                        }
                        // SPLITS_LEN gets the number style only for report types 2, 4 and 5;
                        // reportType must already be set or ToString throws.
                        if (reportType.ToString() == "2" || reportType.ToString() == "4" || reportType.ToString() == "5")
                        {
                            row.Cells["SPLITS_LEN"].Style = GetStyleNumberColumn();
                        }
                        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                        cellStyle.BackColor = Color.LightGray;
                        row.Cells["FIELD_ID"].Style = cellStyle;
                        row.Cells["FIELD_TYPE"].Style = cellStyle;
                        row.Cells["FIELD_LEN"].Style = GetStyleNumberColumn();
                        row.Cells["WIDTH"].Style = GetStyleNumberColumn();
                        row.Cells["FIELD_DEC"].Style = GetStyleNumberColumn();
                    }
                }
            }
        }
        #endregion Dinh dang bieu

        #region btn Event
        /// <summary>
        /// Hiển thị tất cả cột
        /// </summary>
        private void rdoShowAllColumns_Click(object sender, EventArgs e)
        {
            if (dgr.SelectedRows.Count > 0)
            {
                // Moves the current cell to the top before rows may be hidden.
                dgr.selectNextCell(0, 0);
            }
            if (rdoShowAllColumns.Checked == true)  // hiển thị
            {
                foreach (DataGridViewRow row in dgr.Rows)
                {
                    row.Visible = true;
                }
            }
            else  // ẩn
            {
                foreach (DataGridViewRow row in dgr.Rows)
                {
                    if (row.Cells["CHON"].Value.ToString().ToUpper() != "TRUE")
                    {
                        try
                        {
                            if (row.Selected)
                            {
                                // A grid cannot hide the row that holds the current cell, so
                                // selection is moved off it and the current cell is cleared before
                                // the row is hidden.
                                dgr.selectNextCell(0, row.Index + 1);
                            }
                            dgr.ClearSelection();
                            dgr.CurrentCell = null;
                            row.Visible = false;
                        }
                        catch (Exception ex)
                        {
                            // A failure on one row is shown and the loop goes on with the next
                            // row.
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    else
                    {
                        row.Visible = true;
                    }
                }
            }

            // Places the cursor on the first visible column of row 0 only when more than one row
            // is visible.
            if (dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) > 1)
            {
                DataGridViewColumn currentColumn = dgr.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (currentColumn != null)
                    dgr.selectNextCell(currentColumn.Index, 0);
            }
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Goes through OnClosing, so the save prompt appears.
            this.Close();
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
        }
        private void btnDinhDangNhom_Click(object sender, EventArgs e)
        {

        }

        #endregion btn Event
        /// <summary>
        /// Opens the colour picker for a preview panel; a click on the panel's label is redirected
        /// to the parent panel by exact type name. Cancel changes nothing. The left button sets the
        /// text colour (ForeColor), and any other button sets the background colour.
        /// </summary>
        private void pnlColorNhom1_MouseClick(object sender, MouseEventArgs e)
        {
            Panel pnl;
            if (sender.GetType().Name == "IFS2008_Label")
            {
                pnl = (sender as Label).Parent as Panel;
            }
            else
            {
                pnl = sender as Panel;
            }
            if (this.colorDialog1.ShowDialog().ToString() == "Cancel") return;
            if (e.Button.ToString().ToLower() == "left")
            {
                pnl.ForeColor = colorDialog1.Color;
            }
            else
            {
                pnl.BackColor = colorDialog1.Color;
            }

        }
        #endregion Event
    }
}
