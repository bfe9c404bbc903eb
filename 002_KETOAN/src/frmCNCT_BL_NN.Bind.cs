/*
 * Loads one voucher into the form's header and detail controls, switches those controls between
 * editable and locked, and supplies helpers for totals, duplicate checks, key generation, grid
 * lookup combos and lookup-form opening. BindControl reads the voucher through GetCTKT and
 * GetSLGOC, fills the header, binds the detail grid, recomputes totals with TinhTong, and reloads
 * tax rows except while adding or copying. ReadOnlyControl is its counterpart for editing: it
 * enables or disables the same controls and, when editable, limits which account pickers can be
 * used according to the voucher type. The _SoCTGS_SLGOC flag is shared state: BindControl and
 * ResetHeaderControl set it and ReadOnlyControl reads it, so txtSoCTGS locking follows the voucher
 * bound or reset last. Database checks build SQL text with single quotes doubled and run it
 * through m_getData.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELTADOR;
using WELTADOR.Util;
using IFS2008_DataAccess;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using DANHMUC;
using IFS2008_Util;
using IFS2008_Controls;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;
using KETOAN;
using Npgsql;

namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        #region Binding
        /// <summary>
        /// An empty key, or a key with no voucher row, clears both header and body controls and
        /// returns early, so the detail grid, totals and tax rows are not reloaded in those cases.
        /// </summary>
        private void BindControl(object key)
        {
            if (key.ToString().Length == 0)
            {
                ResetControl();
                ResetHeaderControl();
                return;
            }
            DataTable tblCTKT = GetCTKT(key);
            if (tblCTKT.Rows.Count == 0)
            {
                ResetControl();
                ResetHeaderControl();
                return;
            }

            DataRow drCTKT = tblCTKT.Rows[0];

            // The NB01/NB02 checks below read cbbLoaiCTU.Text back rather than the MA_CTU column,
            // so they follow whatever the combo holds after this assignment.
            cbbLoaiCTU.Text = drCTKT["MA_CTU"].ToString();

            // For NB01 and NB02 the four TKNB controls are always shown; for any other type their
            // visibility follows SUDUNG_DINHKHOAN_DONGTHOI.
            if (cbbLoaiCTU.Text == "NB01")
            {
                cbbTKNB_NO.Visible = true;
                cbbTKNB_CO.Visible = true;
                lblTKNB_NO.Visible = true;
                lblTKNB_CO.Visible = true;
            }
            else if (cbbLoaiCTU.Text == "NB02")
            {
                cbbTKNB_NO.Visible = true;
                cbbTKNB_CO.Visible = true;
                lblTKNB_NO.Visible = true;
                lblTKNB_CO.Visible = true;
            }
            else
            {
                cbbTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                cbbTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                lblTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                lblTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
            }

            this.txtSoCTU.Text = drCTKT["SO_CTU"].ToString();
            // Both dates go through the column's string form and ConvertIFS.ToDateTime before
            // reaching the date boxes.
            this.txtNgayCTU.Date_DatabaseType = ConvertIFS.ToDateTime(drCTKT["NGAY_CTU"].ToString());
            this.txtNgayHT.Date_DatabaseType = ConvertIFS.ToDateTime( drCTKT["NGAY_HT"].ToString());
            // Picks where SO_CTGS comes from: the first GetSLGOC row wins only when the voucher's
            // own SO_CTGS is empty and that row has one. Example: voucher SO_CTGS "" and SLGOC row
            // "12" binds "12" and sets _SoCTGS_SLGOC true, which later keeps txtSoCTGS read-only
            // even in edit mode; in every other case the voucher's own value is bound and the flag
            // is false.
            DataTable dtSLGOC = GetSLGOC(key);
            if (dtSLGOC.Rows.Count > 0)
            {
                if (drCTKT["SO_CTGS"].ToString().Length == 0 && dtSLGOC.Rows[0]["SO_CTGS"].ToString().Length > 0)
                {
                    this.BindSoCTGS(dtSLGOC.Rows[0]);
                    _SoCTGS_SLGOC = true;
                }
                else
                {
                    BindSoCTGS(drCTKT);
                    _SoCTGS_SLGOC = false;
                }
            }
            else
            {
                BindSoCTGS(drCTKT);
                _SoCTGS_SLGOC = false;
            }
            this.txtNoiDung.Text = drCTKT["DIEN_GIAI"].ToString();

            cbbDTPN.Text = drCTKT["MA_DTPN"].ToString();
            txtTenDTPN.Text = drCTKT["HO_TEN"].ToString();
            txtDiaChiDTPN.Text = drCTKT["DIA_CHI"].ToString();

            

            // The grid is bound before TinhTong because the totals are summed from dgrChiTiet's
            // rows.
            dgrChiTiet_Bind(key);           
            TinhTong();

            // Tax rows are not reloaded when adding or copying, so the rows typed for a new voucher
            // are the ones saved and a copied voucher starts without the source voucher's tax rows.
            if (action != ToolbarClick.Add && action != ToolbarClick.Copy)
            {
                binGridThueData(key);
            }
        }
        /// <summary>
        /// Passing true locks the header and detail inputs and passing false unlocks them.
        /// cbbCHUONG and cbbLOAIKHOAN can only become editable when SUDUNG_CLK is set; otherwise
        /// they stay disabled in both modes.
        /// </summary>
        private void ReadOnlyControl(bool b)
        {
            if(SUDUNG_CLK)
            {
                cbbCHUONG.Enabled = ! b;
                cbbLOAIKHOAN.Enabled = ! b;
            }
            else
            {
                cbbCHUONG.Enabled = false;
                cbbLOAIKHOAN.Enabled = false;
            }
            cbbLoaiCTU.Enabled = !b;
            this.txtSoCTU.ReadOnly = b;
            this.txtNgayCTU.ReadOnly = b;
            this.txtNgayHT.ReadOnly = b;
            // txtSoCTGS stays read-only in edit mode when BindControl took the number from the
            // GetSLGOC row.
            this.txtSoCTGS.ReadOnly = b || this._SoCTGS_SLGOC;
            this.txtNoiDung.ReadOnly = b;
            this.cbbNVU.Enabled = !b;
            this.cbbMA_DTTH.Enabled = !b;
            this.cbbPhongBan.Enabled = !b;
            this.txtDienGiai.ReadOnly = b;
            chkTTHoaDon.Enabled =  !b;
            txtSoHoaDon.ReadOnly = b;
            txtNgayHoaDon.ReadOnly = b;

            cbbDTPN.Enabled = !b;
            txtTenDTPN.ReadOnly = b;
            txtDiaChiDTPN.ReadOnly = b;

            this.cbbTKNO.Enabled = !b;
            this.cbbTKCO.Enabled = !b;
            this.ucTK_MaDM_Left.ReadOnlyControl(b);
            this.ucTK_MaDM_Right.ReadOnlyControl(b);
            this.cbbTKNB_NO.Enabled = !b;
            this.cbbTKNB_CO.Enabled = !b;
            this.chkNgoaiTe.Enabled = !b;
            // The currency fields depend on chkNgoaiTe.Enabled set just above, so in read-only
            // mode they are always disabled, and in edit mode only while the foreign-currency box
            // is checked.
            this.cbbMaNTE.Enabled = this.chkNgoaiTe.Checked && this.chkNgoaiTe.Enabled;
            this.txtTyGiaHT.Enabled = this.chkNgoaiTe.Checked && this.chkNgoaiTe.Enabled;
            this.txtTyGiaTT.Enabled = this.chkNgoaiTe.Checked && this.chkNgoaiTe.Enabled;
            this.txtTienNTE.Enabled = this.chkNgoaiTe.Checked && this.chkNgoaiTe.Enabled;
            this.txtTienVND.ReadOnly = b;
            this.btnAdd.Enabled = !b;
            this.btnDelete.Enabled = !b;
            dgr_KKThue.ReadOnly = b;
            // Every call switches the bottom tab back to the main grid.
            tabBottom.SelectedTab = tabGridMain;
            btnKeKhaiThue.Enabled = !b;


            // Column sorting is allowed only while the grid is read-only; in edit mode every
            // column is NotSortable.
            if (b)
            {
                foreach (DataGridViewColumn tblColumn in this.dgrChiTiet.Columns)
                {
                    tblColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                }
            }
            else
            {
                foreach (DataGridViewColumn tblColumn in this.dgrChiTiet.Columns)
                {
                    tblColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }

            // In edit mode the voucher type overrides the general enabling above. NB01 clears and
            // disables cbbTKNO, leaving cbbTKNB_NO and the left picker usable, and clears and
            // locks the whole right side. NB02 is the mirror image. Any other type enables all
            // pickers, except that the TKNB pickers stay disabled when SUDUNG_DINHKHOAN_DONGTHOI
            // is off.
            if (!b)
            {
                if (cbbLoaiCTU.Text == "NB01")                {
                    cbbTKNO.Text = "";
                    cbbTKNO.Enabled= false;
                    cbbTKNB_NO.Enabled = true;
                    ucTK_MaDM_Left.ReadOnlyControl(false);
                    cbbTKCO.Text = "";
                    cbbTKNB_CO.Text = "";
                    cbbTKCO.Enabled = false; 
                    cbbTKNB_CO.Enabled = false;
                    ucTK_MaDM_Right.ReadOnlyControl(true);
                }
                else if (cbbLoaiCTU.Text == "NB02")
                {
                    cbbTKNO.Text = "";
                    cbbTKNB_NO.Text = "";
                    cbbTKNO.Enabled = false;
                    cbbTKNB_NO.Enabled = false;
                    ucTK_MaDM_Left.ReadOnlyControl(true);
                    cbbTKCO.Text = "";
                    cbbTKCO.Enabled = false;
                    cbbTKNB_CO.Enabled = true;
                    ucTK_MaDM_Right.ReadOnlyControl(false);
                }
                else
                {
                    cbbTKNO.Enabled = true;
                    cbbTKNB_NO.Enabled = true;
                    ucTK_MaDM_Left.ReadOnlyControl(false);
                    cbbTKCO.Enabled = true;
                    cbbTKNB_CO.Enabled = true;
                    ucTK_MaDM_Right.ReadOnlyControl(false);
                    if(!SUDUNG_DINHKHOAN_DONGTHOI)
                    {
                        cbbTKNB_NO.Enabled = false;
                        cbbTKNB_CO.Enabled = false;
                    }

                }
            }
        }
        /// <summary>
        /// Clears the header fields and resets _SoCTGS_SLGOC, so a later ReadOnlyControl(false)
        /// does not keep txtSoCTGS locked because of a voucher shown earlier.
        /// </summary>
        private void ResetHeaderControl()
        {
            cbbLoaiCTU.Text = "";
            txtSoCTU.Text = "";
            txtNgayCTU.Text = "";
            txtNgayHT.Text = "";
            txtSoCTGS.Text = "";
            txtNgayCTGS.Text = "";
            _SoCTGS_SLGOC = false;
            cbbDTPN.Text = "";
            txtTenDTPN.Text = "";
            txtDiaChiDTPN.Text = "";
        }
        private void ResetControl()
        {
            // The grid's DataSource is cast to a DataTable and its rows are cleared, which empties
            // the grid without replacing the bound table; this is only done when the grid shows
            // rows.
            if (dgrChiTiet.Rows.Count > 0)
                ((DataTable)dgrChiTiet.DataSource).Rows.Clear();
            this.txtNoiDung.Text = "";
            this.cbbNVU.Text = "";
            this.cbbMA_DTTH.Text = "";
            this.cbbPhongBan.Text = "";
            this.cbbCHUONG.Text = "";
            this.cbbLOAIKHOAN.Text = "";
            this.txtDienGiai.Text = "";
            chkTTHoaDon.Checked = false;
            txtSoHoaDon.Text = "";
            txtNgayHoaDon.Text = "";
            this.cbbTKNO.Text = "";
            this.cbbTKCO.Text = "";
            this.cbbTKNB_NO.Text = "";
            this.cbbTKNB_CO.Text = "";
            this.cbbMaNTE.Text = "";
            this.txtTyGiaTT.TextBoxNumber.Text = "";
            // Amount and total boxes are reset to "0" rather than empty, and the tax declaration
            // button is hidden until something shows it again.
            this.txtTienVND.Text = "0";
            this.txtTienNTE.Text = "0";
            txtTongVND.TextBoxNumber.Text = "0";
            txtTongNTE.TextBoxNumber.Text = "0";
            chkNgoaiTe.Checked = false;
            btnKeKhaiThue.Visible = false;
        }

        /// <summary>
        /// Copies the Hashtable entry into the row column with the same name; the key must name an
        /// existing column of the row's table.
        /// </summary>
        private void AddValueToDataRow(DataRow dr, Hashtable htb, string key)
        {
            dr[key] = htb[key];

        }
        #endregion
        /// <summary>
        /// Sums one grid column over every row, including any new-row placeholder. Each cell's text
        /// has separators removed by CUtil.removeSepaNumber before conversion, and any failure,
        /// such as a null cell value, counts as 0. Example: cells 1200, empty (null) and 300 give
        /// 1200 + 0 + 300 = 1500.
        /// </summary>
        private decimal TinhTong(System.Windows.Forms.DataGridView dgr, string colName)
        {
            decimal tien = 0;
            decimal t = 0;
            foreach (System.Windows.Forms.DataGridViewRow row in dgr.Rows)
            {
                try
                {
                    tien = WELTADOR.ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(row.Cells[colName].Value.ToString()));
                }
                catch
                {
                    tien = 0;
                }
                t = t + tien;
            }
            return t;
        }
        private decimal TinhTongCong()
        {
            decimal ttcong = 0;
            decimal N1 = 0;//Tong Gia tri hang hoa
            decimal N2 = 0;//tang vat tu HH danh dang
            decimal N3 = 0;//tang TSCĐ
            decimal N4 = 0;//tang DC TSCĐ
            decimal C5 = 0;//Gia tri giam khac

            return ttcong + N1 + N2 + N3 + N4 - C5;
        }

        /// <summary>
        /// UtilVTHH.TinhTong returns an array whose element 0 is shown in txtTongVND and element 1
        /// in txtTongNTE, computed from the SO_TIEN and LUONG_NTE columns.
        /// </summary>
        private void TinhTong()
        {
            decimal[] t = WELTADOR.Util.UtilVTHH.TinhTong(dgrChiTiet, "SO_TIEN", "LUONG_NTE");
            this.txtTongVND.TextBoxNumber.Value = t[0];
            this.txtTongNTE.TextBoxNumber.Value = t[1];
        }

        /// <summary>
        /// Returns true when a DM_CTUKT row has TK_LQUAN equal to maTK1, MA_CTU equal to loaiCTU,
        /// and maTK2 as one whole entry of the comma-separated TK_TRUNG list. The PostgreSQL ~
        /// regex alternatives cover a single entry, the first entry, a middle entry and the last
        /// entry. Example: for TK_TRUNG "111,112,331", maTK2 "112" matches the middle alternative,
        /// but "11" matches none, because each alternative needs a comma or the end of the string
        /// after it.
        /// </summary>
        private Boolean TaiKhoanTrung(string loaiCTU, string maTK1, string maTK2)
        {
            //kiem tra tai khoan trung
            string sql = "SELECT COUNT('') > 0 " +
            "FROM \"DM_CTUKT\" " +
            "WHERE \"TK_LQUAN\" ~'^{0}$' " +
            "AND \"TK_TRUNG\" ~'^{1}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$' " +
            "AND \"MA_CTU\" ~'^{2}$'";
            // Quotes are doubled in each value before string.Format places it inside the quoted
            // regex literals; a null argument formats as an empty pattern.
            DataTable dt = m_getData.GetDataTableBySql(string.Format(sql,
                maTK1 == null ? null : maTK1.Replace("'", "''"),
                maTK2 == null ? null : maTK2.Replace("'", "''"),
                loaiCTU == null ? null : loaiCTU.Replace("'", "''")));
            try
            {
                // The single boolean column comes back as text and is parsed. A missing row or an
                // unparsable value falls into the catch and returns false.
                return Convert.ToBoolean(dt.Rows[0][0].ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gives the two rate boxes and the two total boxes decimal input with the Digit2 decimal
        /// setting.
        /// </summary>
        private void SetTextBoxNhapNgoaiTe()
        {
            //Ty gia
            txtTyGiaHT.TextBoxNumber._IsDecimal = true;
            txtTyGiaHT.TextBoxNumber._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Digit2;

            txtTyGiaTT.TextBoxNumber._IsDecimal = true;
            txtTyGiaTT.TextBoxNumber._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Digit2;

            //txt tong tien
            txtTongVND.TextBoxNumber._IsDecimal = true;
            txtTongVND.TextBoxNumber._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Digit2;

            txtTongNTE.TextBoxNumber._IsDecimal = true;
            txtTongNTE.TextBoxNumber._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Digit2;
        }
        /// <summary>
        /// Any currency or rate change only recomputes the grid totals; sender is not used.
        /// </summary>
        private void ThayDoiNgoaiTeVaTyGia(object sender)
        {
            TinhTong();
        }

        private void InPhieu(String strFileRPT)
        {
        }
        /// <summary>
        /// Does nothing when the detail table has no rows. LoaiCTU VT1 and VT2 use the PhieuNhapKho
        /// report path, VT3 to VT5 use PhieuXuatKho, and any other type prints nothing.
        /// </summary>
        private void InPhieu()
        {
            if (((DataTable)dgrChiTiet.DataSource).Rows.Count == 0) return;
            switch (LoaiCTU)
            {
                case "VT1":
                case "VT2":
                    this.InPhieu("\\RPT\\VTHH\\PhieuNhapKho.rpt");
                    break;
                case "VT3":
                case "VT4":
                case "VT5":
                    this.InPhieu("\\RPT\\VTHH\\PhieuXuatKho.rpt");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Calls the "getprkey" stored procedure with keyName as $1 and tableName as $2. Each call
        /// opens a new CGetData on frmParent.m_strCon rather than using m_getData, so it does not
        /// share the form's open transaction.
        /// </summary>
        private int GetNextID(String tableName, String keyName)
        {
            Hashtable htb = new Hashtable();
            htb.Add("$2", tableName);
            htb.Add("$1", keyName);
            int id = new IFS2008_DataAccess.CGetData(IFS2008_Controls.frmParent.m_strCon).GetDataAsIntBySP("getprkey", htb);
            return id;
        }

        void ReadOnlyColumns(IFS2008_DataGridView sender, bool b, params string[] colName)
        {
            foreach (string c in colName)
            {
                sender.Columns[c].ReadOnly = b;
            }
        }

        /// <summary>
        /// Returns true when any row of tableName has newKey in columnName. Quotes are doubled and
        /// backslashes doubled in both keys, while the table and column names are placed in the
        /// double-quoted identifiers as given. In update mode the row still holding oldKey is
        /// excluded, so a record saved under its own key is not a duplicate. Example: changing "A"
        /// to "B" looks for rows equal to "B" and not equal to "A".
        /// </summary>
        bool IsExits(string tableName, string columnName, object oldKey, object newKey, bool isUpdate)
        {
            bool retVal = false;
            string sql = "";

            if (oldKey != null)
                oldKey = oldKey.ToString().Replace("'", "''").Replace("\\", "\\\\");
            newKey = newKey.ToString().Replace("'", "''").Replace("\\", "\\\\");
            if (isUpdate)
                sql = "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "' and  \"" + columnName + "\" <>'" + oldKey + "'";
            else
                sql = "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "'";
            DataSet dt = m_getData.GetDataSetBySql(sql);
            if (dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
                retVal = true;
            return retVal;
        }

        /// <summary>
        /// Counts CTBL rows whose MA_CTU equals this.LoaiCTU and whose SO_CTU equals soCTU. Any
        /// result other than the text "0" means the number is taken.
        /// </summary>
        bool IsExitsSO_CTU(object maCTU, string soCTU)
        {
            soCTU = soCTU.Replace("'", "''");
            string loaiCTU = this.LoaiCTU == null ? null : this.LoaiCTU.Replace("'", "''");
            string sql = "select COUNT(*) from \"CTBL\" WHERE \"MA_CTU\" = '" + loaiCTU + "' AND \"SO_CTU\" = '" + soCTU + "'";
            if (m_getData.GetDataAsString(sql) == "0")
                return false;
            return true;
        }
        /// <summary>
        /// Same check as the overload above, limited to rows whose NGAY_CTU year equals namBC, so
        /// the same number may be reused in another year.
        /// </summary>
        bool IsExitsSO_CTU(object maCTU, string soCTU,int namBC)
        {
            soCTU = soCTU.Replace("'", "''");
            string loaiCTU = this.LoaiCTU == null ? null : this.LoaiCTU.Replace("'", "''");
            string sql = "select COUNT(*) from \"CTBL\" WHERE \"MA_CTU\" = '" + loaiCTU + "' AND \"SO_CTU\" = '" + soCTU + "'" + "AND DATE_PART('YEAR',\"NGAY_CTU\") = '" + namBC + "'";
            if (m_getData.GetDataAsString(sql) == "0")
                return false;
            return true;
        }
        /// <summary>
        /// Draws random non-negative ints and keeps drawing until IsExits finds no CTU_NXHH row
        /// with that PR_KEY, running one query per attempt. The key is only checked here, so
        /// nothing reserves it before it is saved.
        /// </summary>
        private string CreateKEY()
        {
            Random rand = new Random();
            int i = rand.Next();
            bool exists = IsExits("CTU_NXHH", "PR_KEY", "", i.ToString(), false);
            while (exists)
            {
                i = rand.Next();
                exists = IsExits("CTU_NXHH", "PR_KEY", "", i.ToString(), false);
            }
            return i.ToString();
        }

        /// <summary>
        /// A null table leaves the column without a combo. colName is cut with Substring(0, 3) and
        /// Substring(0, 5) for every column, so it must be at least five characters long.
        /// </summary>
        private void AddCboToDataGridView(IFS2008_Controls.IFS2008_DataGridView dataGrid, string colName, DataTable dt)
        {
            if (dt == null) return;
            IFS2008_Controls.IFS2008_cbbListview cbo = new IFS2008_Controls.IFS2008_cbbListview();
            cbo.EnterTab = true;
            cbo.listviewColWidth1 = 90;
            cbo.listviewWidth = 300;
            cbo.dataTable = dt;
            string frmName = "";
            string cboName = "";
            if (colName.Substring(0, 3) == "MA_")
            {
                // The form name is "frmDM_" plus the text after the first underscore. Example:
                // MA_CHUONG gives form frmDM_CHUONG and combo name cbbGrid_MA_CHUONG.
                frmName = "frmDM_" + colName.Substring(colName.IndexOf('_') + 1);
                cboName = "cbbGrid_" + colName;
            }
            // TKNO_ and TKCO_ columns share the account form frmDM_TK and search-style focus
            // handlers but get no openForm delegate. They are attached here, and the method
            // returns without running the checks below.
            if (colName.Substring(0, 5) == "TKNO_" || colName.Substring(0, 5) == "TKCO_")
            {
                frmName = "frmDM_TK";
                cboName = "cbbGrid_DM_TK_" + colName;

                cbo.FormName = frmName;
                cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                cbo.Name = cboName;
                cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
                cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);
                dataGrid.addComboboxListview(dataGrid.Columns[colName].Index, cbo);
                return;
            }
            // MA_VTU keeps its derived combo name but opens frmDM_HANGHOA, and Enter does not move
            // to the next cell.
            if (colName == "MA_VTU")
            {
                cbo.EnterTab = false;
                frmName = "frmDM_HANGHOA";
            }
            // MA_DVT gets the name cbbGrid_DVT, but the check below skips it, so its combo is
            // attached with no form, key or focus handlers.
            if (colName == "MA_DVT")
            {
                frmName = "frmDM_HANGHOA";
                cboName = "cbbGrid_DVT";
            }
            if (colName != "DGIA_VON" && colName != "MA_DVT")
            {
                // MA_CHUONG, MA_LOAIKHOAN and MA_LHHDV get only the search key handler and search
                // focus handlers, with no FormName or openForm. Every other column gets the full
                // lookup-form setup.
                if (colName == "MA_CHUONG" || colName == "MA_LOAIKHOAN" || colName == "MA_LHHDV")
                {
                    cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                    cbo.Name = cboName;
                    cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
                    cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);
                }
                else
                {
                    cbo.FormName = frmName;
                    cbo.openForm = new IFS2008_Controls.Delegates.openFormHandle(OpenFrmDM);
                    cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                    cbo.Name = cboName;
                    cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_GotFocus);
                    cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_LostFocus);
                }
            }
            dataGrid.addComboboxListview(dataGrid.Columns[colName].Index, cbo);
        }

        /// <summary>
        /// Same setup as the overload above, but it fills the caller's combo, or creates one and
        /// hands it back through ref. This version has no TKNO_/TKCO_ branch, keeps EnterTab on for
        /// MA_VTU, and sends MA_LHHDV to the form-opening branch.
        /// </summary>
        private void AddCboToDataGridView(IFS2008_Controls.IFS2008_DataGridView dataGrid, string colName, ref IFS2008_Controls.IFS2008_cbbListview cbo, DataTable dt)
        {
            if (dt == null) return;
            if (cbo == null)
            {
                cbo = new IFS2008_Controls.IFS2008_cbbListview();
            }
            cbo.EnterTab = true;
            cbo.listviewColWidth1 = 90;
            cbo.listviewWidth = 300;
            cbo.dataTable = dt;
            string frmName = "";
            string cboName = "";
            if (colName.Substring(0, 3) == "MA_")
            {
                frmName = "frmDM_" + colName.Substring(colName.IndexOf('_') + 1);
                cboName = "cbbGrid_" + colName;
            }
            if (colName == "MA_VTU")
            {
                frmName = "frmDM_HANGHOA";
            }
            if (colName == "MA_DVT")
            {
                frmName = "frmDM_HANGHOA";
                cboName = "cbbGrid_DVT";
            }
            if (colName != "DGIA_VON" && colName != "MA_DVT")
            {
                if (colName == "MA_CHUONG" || colName == "MA_LOAIKHOAN")
                {
                    cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                    cbo.Name = cboName;
                    cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
                    cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);
                }
                else
                {
                    cbo.FormName = frmName;
                    cbo.openForm = new IFS2008_Controls.Delegates.openFormHandle(OpenFrmDM);
                    cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                    cbo.Name = cboName;
                     cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_GotFocus);
                    cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_LostFocus);
                }
            }
            dataGrid.addComboboxListview(dataGrid.Columns[colName].Index, cbo);
        }

        /// <summary>
        /// Null or DBNull stores defaultValue. Any non-string value is stored unchanged. A string
        /// has its separators removed and is converted to decimal. Hashtable.Add throws if the key
        /// is already present.
        /// </summary>
        private void AddDecimalValueToHashtable(System.Collections.Hashtable htb, string key, object value, object defaultValue)
        {
            if (value == null || value == DBNull.Value)
            {
                htb.Add(key, defaultValue);
                return;
            }
            if (value.GetType() != typeof(string))
            {
                htb.Add(key, value);
                return;
            }
            htb.Add(key, WELTADOR.ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber((value.ToString()))));
        }

        /// <summary>
        /// Writes lastID into LASTID of the LIST_ID row matching TABLES and FIELD_NAME, passing the
        /// form's connection and transaction so the update joins the transaction already open.
        /// </summary>
        bool UpdateLIST_ID(string tableName, string keyName, int lastID)
        {
            string table = "LIST_ID";
            string dk = "\"TABLES\" = '" + (tableName == null ? null : tableName.Replace("'", "''")) + "' and \"FIELD_NAME\" = '" + (keyName == null ? null : keyName.Replace("'", "''")) + "'";
            System.Collections.Hashtable htb = new System.Collections.Hashtable();
            htb.Add("LASTID", lastID);
            return m_updateData.Update(table, htb, dk, connection, ref transaction);
        }

        /// <summary>
        /// Moves each direct child whose top edge is below y down by detalY; only Y changes, and
        /// nested controls move with their parents. Example: with y = 100 and detalY = 30, a
        /// control at Y 120 moves to 150 and one at Y 100 stays.
        /// </summary>
        private void MoveControl(Control parent, int detalX, int detalY, int x, int y)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Location.Y > y)
                {
                    c.Location = new Point(c.Location.X, c.Location.Y + detalY);
                }
            }
        }

        /// <summary>
        /// Takes the time from the database server's now() rather than the local clock, passing
        /// through its string form.
        /// </summary>
        DateTime GetDateTimeFromServer()
        {
            string strSql = "select now()";
            return ConvertIFS.ToDateTime(m_getData.GetDataAsObject(strSql).ToString());
        }

        #region Event Control

        void txtMA_CheckOnkeyTabSender(object Sender, Keys keyData)
        {
            // The sender is kept in m_txtMAcurrent before the key check, and only the Tab key
            // triggers the lookup.
            m_txtMAcurrent = (IFS2008_TextBox)Sender;
            if (keyData == Keys.Tab)
            {
                // The typed number goes into a DataTable.Select filter with its quotes doubled.
                // An unknown number opens the lookup form instead of filling the date.
                DataRow[] rows = GetDM_CTGS().Select("SO_CTGS = '" + m_txtMAcurrent.Text.Replace("'", "''") + "'");
                if (rows.Length == 0)
                {
                    OpenFrmSearch(Sender);
                    return;
                }
                else
                {
                    // The first matching row's NGAY_CTGS is copied as text into txtNgayCTGS.
                    this.txtNgayCTGS.Text = rows[0]["NGAY_CTGS"].ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// Links txtSoCTGS to the frmDM_CTGS form and routes both controls' open-form and key
        /// handlers to OpenFrmDM and OpenFrmSearch.
        /// </summary>
        private void SetEventForCbb()
        {
            this.txtSoCTGS.FormName = "frmDM_CTGS";
            this.cbbMaNTE.openForm = OpenFrmDM;
            this.txtSoCTGS.openForm = OpenFrmDM;
            this.cbbMaNTE.kpFunc = OpenFrmSearch;
            this.txtSoCTGS.kpFunc = OpenFrmSearch;
        }

        /// <summary>
        /// The form name and typed code are read from the sender by exact type, so a subclass of
        /// these controls matches no branch and frmName stays "". A read-only text box returns
        /// without opening anything, and for frmDM_CTGS dtTableCTGS is set to null before the form
        /// opens.
        /// </summary>
        private void OpenFrmDM(object sender, string strFormName)
        {
            try
            {
                string frmName = "";
                string txtMa = "";
                if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview_Label))
                {
                    IFS2008_Controls.IFS2008_cbbListview_Label s = (IFS2008_Controls.IFS2008_cbbListview_Label)sender;
                    frmName = s.FormName;
                    txtMa = s.Text.Trim();
                }
                if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview))
                {
                    IFS2008_Controls.IFS2008_cbbListview s = (IFS2008_Controls.IFS2008_cbbListview)sender;
                    frmName = s.FormName;
                    txtMa = s.Text.Trim();
                }
                else if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
                {
                    IFS2008_Controls.IFS2008_TextBox s = (IFS2008_Controls.IFS2008_TextBox)sender;
                    if (s.ReadOnly)
                        return;
                    frmName = s.FormName;
                    txtMa = s.Text.Trim();
                    if (s.FormName == "frmDM_CTGS")
                        dtTableCTGS = null;
                }

                if (frmName == "frmDM_NTE")
                    frmName = "frmDM_TTE";
                // After the form opens, DM_DelegateJump, when set, is given the sender and the
                // trimmed code typed in it.
                frmDANHMUC_Parent.OpenFormByName(frmName, this.ParentForm, sender);
                if (frmDANHMUC_Parent.DM_DelegateJump != null)
                {
                    frmDANHMUC_Parent.DM_DelegateJump(sender, txtMa);
                }

                // The static Setvalue and DM_Delegate callbacks are pointed at this form's
                // setTextForCbb and setDataForCbb. Being static, they serve whichever form opened
                // a lookup last. Any exception is passed to ExceptionHandler.Process instead of
                // being rethrown.
                IFS2008_Controls.IFS2008_DataGridView.Setvalue = new IFS2008_Controls.IFS2008_DataGridView.DlgSetValue(setTextForCbb);
                frmDANHMUC_Parent.DM_Delegate = new frmDANHMUC_Parent.DM_DelegateHandel(setDataForCbb);
            }
            catch (Exception exc)
            {
                ExceptionHandler.Process(exc);
            }
        }
    }
}
