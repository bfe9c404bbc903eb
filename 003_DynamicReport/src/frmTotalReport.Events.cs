/*
 * Handles the user events of the total report form: period and date controls, foreign-currency
 * conversion, title combo boxes, tab and tree navigation, and the buttons that open the format,
 * text-insert and viewer forms. The action handlers share one order of steps. They validate dates
 * with checkDate, commit grid edits, call checkChange, and run Save only when something changed,
 * going on only if that save succeeded. Each of them then rebuilds the report-period text in
 * txt_KiBaocao. That text comes from cbbDM_BACAO__CHOICE1 while the pickers still hold DateFirst
 * and DateLast, and otherwise from the two pickers. CheckChange, isDataChanged and the frmRPViewer
 * field are form state these handlers set and read.
 */
using System;
using System.Collections;

using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;
using WELTADOR;
using DevExpress.XtraCharts;
using System.Xml;
using NpgsqlTypes;
using Npgsql;

namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
        #region Events
        /// <summary>
        /// Loads the exchange rate for the chosen currency code from DM_TTE, reading the column for
        /// the current month.
        /// </summary>
        private void cbbDM_TTE__MA_TTE_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Thang = "";
            // Pads single-digit months to two digits so the column name matches, e.g. March gives
            // "03" and column THANG_03, while November stays "11" and gives THANG_11.
            if (DateTime.Now.Month >= 1 && DateTime.Now.Month <= 9)
            {
                Thang = "0" + DateTime.Now.Month;
            }
            else Thang = DateTime.Now.Month.ToString();

            // While the primary-choice handling flag is false, the rate lookup is skipped and the
            // rate box keeps its value.
            if (handelcbbDM_BACAO__CHOICE_PRIMARY == false) return;

            // The currency text is concatenated into the SQL with each single quote doubled, so a
            // quote in the code does not end the string literal early.
            System.Collections.ArrayList list = this.supportDR.m_getData.GetColAsArrayList("select \"THANG_" + Thang + "\" from \"DM_TTE\" where \"MA_NTE\" ='" + cbbDM_TTE__MA_TTE.Text.Replace("'", "''") + "' ");

            // When no row matches the code, the rate box is left unchanged; otherwise the first
            // value is converted to decimal.
            if (list.Count > 0)
            {
                txtDM_TTE__TYGIA_NTE.Value = Convert.ToDecimal(list[0]);
            }
        }
        #endregion
        #region Check box click
        /// <summary>
        /// Reads the report key from the first row of Data, so Data must hold at least one row when
        /// this fires.
        /// </summary>
        private void ckDM_BAOCAO__TONGHOP_DV_CheckedChanged(object sender, EventArgs e)
        {
            string sKey = Data.Rows[0]["KEY"].ToString();
            // The label is only touched for report keys outside the three listed ones.
            if (!("SO_TK".Equals(sKey) || "SOCAI_NKCH".Equals(sKey) || "642025505_SOCAI_NKCH".Equals(sKey)))
            {
                if (ckDM_BAOCAO__TONGHOP_DV.Checked)
                {
                    lbl_SO_TK.Visible = false;
                    lbl_SO_TK.Text = "* Chú ý : Nếu chọn \"Xuất dữ liệu gửi cấp trên\" thì lên báo cáo sẽ chậm hơn vì chương trình phải xử lý thêm tạo file dữ liệu";
                }
                else
                {
                    lbl_SO_TK.Visible = false;
                }
            }
        }
        /// <summary>
        /// All five title check boxes route to the same method, which updates the title combo boxes
        /// from their current states.
        /// </summary>
        private void ckDM_BAOCAO__TITLE1_CheckedChanged(object sender, EventArgs e)
        {
            invisibleCbbcbbDM_BAOCAO__TITLE();
        }
        private void ckDM_BAOCAO__TITLE2_CheckedChanged(object sender, EventArgs e)
        {
            invisibleCbbcbbDM_BAOCAO__TITLE();
        }
        private void ckDM_BAOCAO__TITLE3_CheckedChanged(object sender, EventArgs e)
        {
            invisibleCbbcbbDM_BAOCAO__TITLE();
        }
        private void ckDM_BAOCAO__TITLE4_CheckedChanged(object sender, EventArgs e)
        {
            invisibleCbbcbbDM_BAOCAO__TITLE();
        }
        private void ckDM_BAOCAO__TITLE5_CheckedChanged(object sender, EventArgs e)
        {
            invisibleCbbcbbDM_BAOCAO__TITLE();
        }
        /// <summary>
        /// Reloads the date range from the database for the newly selected period index.
        /// </summary>
        private void cbbDM_BACAO__CHOICE1_SelectedIndexChanged(object sender, EventArgs e)
        {
            getValuesDatefromDB(cbbDM_BACAO__CHOICE1.SelectedIndex);
        }
        /// <summary>
        /// Shows the currency code, rate box and rate label only while conversion is checked, and
        /// takes them out of the tab order when hidden so Tab does not land on invisible controls.
        /// </summary>
        private void ckDM_BAOCAO__QUYDOI_NTE_CheckedChanged(object sender, EventArgs e)
        {
            if (ckDM_BAOCAO__QUYDOI_NTE.Checked)
            {
                cbbDM_TTE__MA_TTE.Visible = true;
                cbbDM_TTE__MA_TTE.TabStop = true;
                txtDM_TTE__TYGIA_NTE.TabStop = true;
                txtDM_TTE__TYGIA_NTE.Visible = true;
                lblDM_TTE__TYGIA_NTE.Visible = true;
            }
            else
            {
                cbbDM_TTE__MA_TTE.Visible = false;
                cbbDM_TTE__MA_TTE.TabStop = false;
                txtDM_TTE__TYGIA_NTE.TabStop = false;
                txtDM_TTE__TYGIA_NTE.Visible = false;
                lblDM_TTE__TYGIA_NTE.Visible = false;
            }
        }
        #endregion
        #region Cabobox Edit

        /// <summary>
        /// Each title button opens a modal dialog bound to its own title combo box, through which
        /// items are added to that box.
        /// </summary>
        private void btnDM_BAOCAO__TITLE1_Click(object sender, EventArgs e)
        {
            new frmTotalReport_insertItemCbb(cbbDM_BAOCAO__TITLE1).ShowDialog();
        }
        private void btnDM_BAOCAO__TITLE2_Click(object sender, EventArgs e)
        {
            new frmTotalReport_insertItemCbb(cbbDM_BAOCAO__TITLE2).ShowDialog();
        }
        private void btnDM_BAOCAO__TITLE3_Click(object sender, EventArgs e)
        {
            new frmTotalReport_insertItemCbb(cbbDM_BAOCAO__TITLE3).ShowDialog();
        }
        private void btnDM_BAOCAO__TITLE4_Click(object sender, EventArgs e)
        {
            new frmTotalReport_insertItemCbb(cbbDM_BAOCAO__TITLE4).ShowDialog();
        }
        private void btnDM_BAOCAO__TITLE5_Click(object sender, EventArgs e)
        {
            new frmTotalReport_insertItemCbb(cbbDM_BAOCAO__TITLE5).ShowDialog();
        }
        #endregion

        #region
        /// <summary>
        /// Opens the report format designer, first saving any pending changes; if the save fails
        /// the designer is not opened.
        /// </summary>
        private void btnDinhDangbieu_Click(object sender, EventArgs e)
        {
            if (!checkDate()) return;
            // Commits the cell being edited so checkChange sees the latest grid values.
            dgr.EndEdit();
            isDataChanged = checkChange();
            bool checkSave = true;//allow to continue
            if (isDataChanged)
            {
                checkSave = Save();
            }
            if (checkSave)
            {
                //luu lai ky bao cao
                if (cbbDM_BACAO__CHOICE1.SelectedIndex > 0 && DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) == 0 && DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) == 0)
                {
                    // Keeps only the text after the first hyphen, with leading spaces trimmed,
                    // e.g. "Code - Quarter 2" becomes "Quarter 2"; with two hyphens only the
                    // middle segment is kept.
                    if (cbbDM_BACAO__CHOICE1.Text.Contains("-"))
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text.Split('-')[1].TrimStart();
                    else
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text;
                }
                else if (DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) != 0 || DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) != 0)
                    txt_KiBaocao.Text = "Từ ngày " + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("dd/MM/yyyy") + " đến ngày " + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.ToString("dd/MM/yyyy");
                // Redraw is requested by default and turned off only for report codes containing
                // the listed code.
                ck_Draw.Checked = true;
                //Kiểm tra biểu mẫu có kết nối CSDL
                if (MA_DM_BAOCAO.Contains("02_SDKPĐVDT"))
                    ck_Draw.Checked = false;
                frmDinhDangBieu frm = new frmDinhDangBieu();
                frm.Text = this.Text;
                frm.keyValue = MA_DM_BAOCAO;
                // The subsystem is copied only when Data has rows; with null or empty Data the
                // designer opens without it.
                if (Data != null)
                    if (Data.Rows.Count > 0)
                    {
                        try
                        {
                          
                            frm.PhanHe = Data.Rows[0]["PHANHE_KT"].ToString();
                        }
                        catch (Exception ex)
                        {
                            // A failure reading PHANHE_KT ends the handler before the dialog opens
                            // and before CheckChange is set.
                            ExceptionHandler.Process(ex);
                            return;
                        }
                    }
                try
                {
                    frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Process(ex);
                }
            }
            // Set even when the save failed and no dialog was shown.
            CheckChange = true;
        }
        #endregion
        #region chen van ban
        /// <summary>
        /// Opens the text-insert form for this report after the same date check, grid commit and
        /// conditional save used by the other action buttons.
        /// </summary>
        private void btnInsertEditor_Click(object sender, EventArgs e)
        {
            if (!checkDate()) return;
            dgr.EndEdit();
            isDataChanged = checkChange();
            bool checkSave = true;//allow to continue
            if (isDataChanged)
            {
                checkSave = Save();
            }
            if (checkSave)
            {
                //luu lai ky bao cao
                if (cbbDM_BACAO__CHOICE1.SelectedIndex > 0 && DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) == 0 && DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) == 0)
                {
                    if (cbbDM_BACAO__CHOICE1.Text.Contains("-"))
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text.Split('-')[1].TrimStart();
                    else
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text;
                }
                else if (DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) != 0 || DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) != 0)
                    txt_KiBaocao.Text = "Từ ngày " + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("dd/MM/yyyy") + " đến ngày " + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.ToString("dd/MM/yyyy");
                ck_Draw.Checked = true;
                //Kiểm tra biểu mẫu có kết nối CSDL
                if (MA_DM_BAOCAO.Contains("02_SDKPĐVDT"))
                    ck_Draw.Checked = false;
                frmChenVanBan frm = new frmChenVanBan();
                frm.Text = this.Text;

                // The user control is given the report code, the subsystem and a reference back to
                // its host form, then fills that form before the modal display.
                ucChenVanBan2 uc = new ucChenVanBan2();
                uc.keyValue = MA_DM_BAOCAO;
                uc._PhanHe = this.PHANHE_KT;
                uc.frm = frm;
                frm.Controls.Add(uc);
                uc.Dock = DockStyle.Fill;
                frm.ShowDialog();
            }
            CheckChange = true;
        }
        #endregion

        #region
        /// <summary>
        /// Resets the period tab stops, then enables only the one matching the tab index: 0 by day,
        /// 1 by month or quarter, 2 by year.
        /// </summary>
        void changedTabControl(int index)
        {
            cbbDM_BACAO__CHOICE_THANGQUY.TabStop = false;
            txtNam.TabStop = false;
            panelDayToDay.TabStop = false;
            cbbDM_TTE__MA_TTE.TabStop = false;
            if (index == 0) //Theo ngay
            {
                cbbDM_BACAO__CHOICE_THANGQUY.TabStop = false;
            }
            else if (index == 1) //Theo thang
            {
                cbbDM_BACAO__CHOICE_THANGQUY.TabStop = true;
            }
            else if (index == 2) //Theo bao cao nam
            {
                this.txtNam.TabStop = true;
            }
            // The currency code stays in the tab order only while conversion is checked, whatever
            // the tab index.
            if (ckDM_BAOCAO__QUYDOI_NTE.Checked)
                this.cbbDM_TTE__MA_TTE.TabStop = true;
            else this.cbbDM_TTE__MA_TTE.TabStop = false;
        }
        #endregion

        #region toolbar
        /// <summary>
        /// Turns off the date-picker alerts first so closing does not raise validation messages.
        /// </summary>
        private void toolbar_tbbtnExit_Click(object sender, EventArgs e)
        {
            dtDM_BAOCAO__NGAY_IN.isShowAlert = false;
            dtDM_BACAO__NGAY_CUOI.isShowAlert = false;
            dtDM_BACAO__NGAY_DAU.isShowAlert = false;
            // For primary choice 3, an empty year box is filled with m_strNamBC and that year is
            // copied into both date pickers; non-numeric year text makes Convert.ToInt32 throw
            // before Close runs.
            if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 3)
            {
                if (txtNam.Text.Equals(""))
                    txtNam.Text = m_strNamBC;
                dtDM_BACAO__NGAY_DAU.Year = Convert.ToInt32(txtNam.Text);
                dtDM_BACAO__NGAY_CUOI.Year = Convert.ToInt32(txtNam.Text);
            }

            Close();
        }
        /// <summary>
        /// Validates, saves pending changes, then builds and shows a new report viewer configured
        /// from this form's controls.
        /// </summary>
        void toolbar_tbbtnSave_Click(object sender, EventArgs e)
        {
            if (!checkDate()) return;
            // The SO_CTGS form cannot run without a chosen voucher, so the handler returns before
            // any save.
            if (Data.Rows.Count > 0)
                if (Data.Rows[0]["MA_BIEU"].ToString() == "SO_CTGS")
                {
                    if (cbbDM_CTGS_TEN_CTGS.Text.Trim() == "")
                    {
                        alert.showDialog("Bạn phải chọn Chứng từ ghi sổ.", alertStyle.ctAlert);
                        return;
                    }
                }
                    
            isDataChanged = checkChange();
            bool checkSave = true;//allow to continue
            if (isDataChanged)
            {
                checkSave = Save();
            }
            if (checkSave)
            {
                //luu lai ky bao cao
                if (cbbDM_BACAO__CHOICE1.SelectedIndex > 0 && DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) == 0 && DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) == 0)
                {
                    if (cbbDM_BACAO__CHOICE1.Text.Contains("-"))
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text.Split('-')[1].TrimStart();
                    else
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text;
                }
                else if (DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) != 0 || DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) != 0)
                    txt_KiBaocao.Text = "Từ ngày " + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("dd/MM/yyyy") + " đến ngày " + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.ToString("dd/MM/yyyy");
                // A new viewer is created on each run and kept in frmRPViewer, which the closing
                // handler later clears.
                frmRPViewer = new frmRpViewer();
                frmRPViewer.CAPNHAT_CHUCDANH = ifS2008_Cb_CapNhatChucDanh.Checked;
                frmRPViewer.fMain = (Form)this.ParentForm;
                frmRPViewer.Owner = (Form)this.ParentForm;
                frmRPViewer.ShowInTaskbar = true;
                frmRPViewer.KyBC = txt_KiBaocao.Text;
                frmRPViewer.Mabieu = MA_DM_BAOCAO;
                if (cbb_KieuIN.Text.Equals("In chi tiết"))
                {
                    // inChiTiet is set through the viewer type, not the instance, so it is a
                    // static value shared by every viewer and must be set before Show.
                    frmRpViewer.inChiTiet = true;
                }
                else
                {
                    frmRpViewer.inChiTiet = false;
                }

                //Save table TK_TUDONG
                if (ckTK_TUDONG.Checked == true && checkMA_TK())
                {
                    tblTK_TUDONG = (DataTable)dgr_TK_TUDONG.DataSource;
                }
                else
                {
                    tblTK_TUDONG = null;
                }

                frmRPViewer.dtTKTudong = tblTK_TUDONG;
                frmRPViewer.velaiBC = ck_Draw.Checked;
                frmRPViewer.blXemBieuDo = blXemBieuDo;
                frmRPViewer.isDataChanged = isDataChanged;
                // Kiểm tra là Xuất dữ liệu gủi cấp trên
                if (frmRPViewer.KyBC.ToLower().Contains("quý") || frmRPViewer.KyBC.ToLower().Contains("năm"))
                {
                    if (ckDM_BAOCAO__TONGHOP_DV.Checked)
                    {
                        frmRPViewer.isOkXuatDulieuGuicaptren = true;
                    }
                }
                //Ma_loai= MA_LOAIKHOAN
                if (ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN.Checked)
                {
                    // Like inChiTiet, both merge flags are static members of the viewer type, so
                    // each run rewrites them for all viewers.
                    frmRpViewer.isOkGOP_MA_LOAI_MA_LOAIKHOAN = true;
                }
                else
                {
                    frmRpViewer.isOkGOP_MA_LOAI_MA_LOAIKHOAN = false;
                }

                //Ma_muc=MA_TMUC
                if (ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC.Checked)
                {
                    frmRpViewer.isOkGOP_MA_MUC_MA_TMUC = true;
                }
                else
                {
                    frmRpViewer.isOkGOP_MA_MUC_MA_TMUC = false;
                }
                //Show bao cao
                frmRPViewer.Show();
                // Cleared after the viewer is shown so a later action does not treat the same data
                // as changed.
                isDataChanged = false;
            }
        }
        #region ExportXML
        /// <summary>
        /// Builds the report like the save button but writes it through the given XML writer
        /// instead of showing it; returns false when validation or the save fails, otherwise the
        /// result of the export.
        /// </summary>
        public bool ExportXML_BCTH(string pathFolderSave, ref XmlTextWriter xmlWriter)
        {
            bool result = false;
            // pathFolderSave is not read; output goes only to xmlWriter.
            if (!checkDate()) return false;
            if (Data.Rows.Count > 0)
                if (Data.Rows[0]["MA_BIEU"].ToString() == "SO_CTGS")
                {
                    if (cbbDM_CTGS_TEN_CTGS.Text.Trim() == "")
                    {
                        alert.showDialog("Bạn phải chọn Chứng từ ghi sổ.", alertStyle.ctAlert);
                        return false;
                    }
                }

            isDataChanged = checkChange();
            bool checkSave = true;//allow to continue
            if (isDataChanged)
            {
                checkSave = Save();
            }
            if (checkSave)
            {
                //luu lai ky bao cao
                if (cbbDM_BACAO__CHOICE1.SelectedIndex > 0 && DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) == 0 && DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) == 0)
                {
                    if (cbbDM_BACAO__CHOICE1.Text.Contains("-"))
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text.Split('-')[1].TrimStart();
                    else
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text;
                }
                else if (DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) != 0 || DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) != 0)
                    txt_KiBaocao.Text = "Từ ngày " + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("dd/MM/yyyy") + " đến ngày " + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.ToString("dd/MM/yyyy");
                frmRPViewer = new frmRpViewer();
                frmRPViewer.CAPNHAT_CHUCDANH = ifS2008_Cb_CapNhatChucDanh.Checked;
                frmRPViewer.fMain = (Form)this.ParentForm;
                frmRPViewer.Owner = (Form)this.ParentForm;
                frmRPViewer.ShowInTaskbar = true;
                // The period comes from txtKyBaoCaoFromExportXML rather than txt_KiBaocao, so the
                // text computed above is not used by the viewer here.
                frmRPViewer.KyBC = txtKyBaoCaoFromExportXML;
                frmRPViewer.Mabieu = MA_DM_BAOCAO;

                if (cbb_KieuIN.Text.Equals("In chi tiết"))
                {
                    frmRpViewer.inChiTiet = true;
                }
                else
                {
                    frmRpViewer.inChiTiet = false;
                }

                //Save table TK_TUDONG
                if (ckTK_TUDONG.Checked == true && checkMA_TK())
                {
                    tblTK_TUDONG = (DataTable)dgr_TK_TUDONG.DataSource;
                }
                else
                {
                    tblTK_TUDONG = null;
                }

                frmRPViewer.dtTKTudong = tblTK_TUDONG;
                frmRPViewer.velaiBC = ck_Draw.Checked;
                frmRPViewer.blXemBieuDo = blXemBieuDo;
                frmRPViewer.isDataChanged = isDataChanged;
                // Kiểm tra là Xuất dữ liệu gủi cấp trên
                if (frmRPViewer.KyBC.ToLower().Contains("quý") || frmRPViewer.KyBC.ToLower().Contains("năm"))
                {
                    if (ckDM_BAOCAO__TONGHOP_DV.Checked)
                    {
                        frmRPViewer.isOkXuatDulieuGuicaptren = true;
                    }
                }
                //Ma_loai= MA_LOAIKHOAN
                if (this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN.Checked)
                {
                    frmRpViewer.isOkGOP_MA_LOAI_MA_LOAIKHOAN = true;
                }
                else
                {
                    frmRpViewer.isOkGOP_MA_LOAI_MA_LOAIKHOAN = false;
                }

                //Ma_muc=MA_TMUC
                if (ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC.Checked)
                {
                    frmRpViewer.isOkGOP_MA_MUC_MA_TMUC = true;
                }
                else
                {
                    frmRpViewer.isOkGOP_MA_MUC_MA_TMUC = false;
                }
                // loadRp must run before ExportToExcel_BCTH so the viewer has report data to
                // write.
                frmRPViewer.loadRp();
                result = frmRPViewer.ExportToExcel_BCTH(ref xmlWriter);

                isDataChanged = false;
            }
            return result;
        }
        #endregion
        #endregion
        #region TreeView
        /// <summary>
        /// Switches the main tab to match the clicked tree node and focuses that tab's first
        /// control: node 0 the primary choice, node 1 the print date, any other the page setting.
        /// </summary>
        private void tviewChoice_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The row added and removed flags are raised around the tab switch; for dgr they are
            // lowered again at the end, while dgr_TK_TUDONG keeps them raised.
            dgr_TK_TUDONG.booHandeOnRowsAdded = true;
            dgr_TK_TUDONG.booHandeOnRowsRemoved = true;
            dgr.booHandeOnRowsAdded = true;
            dgr.booHandeOnRowsRemoved = true;
            tab_main.SelectTab(tviewChoice.SelectedNode.Index);
            if (tviewChoice.SelectedNode.Index == 0)
            {
                cbbDM_BACAO__CHOICE_PRIMARY.Focus();
                cbbDM_BACAO__CHOICE_PRIMARY.SelectAll();
            }
            else if (tviewChoice.SelectedNode.Index == 1)
            {
                dtDM_BAOCAO__NGAY_IN.Focus();
                dtDM_BAOCAO__NGAY_IN.SelectAll();
            }

            else
            {
                cbbPageprint.Focus();
                cbbPageprint.SelectAll();
            }

            dgr.booHandeOnRowsAdded = false;
            dgr.booHandeOnRowsRemoved = false;
        }
        #endregion

        #region Check time
        /// <summary>
        /// Runs setup when tab 1 is shown: default print date, period text and group combo boxes.
        /// </summary>
        private void ifS2008_TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab_main.SelectedIndex == 1)
            {
                // Today's date is placed in the print-date picker only the first time, and only if
                // it shows its default; clearing displayDateDBOnlyOnce keeps later visits from
                // overwriting a date the user entered.
                if (dtDM_BAOCAO__NGAY_IN.displayDateDefault && displayDateDBOnlyOnce)
                {
                    dtDM_BAOCAO__NGAY_IN.Date_DatabaseType = DateTime.Now;
                    displayDateDBOnlyOnce = false;
                }
                dtDM_BAOCAO__NGAY_IN.Focus();
                if (cbbDM_BACAO__CHOICE1.SelectedIndex > 0 && DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) == 0 && DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) == 0)
                {
                    if (cbbDM_BACAO__CHOICE1.Text.Contains("-"))
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text.Split('-')[1].TrimStart();
                    else
                        txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text;
                }
                else if (DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) != 0 || DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) != 0)
                    txt_KiBaocao.Text = "Từ ngày " + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("dd/MM/yyyy") + " đến ngày " + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.ToString("dd/MM/yyyy");
                //set value các combobox FD_FLD__FIELD_ID_NHOM
                if (temCbb_NHOM_CN_AUTO != null)
                {
                    if (boolcbb_FD_FLD__FIELD_ID_NHOM)
                    {
                        boolcbb_FD_FLD__FIELD_ID_NHOM = false;
                        cbb_FD_FLD__FIELD_ID_NHOM1.Text = temCbb_NHOM_CN_AUTO[0];
                        cbb_FD_FLD__FIELD_ID_NHOM2.Text = temCbb_NHOM_CN_AUTO[1];
                        cbb_FD_FLD__FIELD_ID_NHOM3.Text = temCbb_NHOM_CN_AUTO[2];
                        cbb_FD_FLD__FIELD_ID_NHOM4.Text = temCbb_NHOM_CN_AUTO[3];
                        cbb_FD_FLD__FIELD_ID_NHOM5.Text = temCbb_NHOM_CN_AUTO[4];
                    }
                }
            }
            
        }

        #endregion


        #region khac
        /// <summary>
        /// Any change to the group or voucher choice marks the form as changed so the next action
        /// saves it.
        /// </summary>
        private void cbb_FD_FLD__FIELD_ID_NHOM1_selectedIndexChange(object sender, EventArgs e)
        {
            CheckChange= true;
        }

        private void cbbDM_CTGS_TEN_CTGS_selectedIndexChange(object sender, EventArgs e)
        {
            CheckChange = true;
        }

        /// <summary>
        /// On close, invalid dates only trigger the date alert and nothing is saved; valid dates
        /// lead to saving pending changes and clearing the last viewer's members.
        /// </summary>
        private void frmTotalReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            dtDM_BAOCAO__NGAY_IN.isShowAlert = false;
            dtDM_BACAO__NGAY_CUOI.isShowAlert = false;
            dtDM_BACAO__NGAY_DAU.isShowAlert = false;
            if (!dtDM_BACAO__NGAY_DAU.checkDateValidate() || !dtDM_BACAO__NGAY_CUOI.checkDateValidate() || !dtDM_BAOCAO__NGAY_IN.checkDateValidate()) { isShowAlertDate(false); }
            else{     
            // Set before Save so saving during close runs without the close-time alert.
            isShowAlert_whenClose= false;
            if (checkChange()) Save();
            if(frmRPViewer!=null)
                frmRPViewer.clearMemberVar();
            }
        }
        #endregion

        /// <summary>
        /// Blocks switching tabs while any of the three date pickers holds an invalid date, by
        /// setting e.Cancel.
        /// </summary>
        private void ifS2008_TabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            isShowAlertDate(false);

            if (!dtDM_BACAO__NGAY_DAU.isValidate || !dtDM_BACAO__NGAY_CUOI.isValidate || !dtDM_BAOCAO__NGAY_IN.isValidate)
            {
                alert.showDialog("Ngày tháng không hợp lệ", alertStyle.ctWarning); e.Cancel = true; return;
            }
        }
    }
}
