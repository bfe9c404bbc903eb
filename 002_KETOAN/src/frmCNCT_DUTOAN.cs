/*
 * Drives a Windows Forms screen for entering and maintaining budget-estimate vouchers (header
 * table CTU_DT01, detail table CTU_DT02). It shows a voucher list in the left grid and the
 * selected voucher's detail lines in the right grid, against lookup lists read from a PostgreSQL
 * database in one batch. The constructor wires toolbar, grid and radio-button handlers and keeps
 * the toolbar disabled until the lookup lists finish loading. The shared `action` field (None,
 * Add, Edit or Copy) together with changeState and autoChangeState decides which buttons, fields
 * and grid columns can be used. readyForAction prepares the detail grid before editing starts, and
 * normalState returns the form to browsing.
 */
using System.Data;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Collections;
using System.Text;
using WELTADOR.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using IFS2008_Util;
using IFS2008_Controls;
using DANHMUC;
using Npgsql;

namespace KETOAN
{
    /// <summary>
    /// Tiêu đề chứng từ  : "Ncạh chi tiết dự toán năm"
    /// Mã chứng từ       : "CNCT_DUTOAN"
    /// </summary>
    public partial class frmCNCT_DUTOAN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Wires every handler inside one try block, so an exception at any step skips all the
        /// wiring after it and the error goes to the shared exception handler.
        /// </summary>
        public frmCNCT_DUTOAN()
        {
            InitializeComponent();

            try
            {
                // Publishes this instance through a static field so other code can reach the open
                // form; each new instance overwrites it.
                frmCNCT_DUTOAN_loc = this;
                // Hands the left grid to the go-to button by reference so the button can move
                // through that grid's rows.
                btnGoTo.referDgr(ref dgrLeft);


                #region Events

                // The toolbar stays disabled until loadDataToCbbs1 reaches loadDataToCbbsDone, so
                // no action can start before the lookup lists exist.
                this.tbMain.Enabled = false;
                // Disable ToolbarMain
                tbMain.tbbtnEdit.Enabled = false;
                tbMain.tbbtnSave.Enabled = false;
                tbMain.tbbtnCancel.Enabled = false;
                tbMain.tbbtnCopy.Enabled = false;
                tbMain.tbbtnDel.Enabled = false;
                // Print and its separator are hidden, not just disabled, so the print handler
                // registered below can only run if something makes the button visible again.
                tbMain.tbbtnPrint.Visible = false;
                tbMain.sepaPrint.Visible = false;

                //Đăng ký Sự kiện
                tbMain.tbbtnAdd.Click += new System.EventHandler(tbbtnAdd_Click);
                tbMain.tbbtnEdit.Click += new System.EventHandler(tbbtnEdit_Click);
                tbMain.tbbtnSave.Click += new System.EventHandler(tbbtnSave_Click);
                tbMain.tbbtnCancel.Click += new System.EventHandler(tbbtnCancel_Click);
                tbMain.tbbtnCopy.Click += new System.EventHandler(tbbtnCopy_Click);
                tbMain.tbbtnDel.Click += new System.EventHandler(tbbtnDel_Click);
                tbMain.tbbtnRefresh.Click += new System.EventHandler(tbbtnRefresh_Click);
                tbMain.tbbtnSearch.Click += new System.EventHandler(tbbtnSearch_Click);
                tbMain.tbbtnPrint.Click += new System.EventHandler(tbbtnPrint_Click);
                tbMain.tbbtnExit.Click += new System.EventHandler(tbbtnExit_Click);


                //------------------------------------
                // frmCNCT_DUTOAN
                //------------------------------------
                this.Load += new System.EventHandler(this.frmCNCT_DUTOAN_Load);
                smiThemDong.Click += new System.EventHandler(this.smiThemDong_Click);
                smiXoaDong.Click += new System.EventHandler(this.smiXoaDong_Click);
                rbQuy.CheckedChanged += new System.EventHandler(this.rbQuy_CheckedChanged);
                btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
                btnDel.Click += new System.EventHandler(this.btnDel_Click);
                // Convert.ToChar(string) needs exactly one character; any other length throws here
                // and the catch skips the rest of the constructor.
                chSepaNumber = Convert.ToChar(frmParent.m_strSepaNumber);
                strDecimal = frmParent.m_strDecimal;


                //------------------------------------
                // dgrDetail
                //------------------------------------
                dgrDetail.ContextMenuStrip = ctmDgrDetail;
                // Both grids format numbers with the decimal separator taken from the parent form.
                dgrDetail.TypeDecimal = strDecimal;
                // When false, the grid stays on a read-only cell and does not jump past it to the
                // next cell.
                dgrDetail.booAllowSelectNextCellWhenReadonly = false;
                dgrDetail.SelectionMode = DataGridViewSelectionMode.CellSelect;

                //Những cột sẽ không set Header Text trong function setHeaderTextDgrDetail().
                dgrDetail.arrColNotSetHeader = new ArrayList();
                // Key columns are listed so the header-text routine leaves their captions
                // unchanged.
                dgrDetail.arrColNotSetHeader.Add("PR_KEY");
                dgrDetail.arrColNotSetHeader.Add("FR_KEY");

                dgrDetail.GetHelpEventArgs += new IFS2008_DataGridView.GetHelp(dgrDetail_GetHelpEventArgs);
                dgrDetail.CellEnter += new DataGridViewCellEventHandler(dgrDetail_CellEnter);
                dgrDetail.CellLeave += new DataGridViewCellEventHandler(dgrDetail_CellLeave);
                dgrDetail.RowsAdded += new DataGridViewRowsAddedEventHandler(dgrDetail_RowsAdded);
                dgrDetail.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgrDetail_RowsRemoved);
                dgrDetail.CellValueChanged += new DataGridViewCellEventHandler(dgrDetail_CellValueChanged);
                dgrDetail.GotFocus += new System.EventHandler(this.dgrDetail_GotFocus);
                // Every value is passed through dgrDetail_ProcessValue before the grid writes it
                // into a cell; that is where the sign change for estimate type "3" happens.
                dgrDetail.xuLyDuLieuTruocKhiGanXuongCell = new IFS2008_DataGridView.XuLyDuLieuTruocKhiGanXuongCell(dgrDetail_ProcessValue);

                //------------------------------------
                // dgrLeft
                //------------------------------------
                dgrLeft.TypeDecimal = strDecimal;
                // Selection and sort changes in the left grid have handlers so the detail grid can
                // follow the selected voucher.
                dgrLeft.SelectionChanged += new System.EventHandler(this.dgrLeft_SelectionChanged);
                dgrLeft.Sorted += new System.EventHandler(this.dgrLeft_Sorted);

                //------------------------------------
                // rbMuc
                //------------------------------------
                rbMuc.CheckedChanged += new System.EventHandler(rbMuc_CheckedChanged);
                // The three display radio buttons (by item, by chapter/type-section, by group)
                // each get a CheckedChanged handler; changeState reads rbMuc and rbChuongLoaiKhoan
                // to decide which fields and columns can be edited.
                rbChuongLoaiKhoan.CheckedChanged += new System.EventHandler(rbChuongLoaiKhoan_CheckedChanged);
                rbNhom.CheckedChanged += new System.EventHandler(rbNhom_CheckedChanged);

                //------------------------------------
                // This
                //------------------------------------
                //add thêm sự kiện khi đóng form kiểm tra đang thực viện thao tác sửa add hay copy không
                this.FormClosing += new FormClosingEventHandler(frmCNCT_DUTOAN_FormClosing);
                #endregion

                #region
                // The voucher-book number box opens the frmDM_CTGS list through OpenFrmDM and runs
                // a search through OpenFrmSearch while the user types.
                txtCTU_DT01__SO_CTGS.Text = "";
                txtCTU_DT01__SO_CTGS.FormName = "frmDM_CTGS";
                txtCTU_DT01__SO_CTGS.openForm = new IFS2008_TextBox.openFormHandle(this.OpenFrmDM);
                txtCTU_DT01__SO_CTGS.kpFunc = new IFS2008_TextBox.keyPressFunc(this.OpenFrmSearch);
                #endregion
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }


        /// <summary>
        /// Lấy dữ liệu từ database tiến hành sắp xếp đổ lên các combobox
        /// </summary>
        private void loadDataToCbbs1()
        {
            try
            {
                // The combo list is created only once and kept across calls, so each later call
                // appends the same four header combos to it again.
                if (arrlstCbbs == null)
                {
                    arrlstCbbs = new ArrayList();
                }

                //Tạo chuỗi truy vấn lấy dữ
                StringBuilder strSQL = new StringBuilder("SELECT \"MA_TK\", \"TEN_TK\" FROM \"DM_TK\" WHERE (\"MA_TK\" ~'^00[8946].+$|^004$' or \"MA_TK\" like '012%' or \"MA_TK\" like '013%'  or \"MA_TK\" like '014%' or \"MA_TK\" like '018%') AND \"SPLITS\" <> true ORDER BY \"MA_TK\" ASC; ");
                // The account query above keeps codes starting with 004, 006, 008 or 009 followed
                // by at least one more character, the exact code 004, and codes starting with 012,
                // 013, 014 or 018, skipping rows flagged in SPLITS. For example 0081 and 004 pass,
                // but 008 alone does not.
                strSQL.Append("SELECT \"MA_NVON\", \"TEN_NVON\" FROM \"DM_NVON\" WHERE \"SPLITS\" <> 'TRUE' ORDER BY \"MA_NVON\" ASC; ");
                strSQL.Append("SELECT \"MA_CHUONG\", \"TEN_CHUONG\" FROM \"DM_CHUONG\" WHERE \"SPLITS\" <> 'TRUE' ORDER BY \"MA_CHUONG\"; ");
                strSQL.Append("SELECT (\"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\") AS \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\" FROM \"DM_LOAIKHOAN\" WHERE (\"SPLITS\"<>'TRUE' OR \"SPLITS\" IS NULL) ORDER BY \"MA_LOAIKHOAN\"; ");
                strSQL.Append("SELECT \"MA_PBAN\", \"TEN_PBAN\" FROM \"DM_PBAN\" ORDER BY \"MA_PBAN\" ASC; ");
                strSQL.Append("SELECT \"MA_LOAIDT\", \"TEN_LOAIDT\" FROM \"DM_LOAIDT\" ORDER BY \"MA_LOAIDT\" ASC; ");
                strSQL.Append("SELECT \"MA_DUAN\", \"TEN_DUAN\" FROM \"DM_DUAN\" WHERE \"SPLITS\" <> 'TRUE' ORDER BY \"MA_DUAN\" ASC; ");
                strSQL.Append("SELECT \"MA_CTMT\", \"TEN_CTMT\" FROM \"DM_CTMT\" WHERE \"SPLITS\" <> 'TRUE' ORDER BY \"MA_CTMT\" ASC; ");
                strSQL.Append("SELECT \"MA_DTPN\", \"TEN_DTPN\" FROM \"DM_DTPN\" WHERE \"SPLITS\" <> 'TRUE' ORDER BY \"MA_DTPN\" ASC; ");
                strSQL.Append("SELECT \"MA_DTTH\", \"TEN_DTTH\" FROM \"DM_DTTH\" WHERE \"SPLITS\" <> 'TRUE' ORDER BY \"MA_DTTH\" ASC; ");
                strSQL.Append("SELECT \"MA_LQ2\", \"TEN_LQ2\" FROM \"DM_LQ2\" WHERE \"SPLITS\" <> 'TRUE' ORDER BY \"MA_LQ2\" ASC; ");
                strSQL.Append("SELECT \"MA_HMCT\", \"TEN_HMCT\" FROM \"DM_HMCT\" WHERE \"SPLITS\" <> 'TRUE' ORDER BY \"MA_HMCT\" ASC; ");
                strSQL.Append("SELECT \"MA_NVU\", \"TEN_NVU\" FROM \"DM_NVU\" WHERE \"SPLITS\"<> 'TRUE' ORDER BY \"MA_NVU\" ASC;");

                //Tạo tập dữ liệu
                dsGoc = new DataSet();

                //Khởi tạo table
                dsGoc = m_getData.GetDataSetBySql(strSQL.ToString());

                // Custome tên bảng
                dsGoc.Tables[0].TableName = "DM_TK";
                // The batch returns its result tables in statement order, so renaming by index
                // only holds while the SELECTs keep this order: index 0 is accounts and index 12
                // is tasks.
                dsGoc.Tables[1].TableName = "DM_NVON";
                dsGoc.Tables[2].TableName = "DM_CHUONG";
                dsGoc.Tables[3].TableName = "DM_LOAIKHOAN";
                dsGoc.Tables[4].TableName = "DM_PBAN";
                dsGoc.Tables[5].TableName = "DM_LOAIDT";
                dsGoc.Tables[6].TableName = "DM_DUAN";
                dsGoc.Tables[7].TableName = "DM_CTMT";
                dsGoc.Tables[8].TableName = "DM_DTPN";
                dsGoc.Tables[9].TableName = "DM_DTTH";
                dsGoc.Tables[10].TableName = "DM_LQ2";
                dsGoc.Tables[11].TableName = "DM_HMCT";
                dsGoc.Tables[12].TableName = "DM_NVU";

                // set Datasource for each Cbb
                cbbDM_TK = new IFS2008_cbbListview();
                // Combos such as this one are built in code for use inside the detail grid and are
                // not added to arrlstCbbs. Only the four header combos below go into that list.
                this.cbbDM_TK.Name = "cbbDM_TK";
                cbbDM_TK.dataTable = dsGoc.Tables["DM_TK"];


                cbbDM_NVU = new IFS2008_cbbListview();
                this.cbbDM_NVU.Name = "cbbDM_NVU";
                cbbDM_NVU.dataTable = dsGoc.Tables["DM_NVU"];

                cbbDM_NVON = new IFS2008_cbbListview();
                this.cbbDM_NVON.Name = "cbbDM_NVON";
                cbbDM_NVON.dataTable = dsGoc.Tables["DM_NVON"];

                // The chapter, type-section, department and estimate-type combos already exist on
                // the form, so only their data is set here.
                cbbCTU_DT01__MA_CHUONG.dataTable = dsGoc.Tables["DM_CHUONG"];
                arrlstCbbs.Add(cbbCTU_DT01__MA_CHUONG);

                cbbCTU_DT01__MA_LOAIKHOAN.dataTable = dsGoc.Tables["DM_LOAIKHOAN"];
                arrlstCbbs.Add(cbbCTU_DT01__MA_LOAIKHOAN);

                cbbCTU_DT01__MA_PBAN.dataTable = dsGoc.Tables["DM_PBAN"];
                arrlstCbbs.Add(cbbCTU_DT01__MA_PBAN);

                cbbCTU_DT01__MA_LOAIDT.dataTable = dsGoc.Tables["DM_LOAIDT"];
                arrlstCbbs.Add(cbbCTU_DT01__MA_LOAIDT);

                cbbDM_DUAN = new IFS2008_cbbListview();
                this.cbbDM_DUAN.Name = "cbbDM_DUAN";
                cbbDM_DUAN.dataTable = dsGoc.Tables["DM_DUAN"];

                cbbDM_CTMT = new IFS2008_cbbListview();
                this.cbbDM_CTMT.Name = "cbbDM_CTMT";
                cbbDM_CTMT.dataTable = dsGoc.Tables["DM_CTMT"];

                cbbDM_HMCT = new IFS2008_cbbListview();
                this.cbbDM_HMCT.Name = "cbbDM_HMCT";
                cbbDM_HMCT.dataTable = dsGoc.Tables["DM_HMCT"];

            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            finally
            {
                // Runs in finally, so the toolbar is enabled even if the query or binding failed.
                loadDataToCbbsDone();
            }
        }

        // Do actions when cbbs are loaded.
        private void loadDataToCbbsDone()
        {
            // Enabling the whole toolbar does not override the separate Enabled flags that
            // changeState and autoChangeState set on each button.
            tbMain.Enabled = true;
        }

        #region CUSTOM METHOD

        /// <summary>
        /// Cập nhật trạng thái cho các trường nhập liệu
        /// </summary>
        /// <param name="booState"></param>
        private void changeState(bool booState)
        {
            // booState true means browse mode, where fields are read-only and Add and Refresh
            // work. False means edit mode, where the reverse applies and Cancel works.
            try
            {
                // The display-mode radio buttons can only be switched while browsing, so the
                // column layout cannot change during an edit.
                gbHienThiTheo.Enabled = !booState;

                tbMain.tbbtnAdd.Enabled = booState;

                // Called after Add is set and before Cancel and Refresh are set, so it can adjust
                // Edit, Copy, Delete and Save from the current `action` without overwriting those
                // three.
                autoChangeState();

                //mặc định cho nút add, refresh sử dụng
                tbMain.tbbtnCancel.Enabled = !booState;
                // Refresh is only usable while browsing, so an edit cannot be discarded by
                // reloading.
                tbMain.tbbtnRefresh.Enabled = booState;

                txtCTU_DT01__SO_CTU.ReadOnly = booState;
                txtCTU_DT01__SO_CTGS.ReadOnly = booState;
                txtCTU_DT01__DIEN_GIAI.ReadOnly = booState;
                cbbCTU_DT01__MA_LOAIDT.Enabled = !booState;
                // Chapter and type-section stay locked while the by chapter/type-section display
                // is chosen, even during an edit.
                cbbCTU_DT01__MA_CHUONG.Enabled = !booState && !rbChuongLoaiKhoan.Checked;
                cbbCTU_DT01__MA_LOAIKHOAN.Enabled = !booState && !rbChuongLoaiKhoan.Checked;
                cbbCTU_DT01__MA_PBAN.Enabled = !booState;
                dtbCTU_DT01__NGAY_CTU.Enabled = !booState;
                dtbCTU_DT01__NGAY_CTGS.Enabled = !booState;

                dgrDetail.ReadOnly = booState;

                // An hien nut ad voi menuitem
                smiThemDong.Enabled = btnAdd.Enabled = dgrDetail.DataSource != null ? !dgrDetail.ReadOnly : false;

                // The item/group update group box works only in edit mode.
                gbCapNhat.Enabled = !booState;

                // Column settings need a bound grid; without a DataSource these columns may not
                // exist yet.
                if (dgrDetail.DataSource != null)
                {
                    // Exactly one of MA_KMCP and MA_NTN is editable and white, chosen by the rbMuc
                    // radio button. The other is locked and gray.
                    if (rbMuc.Checked)
                    {
                        dgrDetail.Columns["MA_KMCP"].ReadOnly = false;
                        dgrDetail.Columns["MA_KMCP"].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        dgrDetail.Columns["MA_NTN"].ReadOnly = true;
                        dgrDetail.Columns["MA_NTN"].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        dgrDetail.Columns["MA_KMCP"].ReadOnly = true;
                        dgrDetail.Columns["MA_KMCP"].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        dgrDetail.Columns["MA_NTN"].ReadOnly = false;
                        dgrDetail.Columns["MA_NTN"].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                    // SO_TIEN is never typed in and is always locked and gray.
                    dgrDetail.Columns["SO_TIEN"].ReadOnly = true;
                    dgrDetail.Columns["SO_TIEN"].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;

                    // The footer row, at intFootRowIndex, holds the totals and is always kept
                    // read-only.
                    if (dgrDetail.Rows.Count>0)
                    {
                        dgrDetail.Rows[dgrDetail.intFootRowIndex].ReadOnly = true;
                        dgrDetail.Rows[dgrDetail.intFootRowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Tự động điều chỉnh trạng thái các nút lệnh theo nhu cầu
        /// </summary>
        private void autoChangeState()
        {
            // Does nothing unless both grids are bound, which avoids walking large grids too
            // early.
            try
            {
                if (null != dgrDetail.DataSource && null != dgrLeft.DataSource)//neu so dong lon thi render rat lau
                {
                    bool booHasAnyRow = dgrDetail.Rows.Count != 0;

                    // In browse mode, Edit, Copy and Delete depend on whether the detail grid has
                    // data. In edit mode, row delete and Save are enabled instead.
                    if (action == Action.None)
                    {
                        ArrayList arrCols = getArrColNotSearch();
                        // Whether the detail has data is checked while ignoring the columns
                        // returned by getArrColNotSearch.
                        bool tinh_toan_first = CSupportMethod.checkDgrHasData2(dgrDetail, arrCols);

                        if (dgrLeft.SelectedCells.Count > 0)
                        {
                            //chỉ khả dụng với user là admin, dev
                            if (!frmParent.m_arrNhomquyen.Contains("Admin") && !frmParent.m_arrNhomquyen.Contains("DEV"))
                            {
                                // A user outside Admin and DEV may edit or delete only a voucher
                                // they created: the USER_NAME of the selected left row must equal
                                // the logged-in user and the detail must have data.
                                tbMain.tbbtnEdit.Enabled = tinh_toan_first &&
                                    dgrLeft["USER_NAME", dgrLeft.SelectedCells[0].RowIndex].Value.ToString().Trim().Equals(frmParent.m_strUser);
                                tbMain.tbbtnDel.Enabled = tbMain.tbbtnEdit.Enabled;
                            }
                            else
                            {
                                // Admin and DEV users can always edit or delete once a left row is
                                // selected, whether or not the detail has data.
                                tbMain.tbbtnDel.Enabled = tbMain.tbbtnEdit.Enabled = true;
                            }
                        }
                        // Copy depends only on the detail having data, for every user.
                        tbMain.tbbtnCopy.Enabled = tinh_toan_first;

                        smiXoaDong.Enabled = btnDel.Enabled = false;
                        tbMain.tbbtnSave.Enabled = false;
                    }
                    else
                    {
                        // Row delete is available whenever the grid has at least one row.
                        smiXoaDong.Enabled = btnDel.Enabled = booHasAnyRow;
                        tbMain.tbbtnEdit.Enabled = false;
                        tbMain.tbbtnCopy.Enabled = false;
                        tbMain.tbbtnDel.Enabled = false;

                        ArrayList arrCols = getArrColNotSearch();
                        bool tinh_toan = CSupportMethod.checkDgrHasData2(dgrDetail, arrCols);

                        if (dgrDetail.booKeepFootRow)
                        {
                            // With a kept footer row, the footer alone does not count as data. For
                            // example, RowCount 1 gives false, so Save stays disabled.
                            tinh_toan = (dgrDetail.RowCount > 1) & tinh_toan; 
                        }
                        tbMain.tbbtnSave.Enabled = tinh_toan;
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }



        /// <summary>
        /// Chuẩn bị cho thao tác, set dataSource cho lưới phải
        /// </summary>
        private void readyForAction()
        {
            // Edit and Copy keep the current detail rows and remember the left row so it can be
            // found again later. Add clears the detail first.
            if (action == Action.Edit || action == Action.Copy)
            {
                if (dgrLeft.CurrentCell != null)
                {
                    // The row index is stored only when the left grid has a current cell.
                    // Otherwise the previous value, -1 at start, stays.
                    this.intDgrLeftPreviewRowIndex = dgrLeft.CurrentCell.RowIndex;
                }
                // Edit and Copy call enableCellByMA_TK before unlocking the fields.
                this.enableCellByMA_TK();

                // Cập nhật trạng thái các nút chức năng.
                this.changeState(false);
            }
            else
            {
                //Đổ dữ liệu vào grid lưới phải
                this.clearDataOnDgrDetail();
                // Cập nhật trạng thái các nút chức năng.
                this.changeState(false);
            }

            // Focus goes to the estimate-type combo because its value, "3", changes how amounts
            // are signed in dgrDetail_ProcessValue.
            cbbCTU_DT01__MA_LOAIDT.Focus();
        }

        /// <summary>
        /// hủy những dòng tạo ra khi sửa or copy
        /// </summary>
        private void clearDataOnDgrDetail()
        {
            // Keeps the grid bound and only empties it, so column settings and the footer row
            // survive.
            try
            {
                // The flag is raised while rows are removed and the footer is reset, and the
                // finally block lowers it again even if an error occurs.
                dgrDetail.booHandeCellValueChange = true;

                // With no binding yet, the detail is loaded with an always-false filter, which
                // gives the column layout with no data rows.
                if (dgrDetail.DataSource == null)
                {
                    // Tạo dòng trống cũng đề phòng lãng phí cho máy khách
                    this.loadDataToDgrDetail(" WHERE FALSE");
                }
                // Xóa các dòng đi
                else
                {
                    // Rows are removed from the bound DataTable, not from the grid, so the grid
                    // updates from its source.
                    DataTable table = dgrDetail.DataSource as DataTable;
                    // The loop runs backwards so removing a row does not shift the indexes still
                    // to be visited. It starts at Rows.Count - 2, so the last grid row is never
                    // visited.
                    for (int i = dgrDetail.Rows.Count - 2; i >= 0; i--)
                    {
                        // Only rows above the footer are removed. For example, with 5 grid rows
                        // and the footer at index 3, indexes 2, 1 and 0 are removed.
                        if (i < dgrDetail.intFootRowIndex)
                        {
                            table.Rows.RemoveAt(i);
                        }
                    }

                    // clear hết cái footRow đi
                    if (dgrDetail.intFootRowIndex != -1)
                    {
                        // The footer's cells are reset to DBNull and not removed, so the totals
                        // row keeps its place.
                        foreach (DataGridViewCell col in dgrDetail.Rows[dgrDetail.intFootRowIndex].Cells)
                        {
                            col.Value = System.DBNull.Value;
                        }
                        // The footer's MA_TK cell gets the total label back after the reset.
                        dgrDetail.Rows[dgrDetail.intFootRowIndex].Cells["MA_TK"].Value = "Tổng:";
                    }
                }

                //Cập nhật lại lưới chi tiết
                changeStateColumnsDgrDetail();
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            finally
            {
                dgrDetail.booHandeCellValueChange = false;
            }
        }

        /// <summary>
        /// Trở về trạng thái ban đầu. Không hiển thị bất cứ dữ liệu nào chỉ hiển thị lưới trái.
        /// </summary>
        private void normalState()
        {
            // Setting `action` to None first also enables the left grid and the go-to button,
            // through the property setter, before the browse layout is applied.
            action = Action.None;
            this.changeState(true);
        }

        /// <summary>
        /// Sums the THANG_02, 03, 05, 06, 08, 09, 11 and 12 columns of all CTU_DT02 rows for one
        /// header key, counting NULL as 0, and returns true only when that sum is 0.
        /// </summary>
        private bool checkCapNhatTheo(string PrKey)
        {
            // The SQL returns one boolean column, CapNhatTheoThang. For example, values 100 in
            // THANG_02 and -100 in THANG_05 still add up to 0 and give true.
            StringBuilder strSQL = new StringBuilder("SELECT");
            strSQL.Append(" (SUM(CASE WHEN \"THANG_02\" IS NULL THEN 0");
            strSQL.Append(" ELSE \"THANG_02\" END +");
            strSQL.Append(" CASE WHEN \"THANG_03\" IS NULL THEN 0");
            strSQL.Append(" ELSE \"THANG_03\" END +");
            strSQL.Append(" CASE WHEN \"THANG_05\" IS NULL THEN 0");
            strSQL.Append(" ELSE \"THANG_05\" END +");
            strSQL.Append(" CASE WHEN \"THANG_06\" IS NULL THEN 0");
            strSQL.Append(" ELSE \"THANG_06\" END +");
            strSQL.Append(" CASE WHEN \"THANG_08\" IS NULL THEN 0");
            strSQL.Append(" ELSE \"THANG_08\" END +");
            strSQL.Append(" CASE WHEN \"THANG_09\" IS NULL THEN 0");
            strSQL.Append(" ELSE \"THANG_09\" END +");
            strSQL.Append(" CASE WHEN \"THANG_11\" IS NULL THEN 0");
            strSQL.Append(" ELSE \"THANG_11\" END +");
            strSQL.Append(" CASE WHEN \"THANG_12\" IS NULL THEN 0");
            strSQL.Append(" ELSE \"THANG_12\" END) = 0)");
            strSQL.Append(" AS \"CapNhatTheoThang\"");
            // A null key becomes an empty string, and single quotes are doubled so the key stays
            // inside the SQL string literal.
            strSQL.AppendFormat(" FROM \"CTU_DT02\" WHERE \"FR_KEY\" = '{0}' GROUP BY \"FR_KEY\"", PrKey == null ? "" : PrKey.Replace("'", "''"));

            DataTable table = m_getData.GetDataTableBySql(strSQL.ToString());

            // true.Equals succeeds only for a boxed boolean true, so DBNull or any other value
            // gives false.
            return true.Equals(table.Rows[0][0]);

        }

        /// <summary>
        /// Returns true, after showing an error dialog, only when voucher approval is in use, the
        /// user is outside Admin and DEV, and the voucher's DA_DUYET is true.
        /// </summary>
        private bool checkDaDuyet(DataGridViewRow row)
        {
            bool isDuyet = false;
            // Admin and DEV users skip the check, so for them the result is always false.
            if (!frmParent.m_arrNhomquyen.Contains("Admin") && !frmParent.m_arrNhomquyen.Contains("DEV") && isSuDungDuyetChungTu)
            {

                if (row.Cells["PR_KEY"].Value != null)
                {
                    // The header is looked up by the row's PR_KEY with quotes doubled. A missing
                    // header row leaves the result false.
                    DataTable dataTable = m_getData
                        .GetDataTableBySql(string.Format("SELECT \"DA_DUYET\" FROM \"CTU_DT01\" WHERE \"PR_KEY\" = '{0}'", row.Cells["PR_KEY"].Value.ToString().Replace("'", "''")));
                    if (0 < dataTable.Rows.Count)
                    {
                        // The value is compared as text, so a boolean true, whose text is "True",
                        // becomes "TRUE" and counts as approved, while NULL does not.
                        isDuyet = dataTable.Rows[0][0].ToString().ToUpper().Equals("TRUE");
                        if (isDuyet)
                        {
                            alert.showDialog("Chứng từ đã được duyệt bạn không được phép thay đổi hoặc xóa bỏ thông tin.", alertStyle.Error);
                        }

                    }
                }
            } 
            return isDuyet;
        }

        #endregion


        /// <summary>
        /// Runs before each value is written into a detail cell and returns the text to store.
        /// </summary>
        private object dgrDetail_ProcessValue(IFS2008_DataGridView sender, object value)
        {
            string strValue = value.ToString();
            // Applies only when the estimate type shows "3" and the grid is editable. Values that
            // already contain "-", are empty, or are "0" are left as they are.
            if ("3".Equals(cbbCTU_DT01__MA_LOAIDT.Text) && !dgrDetail.ReadOnly &&
                !value.ToString().Contains("-") && !"".Equals(value) && !"0".Equals(value))
            {
                // For example, 1500 becomes "-1500", so amounts under estimate type "3" are stored
                // as negatives.
                strValue = "-" + value.ToString();
            }
            

            return strValue;
        }
    }
}
