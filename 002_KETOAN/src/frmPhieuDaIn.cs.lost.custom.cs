/*
 * Shows the rows of the PHIEUIN table in a grid and lets the user filter them, open the file each
 * row points to, and delete rows together with their files. On load the form hides the unused
 * toolbar buttons, fills both combo boxes, and binds the grid through a DataView. Search only sets
 * a RowFilter on that view, so it never queries the database. Refresh reloads everything from the
 * database and then restores the current row. The sort that dgrPhieu_Sorted records is replayed on
 * every reload, and file names from the FILEPATH column are always resolved under _filePath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IFS2008_Util;
using IFS2008_Controls;
using Microsoft.Reporting.WinForms;

namespace KETOAN
{
    public class frmPhieuDaIn : frmCNCT_KT_Parent
    {
        #region Khai bao bien

        /// <summary>
        /// Tên biến đang chọn
        /// </summary>
        private string curentTenBien;

        /// <summary>
        /// Set by dgrPhieu_Sorted and replayed in BindGrdPhieu; strSortOrder holds the SortOrder
        /// enum's name, so only "Ascending" and "Descending" cause a sort.
        /// </summary>
        private bool booIsSorted = false;
        private string strColSorted;
        private string strSortOrder;
        /// <summary>
        /// FILEPATH values are appended directly to this folder, so they are names relative to it.
        /// </summary>
        private string _filePath = Application.StartupPath + "\\Phieuin\\";
        private string _filePathTemp = Application.StartupPath + "\\Phieuin\\temp\\";

        private System.ComponentModel.IContainer components = null;
        private IFS2008_DataGridView dgrPhieu;
        private IFS2008_cbbListview_Label cbbMaCT;
        private IFS2008_ComboBox cbbLoaiCT;
        private IFS2008_TextBox txtNguoiIn;
        private IFS2008_Label lblMaCT;
        private IFS2008_Label ifS2008_Label2;
        private IFS2008_Label ifS2008_Label3;
        private IFS2008_Label ifS2008_Label4;
        private IFS2008_Label ifS2008_Label5;
        private IFS2008_ToolStrip_Standard toolbar;
        private IFS2008_DateTextBox txtTuNgay;
        private IFS2008_DateTextBox txtDenNgay;

        #endregion // Khai bao bien

        #region Event

        public frmPhieuDaIn()
        {
            InitializeComponent();
        }

        private void frmPhieuDaIn_Load(object sender, EventArgs e)
        {
            InitToolbar();
            BindCbbMaChungTu();
            BindCbbLoaiPhieu();
            // The columns hidden below are created by this binding, so the grid must be bound
            // before they can be hidden.
            BindGrdPhieu();

            // column grd
            dgrPhieu.Columns["ID"].Visible = false;
            dgrPhieu.Columns["CTKT_ID"].Visible = false;
            dgrPhieu.Columns["LOAI_PHIEU"].Visible = false;

            // date
            txtDenNgay.Text = Convert.ToString(DateTime.Now.ToString("dd/MM/yyyy"));
            

        }

        #region toolbar_event

        /// <summary>
        /// Deletes each selected row from PHIEUIN by its ID, with quotes doubled. A failed file
        /// delete only goes to the exception handler; the grid row is still removed. When the
        /// database delete fails, that row's ID is added to the error list instead.
        /// </summary>
        private void toolbar_tbbtnDel_Click(object sender, EventArgs e)
        {
            if (dgrPhieu.SelectedRows.Count == 0)
                return;

            if (alert.showDialog("Bạn có chắc chắn muốn xóa không?", alertStyle.YesNo) == DialogResult.No)
                return;

            string strTenBien = "";
            foreach (DataGridViewRow row in dgrPhieu.SelectedRows)
            {
                if (m_updateData.Delete("PHIEUIN", "\"ID\" = '" + row.Cells["ID"].Value.ToString().Replace("'", "''") + "'"))
                {
                    string file_name = row.Cells["FILEPATH"].Value.ToString();
                    if (file_name.Length > 0)
                    {
                        
                        try
                        {
                            File.Delete(_filePath + file_name);

                        }
                        catch (Exception ex)
                        {
                            WELTADOR.ExceptionHandler.Process(ex);
                        }
                    }
                    // Removing the grid row here keeps the grid in step with the table without a
                    // reload.
                    dgrPhieu.Rows.RemoveAt(row.Index);
                }
                else
                    strTenBien = strTenBien + row.Cells["ID"].Value.ToString() + ", ";
            }

            if (strTenBien.Length > 0)
            {
                // Remove drops the trailing ", ", so for example "5, 9, " becomes "5, 9".
                alert.showDialog("Những dòng có tên biến là: " + strTenBien.Remove(strTenBien.Length - 2) + " chưa xóa được."
                    , alertStyle.Error);
            }

            if (dgrPhieu.Rows.Count == 0)
                return;

            // Selects the last remaining row so that Print and Delete still have a target.
            if (dgrPhieu.SelectedRows.Count == 0)
                dgrPhieu.Rows[dgrPhieu.Rows.Count - 1].Selected = true;
        }
        /// <summary>
        /// Only the first selected row is used. Its path becomes the process FileName, so what
        /// opens the file depends on how the system handles that file type. Start failures go to
        /// the exception handler.
        /// </summary>
        private void toolbar_tbbtnPrint_Click(object sender, EventArgs e)
        {
            if (dgrPhieu.SelectedRows.Count == 0)
                return;

            string path = _filePath + dgrPhieu.SelectedRows[0].Cells["FILEPATH"].Value.ToString(); 
            using (System.Diagnostics.Process p = new System.Diagnostics.Process())
            {
                p.StartInfo.FileName = path;
                try
                {
                    p.Start();
                }
                catch (Exception ex)
                {
                    WELTADOR.ExceptionHandler.Process(ex);
                }
            }
        }
        /// <summary>
        /// If either date fails to parse, the search is silently skipped. DateTime.Parse uses the
        /// thread's culture, the same culture the RowFilter dates are read with.
        /// </summary>
        private void toolbar_tbbtnSearch_Click(object sender, EventArgs e)
        {
            #region auto check ngày
            try
            {
                DateTime TuNgayInput = DateTime.Parse(txtTuNgay.Text);
                DateTime DenNgayInput = DateTime.Parse(txtDenNgay.Text);
                // Reversed bounds are swapped in the text boxes themselves, so the filter always
                // gets a range whose start is not after its end.
                if (TuNgayInput > DenNgayInput)
                {
                    string strTemp = txtTuNgay.Text;
                    txtTuNgay.Text = txtDenNgay.Text;
                    txtDenNgay.Text = strTemp;
                }
            }
            catch
            {
                return;
            }
            #endregion
            BindGrdPhieu_Search();
        }
        /// <summary>
        /// Reloading creates a new DataView without a RowFilter, so an active search is cleared.
        /// The row whose column-0 value matches the remembered one is then made current.
        /// </summary>
        private void toolbar_tbbtnRefresh_Click(object sender, EventArgs e)
        {
            int currentRow = -1;
            // When the grid is empty, curentTenBien keeps whatever value it held before.
            if (dgrPhieu.Rows.Count > 0)
            {
                currentRow = dgrPhieu.CurrentRow.Index;
                curentTenBien = dgrPhieu.Rows[currentRow].Cells[0].Value.ToString();
            }

            BindGrdPhieu();


            currentRow = CSupportMethod.getRowIndex(dgrPhieu, 0, curentTenBien);


            if (currentRow > -1)
            {
                if (dgrPhieu.Rows.Count == 0)
                    return;

                dgrPhieu.CurrentCell = dgrPhieu.Rows[currentRow].Cells["MA_CTU"];
            }
        }
 
        #endregion // toolbar_event

        #endregion // Event

        #region Private Method

        /// <summary>
        /// Leaves only Search, Print, Refresh and Delete visible; these are the buttons whose click
        /// events InitializeComponent connects.
        /// </summary>
        private void InitToolbar()
        {
            toolbar.sepaAdd.Visible = false;
            toolbar.tbbtnAdd.Visible = false;
            toolbar.sepaCancel.Visible = false;
            toolbar.tbbtnCancel.Visible = false;
            toolbar.sepaCopy.Visible = false;
            toolbar.tbbtnCopy.Visible = false;
            toolbar.sepaEdit.Visible = false;
            toolbar.tbbtnEdit.Visible = false;
            toolbar.sepaSave.Visible = false;
            toolbar.tbbtnSave.Visible = false;
        }
        /// <summary>
        /// Code 0 is a placeholder that BindGrdPhieu_Search treats as "no type filter". Codes 1–7
        /// must stay in step with the names in GetLoaiPhieu.
        /// </summary>
        private void BindCbbLoaiPhieu()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Ma");
            dt.Columns.Add("Ten");


            DataRow dr = dt.NewRow();
            dr["Ma"] = 0;
            dr["Ten"] = "---Chọn---";
            dt.Rows.Add(dr);


            ////Thêm thông tin.
            dr = dt.NewRow();
            dr["Ma"] = 1;
            dr["Ten"] = "Phiếu thu";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Ma"] = 2;
            dr["Ten"] = "Phiếu chi";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Ma"] = 3;
            dr["Ten"] = "Dự toán ngân sách kiêm chuyển khoản";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Ma"] = 4;
            dr["Ten"] = "Dự toán ngân sách kiêm lĩnh tiền mặt";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Ma"] = 5;
            dr["Ten"] = "Rút vốn đầu tư";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Ma"] = 6;
            dr["Ten"] = "Phiếu kế toán";
            dt.Rows.Add(dr); 

            dr = dt.NewRow();
            dr["Ma"] = 7;
            dr["Ten"] = "Ủy nhiệm chi";
            dt.Rows.Add(dr);

            cbbLoaiCT.DataSource = dt;
            cbbLoaiCT.DisplayMember = "Ten";
            cbbLoaiCT.ValueMember = "Ma";
    } 
        /// <summary>
        /// Loads every MA_CTU/TEN_CTU pair into the lookup control. Its text is later matched
        /// exactly against MA_CTU in the search filter.
        /// </summary>
        private void BindCbbMaChungTu()
        {
            string sql = "select \"MA_CTU\", \"TEN_CTU\" from \"DM_CTUKT\"";
            System.Data.DataTable dt = m_getData.GetDataTableBySql(sql);
            cbbMaCT.dataTable = dt;
        }
        /// <summary>
        /// Loads all rows ordered by ID, then fills a display column with the names of the type
        /// codes. The grid is bound through a new DataView, and this view is the one
        /// BindGrdPhieu_Search later filters.
        /// </summary>
        private void BindGrdPhieu()
        {
            string sql = "SELECT \"ID\", \"MA_CTU\", \"LOAI_PHIEU\", \"CTKT_ID\", \"NGAY_CTU\", \"USERNAME\", \"FILEPATH\"  FROM \"PHIEUIN\" order by \"ID\";";
            DataTable dt = m_getData.GetDataTableBySql(sql);
            DataView dv = new DataView(dt);  

            // The display column is added before binding, and each row is filled from the
            // LOAI_PHIEU code. It is then moved to the second column position.
            dt.Columns.Add("TenLoaiPhieu");
            foreach (DataRow dr in dt.Rows)
            {
                dr["TenLoaiPhieu"] = GetLoaiPhieu(dr["LOAI_PHIEU"].ToString()); 
            } 
            dgrPhieu.DataSource = dv;
            dgrPhieu.Columns["TenLoaiPhieu"].DisplayIndex = 1;  
             
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            // A language of "vi" shows day-first dates; any other language shows month-first.
            if (frmParent.m_strLanguage == "vi")
                cellStyle.Format = "dd/MM/yyyy";
            else
                cellStyle.Format = "MM/dd/yyyy";
            dgrPhieu.Columns["NGAY_CTU"].DefaultCellStyle = cellStyle;  
            // Both the grid and the view are sorted, so the saved order survives the reload.
            if (booIsSorted)
            {
                if (strSortOrder == "Ascending")
                {
                    dgrPhieu.Sort(dgrPhieu.Columns[strColSorted], System.ComponentModel.ListSortDirection.Ascending);
                    dv.Sort = dgrPhieu.Columns[strColSorted].Name;
                }
                else if (strSortOrder == "Descending")
                {
                    dgrPhieu.Sort(dgrPhieu.Columns[strColSorted], System.ComponentModel.ListSortDirection.Descending);
                    dv.Sort = dgrPhieu.Columns[strColSorted].Name + " desc";
                }
            } 
        }
        /// <summary>
        /// Compares the code as text: for example "3" returns its name, while any other value, such
        /// as "" from a DBNull, returns "--------".
        /// </summary>
        private string GetLoaiPhieu(string intLoaiPhieu)
        {
                switch (intLoaiPhieu)
                {
                    case "1": return "Phiếu thu";
                    case "2": return "Phiếu chi";
                    case "3": return "Dự toán ngân sách kiêm chuyển khoản";
                    case "4": return "Dự toán ngân sách kiêm lĩnh tiền mặt";
                    case "5": return "Rút vốn đầu tư"; 
                    case "6": return "Phiếu kế toán";
                    case "7": return "Ủy nhiệm chi";  
                }
                return "--------";
        }
        /// <summary>
        /// Every clause is prefixed with " and" and the first one is stripped at the end. Code and
        /// user text are matched exactly, the type is compared as a string, and the user name uses
        /// a contains-match with like '%...%'. Only rows already loaded by BindGrdPhieu are
        /// searched.
        /// </summary>
        private void BindGrdPhieu_Search()
        {
            DataView dv = dgrPhieu.DataSource as DataView;
            string strFilter = "";
            if (!string.IsNullOrEmpty(cbbMaCT.Text.Trim()))
            {
                strFilter = strFilter + " and MA_CTU = '" + cbbMaCT.Text.Replace("'", "''") + "'";
            }
            // "0" is the placeholder row added by BindCbbLoaiPhieu.
            if (cbbLoaiCT.SelectedValue.ToString() != "0")
            {
                strFilter = strFilter + " and LOAI_PHIEU = '" + cbbLoaiCT.SelectedValue.ToString() + "'";
            }
            if (!string.IsNullOrEmpty(txtNguoiIn.Text.Trim()))
            {
                strFilter = strFilter + " and USERNAME like '%" + txtNguoiIn.Text.Trim().Replace("'", "''") + "%'";
            } 
            // The date range is always appended, so the filter is never empty and always starts
            // with " and". The dates go in as typed (dd/MM/yyyy), which the DataView reads with the
            // thread's culture. The end bound runs to 11:59:59 PM so records dated on the last day
            // still match.
            strFilter = strFilter + " and Convert(NGAY_CTU,'System.DateTime') >= '" + txtTuNgay.Text + " 00:00:00 AM' and Convert(NGAY_CTU,'System.DateTime') <= '" + txtDenNgay.Text + " 11:59:59 PM'";
           
            
           
            // xóa ký tự đầu tiên, là and trong câu filter
            if (strFilter.Length > 0)
                strFilter = strFilter.Trim().Remove(0, 3);
         
            // Worked example: " and MA_CTU = 'X' and Convert(...)" trims to "and MA_CTU ..." and
            // Remove(0, 3) leaves " MA_CTU = 'X' and Convert(...)"; the leading space does not
            // affect the filter.
            dv.RowFilter = strFilter;
            dgrPhieu.DataSource = dv;

        }
        /// <summary>
        /// Splits on '/' and, for both known formats, swaps the first two parts, so "a/b/c" becomes
        /// "b/a/c". Any other format returns the input unchanged. The input needs at least three
        /// parts, or indexing throws.
        /// </summary>
        private string GetDate(string strDate, string format)
        {
            string[] arrDate = strDate.Split('/');
            switch (format)
            {
                case "dd/MM/yyyy":
                    return (arrDate[1] + "/" + arrDate[0] + "/" + arrDate[2]).ToString();
                case "MM/dd/yyyy":
                    return (arrDate[1] + "/" + arrDate[0] + "/" + arrDate[2]).ToString();
                default:
                   return strDate;

            }
        }
        #endregion // Private Method

        private void dgrPhieu_DoubleClick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Records the column and order so BindGrdPhieu can reapply them, then moves the current
        /// cell back to the remembered row, but only when that row is found at an index above 0.
        /// </summary>
        private void dgrPhieu_Sorted(object sender, EventArgs e)
        {
            if (dgrPhieu.Rows.Count == 0)
                return;

            booIsSorted = true;
            strColSorted = dgrPhieu.SortedColumn.Name;
            strSortOrder = dgrPhieu.SortOrder.ToString();
            int currentRow = CSupportMethod.getRowIndex(dgrPhieu, 0, curentTenBien);


            if (currentRow > 0)
            {
                dgrPhieu.CurrentCell = dgrPhieu.Rows[currentRow].Cells["MA_CTU"];
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns the two date text boxes, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The toolbar click events and the grid's Sorted event are connected
        /// here, and the date boxes use a 00/00/0000 mask with "vi" language settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgrPhieu = new IFS2008_Controls.IFS2008_DataGridView();
            this.cbbMaCT = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.cbbLoaiCT = new IFS2008_Controls.IFS2008_ComboBox();
            this.txtNguoiIn = new IFS2008_Controls.IFS2008_TextBox();
            this.lblMaCT = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.toolbar = new IFS2008_Controls.IFS2008_ToolStrip_Standard();
            this.txtTuNgay = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.txtDenNgay = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgrPhieu)).BeginInit();
            this.SuspendLayout();
            // 
            // dgrPhieu
            // 
            this.dgrPhieu.AcceptLostfocus = true;
            this.dgrPhieu.AllowUserToAddRows = false;
            this.dgrPhieu.AllowUserToResizeRows = false;
            this.dgrPhieu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgrPhieu.booEnableSaveWidthColumn = true;
            this.dgrPhieu.ColReadonlyName = "READONLY";
            this.dgrPhieu.ColSplitsName = "SPLITS";
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrPhieu.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgrPhieu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 216, 228, 248);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrPhieu.DefaultCellStyle = defaultCellStyle;
            this.dgrPhieu.GridColor = System.Drawing.Color.FromArgb(255, 61, 149, 255);
            this.dgrPhieu.isBeginEdit = false;
            this.dgrPhieu.Location = new System.Drawing.Point(12, 179);
            this.dgrPhieu.Name = "dgrPhieu";
            this.dgrPhieu.RowHeadersVisible = false;
            this.dgrPhieu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrPhieu.Size = new System.Drawing.Size(763, 248);
            this.dgrPhieu.TabIndex = 1;
            this.dgrPhieu.Sorted += new System.EventHandler(this.dgrPhieu_Sorted);
            this.dgrPhieu.DoubleClick += new System.EventHandler(this.dgrPhieu_DoubleClick);
            // 
            // cbbMaCT
            // 
            this.cbbMaCT.BackColor = System.Drawing.Color.Transparent;
            this.cbbMaCT.ChangeSizeOfTextbox = false;
            this.cbbMaCT.charHot = "xx";
            this.cbbMaCT.ChildControl = null;
            this.cbbMaCT.col2ListviewValue = null;
            this.cbbMaCT.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbbMaCT.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbbMaCT.dataTable = null;
            this.cbbMaCT.FontListviewChild = null;
            this.cbbMaCT.FontListviewParent = null;
            this.cbbMaCT.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbbMaCT.FormName = null;
            this.cbbMaCT.isLine = true;
            this.cbbMaCT.isOpenForm = true;
            this.cbbMaCT.keyName = "F3";
            this.cbbMaCT.listviewColWidth1 = 70;
            this.cbbMaCT.listviewHeigh = 150;
            this.cbbMaCT.listviewWidth = 267;
            this.cbbMaCT.Location = new System.Drawing.Point(107, 48);
            this.cbbMaCT.Msg = "Yeu cau nhap gia tri";
            this.cbbMaCT.msgOpenForm = "Không có form này";
            this.cbbMaCT.Name = "cbbMaCT";
            this.cbbMaCT.ParentControl = null;
            this.cbbMaCT.ParentName = "SPLITS";
            this.cbbMaCT.SelectedContent = "";
            this.cbbMaCT.SelectedItem = null;
            this.cbbMaCT.SelectedText = "";
            this.cbbMaCT.Size = new System.Drawing.Size(270, 22);
            this.cbbMaCT.SizeOfLabel = 8.25F;
            this.cbbMaCT.TabIndex = 2;
            this.cbbMaCT.widthTextbox = 100;
            // 
            // cbbLoaiCT
            // 
            this.cbbLoaiCT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLoaiCT.FormattingEnabled = true;
            this.cbbLoaiCT.Location = new System.Drawing.Point(107, 76);
            this.cbbLoaiCT.Name = "cbbLoaiCT";
            this.cbbLoaiCT.Size = new System.Drawing.Size(121, 21);
            this.cbbLoaiCT.TabIndex = 3;
            // 
            // txtNguoiIn
            // 
            this.txtNguoiIn.app1 = null;
            this.txtNguoiIn.currHeight = 0;
            this.txtNguoiIn.currWidth = 0;
            this.txtNguoiIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguoiIn.keyPressActive = true;
            this.txtNguoiIn.Location = new System.Drawing.Point(107, 130);
            this.txtNguoiIn.Name = "txtNguoiIn";
            this.txtNguoiIn.NewFont = null;
            this.txtNguoiIn.NewSize = 0F;
            this.txtNguoiIn.Size = new System.Drawing.Size(170, 20);
            this.txtNguoiIn.TabIndex = 6;
            // 
            // lblMaCT
            // 
            this.lblMaCT.app1 = null;
            this.lblMaCT.AutoSize = true;
            this.lblMaCT.currHeight = 0;
            this.lblMaCT.currWidth = 0;
            this.lblMaCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaCT.Location = new System.Drawing.Point(12, 54);
            this.lblMaCT.Name = "lblMaCT";
            this.lblMaCT.NewFont = null;
            this.lblMaCT.NewSize = 0F;
            this.lblMaCT.Size = new System.Drawing.Size(70, 13);
            this.lblMaCT.TabIndex = 8;
            this.lblMaCT.Text = "Mã chứng từ:";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(12, 79);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(75, 13);
            this.ifS2008_Label2.TabIndex = 9;
            this.ifS2008_Label2.Text = "Loại chứng từ:";
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(12, 107);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(49, 13);
            this.ifS2008_Label3.TabIndex = 10;
            this.ifS2008_Label3.Text = "Từ ngày:";
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(12, 133);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(49, 13);
            this.ifS2008_Label4.TabIndex = 11;
            this.ifS2008_Label4.Text = "Người in:";
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(182, 107);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label5.TabIndex = 12;
            this.ifS2008_Label5.Text = "đến ngày:";
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = false;
            this.toolbar.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new System.Drawing.Size(787, 36);
            this.toolbar.TabIndex = 83;
            this.toolbar.Text = "ifS2008_ToolStrip_Standard1";
            this.toolbar.tbbtnSearch_Click += new System.EventHandler(this.toolbar_tbbtnSearch_Click);
            this.toolbar.tbbtnPrint_Click += new System.EventHandler(this.toolbar_tbbtnPrint_Click);
            this.toolbar.tbbtnRefresh_Click += new System.EventHandler(this.toolbar_tbbtnRefresh_Click);
            this.toolbar.tbbtnDel_Click += new System.EventHandler(this.toolbar_tbbtnDel_Click);
            // 
            // txtTuNgay
            // 
            this.txtTuNgay.Date_DatabaseType = new System.DateTime(2006, 1, 1, 0, 0, 0, 0);
            this.txtTuNgay.Language = "vi";
            this.txtTuNgay.Location = new System.Drawing.Point(107, 104);
            this.txtTuNgay.Mask = "00/00/0000";
            this.txtTuNgay.Name = "txtTuNgay";
            this.txtTuNgay.Size = new System.Drawing.Size(69, 20);
            this.txtTuNgay.TabIndex = 84;
            this.txtTuNgay.Text = "01012006";
            this.txtTuNgay.Text_DateDatabaseType = "2006/1/1";
            this.txtTuNgay.ValidatingType = typeof(System.DateTime);
            // 
            // txtDenNgay
            // 
            this.txtDenNgay.Date_DatabaseType = new System.DateTime(2008, 9, 3, 0, 0, 0, 0);
            this.txtDenNgay.Language = "vi";
            this.txtDenNgay.Location = new System.Drawing.Point(243, 104);
            this.txtDenNgay.Mask = "00/00/0000";
            this.txtDenNgay.Name = "txtDenNgay";
            this.txtDenNgay.Size = new System.Drawing.Size(69, 20);
            this.txtDenNgay.TabIndex = 85;
            this.txtDenNgay.Text = "03092008";
            this.txtDenNgay.Text_DateDatabaseType = "2008/9/3";
            this.txtDenNgay.ValidatingType = typeof(System.DateTime);
            // 
            // frmPhieuDaIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 439);
            this.Controls.Add(this.txtDenNgay);
            this.Controls.Add(this.txtTuNgay);
            this.Controls.Add(this.toolbar);
            this.Controls.Add(this.lblMaCT);
            this.Controls.Add(this.ifS2008_Label5);
            this.Controls.Add(this.dgrPhieu);
            this.Controls.Add(this.ifS2008_Label4);
            this.Controls.Add(this.ifS2008_Label3);
            this.Controls.Add(this.ifS2008_Label2);
            this.Controls.Add(this.cbbMaCT);
            this.Controls.Add(this.txtNguoiIn);
            this.Controls.Add(this.cbbLoaiCT);
            this.Name = "frmPhieuDaIn";
            this.Text = "frmPhieuDaIn";
            this.Load += new System.EventHandler(this.frmPhieuDaIn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgrPhieu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
