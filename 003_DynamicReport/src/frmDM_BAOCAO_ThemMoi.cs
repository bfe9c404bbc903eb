/*
 * Adds or edits one row of the DM_BAOCAO report catalogue and keeps the caller's copy of that
 * table in step. The caller sets MaBieu (null means add, a key means edit), ParentBC and
 * dtDM_BAOCAO before showing the form. Load fills both combos and, in edit mode, copies the stored
 * row into the controls. On OK the input is validated, GetHtbDM_BAOCAO turns the controls into a
 * column-to-value Hashtable, m_updateData writes it, and the same values are mirrored into
 * dtDM_BAOCAO. FD_FLD field rows are then added for reports but not for groups. _MA_BIEU carries
 * the outcome: the new key after an insert, or "" after cancel or a failed insert.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using IFS2008_Controls;
using IFS2008_DataAccess;

using WELTADOR;
using WELTADOR.Data.DynamicReport;


namespace DynamicReport
{
    public partial class frmDM_BAOCAO_ThemMoi : frmDReport_Parent
    {
        /// <summary>
        /// Key of the parent group. It is set by ParentBC, replaced by the stored PARENT in edit
        /// mode and by the cboNhom selection when the Hashtable is built, and BindCboPhanLoai uses
        /// it to expand and preselect a group.
        /// </summary>
        private String _Parent;
        /// <summary>
        /// The LEVEL that is saved is computed in GetHtbDM_BAOCAO from the chosen group, not taken
        /// from this field.
        /// </summary>
        private int _Level;
        /// <summary>
        /// Null selects add mode and any other value selects edit mode, in Load, btnDongY_Click,
        /// txtMaBieu_TextChanged and KiemTraDuLieu. GetHtbDM_BAOCAO fills it with the new key
        /// during an insert.
        /// </summary>
        private String _MA_BIEU;
        private String _TenBieu;
        /// <summary>
        /// Escaped key produced by GetHtbDM_BAOCAO in add mode. FD_FLD_Insert stamps it on every
        /// field row, so the Hashtable must be built before the field rows are written.
        /// </summary>
        private String maBieuMoi;

        private String _PhanHeKT;

        public String PhanHeKT
        {
            set { _PhanHeKT = value; }
        }
        /// <summary>
        /// Read back by the caller after the form closes: the new or edited key, or "" after cancel
        /// or a failed insert.
        /// </summary>
        public String MaBieu
        {
            get { return _MA_BIEU; }

            set { _MA_BIEU = value; }
        }

        /// <summary>
        /// The caller's in-memory DM_BAOCAO table. It must be assigned before OK is pressed,
        /// because both the add and the update path write rows into it.
        /// </summary>
        private DataTable _dtDM_BAOCAO;

        public DataTable dtDM_BAOCAO
        {
            set { _dtDM_BAOCAO = value; }
        }
        /// <summary>
        /// Prefix of the sample number. txtMauSo shows this prefix followed by the code typed in
        /// txtMaBieu.
        /// </summary>
        private const string _MauSo = "Mẫu số ";

        /// <summary>
        /// Sorting is turned off so both combos keep the row order of their data sources. txtMauSo
        /// is enabled but read-only: its value stays readable and can be selected, but it can only
        /// change through txtMaBieu_TextChanged.
        /// </summary>
        public frmDM_BAOCAO_ThemMoi()
        {
            this.InitializeComponent();

            cboNhom.Sorted = false;
            txtMauSo.Text = _MauSo;

            cboPhanHe.Sorted = false;

            txtMauSo.Enabled = true;
            txtMauSo.ReadOnly = true;
        }

      

        public string ParentBC
        {
            set { _Parent = value; }
        }

        public int Level
        {
            set { _Level = value; }
        }

        /// <summary>
        /// Both combos are bound before BindControl runs so that its SelectedValue assignments can
        /// find their items. Visibility of chkHidden and chkEnableGrap decides later whether HIDDEN
        /// and ENABLEGRAP are loaded and saved.
        /// </summary>
        private void frmDM_BAOCAO_ThemMoi_Load(object sender, EventArgs e)
        {
            // The group name is trimmed and compared in lower case, so only that group sees the
            // two extra options.
            if (this.GetNhomQuyen().ToLower().Trim() == "dev")
            {
                chkHidden.Visible = true;
                chkEnableGrap.Visible = true;
            }
            else
            {
                chkHidden.Visible = false;
                chkEnableGrap.Visible = false;
            }

            BindCboPhanLoai();

            BindCboPhanHe();

           
            if (_MA_BIEU == null)
            {
                base.Text = "Them moi bao cao";
            }
            else
            {
                base.Text = "Sua bao cao";
                BindControl();
            }
        }

        /// <summary>
        /// Locks the kind and subsystem controls. GetHtbDM_BAOCAO still reads REPORTTYPE and
        /// PHANHE_KT from them, so an edit saves back the values loaded here.
        /// </summary>
        private void BindControl()
        {
            rdoThemBieu.Enabled = false;
            rdoThemNhomBieu.Enabled = false;
            rdoBaoCaoTaiChinhCT.Enabled = false;
            rdoBaoCaoTaiChinhTH.Enabled = false;
            rdoSoKTChiTiet.Enabled = false;
            rdoSoKTTongHop.Enabled = false;
            cboPhanHe.Enabled = false;

            // If the key matches no row, Rows[0] throws before any control is filled.
            DataRow row = this.GetBieuByMaBieu(_MA_BIEU).Rows[0];
            txtTenBieu.Text = row["TEN_BIEU"].ToString();
            txtSoThuTu.Text = row["SORTINDEX"].ToString();

            // bool.Parse accepts only "True" or "False", in any case. A DBNull value becomes ""
            // and fails; here the checkbox keeps its state, while HIDDEN and ENABLEGRAP below fall
            // back to unchecked.
            try { chkSoKeToan.Checked = bool.Parse(row["IS_SOKETOAN"].ToString()); }
            catch { }

            try
            {
                // HIDDEN is read only for users who can see the checkbox, matching the save side,
                // which writes it only when it is visible.
                if (chkHidden.Visible) chkHidden.Checked = bool.Parse(row["HIDDEN"].ToString());
            }
            catch { chkHidden.Checked = false; }

            try { chkEnableGrap.Checked = bool.Parse(row["ENABLEGRAP"].ToString()); ; }
            catch { chkEnableGrap.Checked = false; }

            try { chkLocBaoCaoPS.Checked = bool.Parse(row["LOCTHEO_DKPS"].ToString()); ; }
            catch { }

            chkLoaiTienTe.Checked = ConvertIFS.ToBoolean(row["CHON_NTE"].ToString());
            // An empty MA_BIEU marks a group row, because GetHtbDM_BAOCAO stores "" there for
            // groups. Checking rdoThemNhomBieu fires rdoThemBieu_CheckedChanged, which relabels
            // the name and disables the report-only controls.
            if (row["MA_BIEU"].ToString().Length == 0)
            {
                rdoThemNhomBieu.Checked = true;
            }
            else
            {
                // Setting the code fires txtMaBieu_TextChanged, but _MA_BIEU is already non-null,
                // so the stored MAU_SO set on the next line is not rebuilt from the prefix. The
                // code is read-only because edits never change KEY.
                txtMaBieu.Text = _MA_BIEU;
                txtMauSo.Text = row["MAU_SO"].ToString();
                txtMaBieu.ReadOnly = true;
            }

            cboNhom.SelectedValue = row["PARENT"].ToString();
            _Parent = row["PARENT"].ToString();

            cboPhanHe.SelectedValue = row["PHANHE_KT"].ToString();

            // Defaults to 1 when REPORTTYPE is missing or not an integer. Stored 1 and 2 both
            // check the detail option, which GetReportType reads back as 2 when the report is
            // saved.
            int reportType = 1;
            try { reportType = int.Parse(row["REPORTTYPE"].ToString()); }
            catch { }

            switch (reportType)
            {
                case 1:
                case 2:
                    rdoSoKTChiTiet.Checked = true;
                    break;
                case 3:
                    rdoSoKTTongHop.Checked = true;
                    break;
                case 4:
                    rdoBaoCaoTaiChinhTH.Checked = true;
                    break;
                case 5:
                    rdoBaoCaoTaiChinhCT.Checked = true;
                    break;
                default:
                    rdoSoKTChiTiet.Checked = true;
                    break;
            }
        }

        //Phan he bao cao
        private void BindCboPhanHe()
        {
            // The MA column becomes SelectedValue, which drives chkLocBaoCaoPS visibility and the
            // choice of field list; TEN is what the user sees.
            GetDataIFSDRP getDataDRP = new GetDataIFSDRP();
            this.cboPhanHe.DataSource = getDataDRP.GetDM_PHAN_HE();

            this.cboPhanHe.DisplayMember = "TEN";
            this.cboPhanHe.ValueMember = "MA";
        }

        /// <summary>
        /// Lists level-0 rows and, right after the row whose KEY equals _Parent, the rows that
        /// DM_BAOCAO_GetNhomChaBy_PARENT returns for it. Example: level-0 rows A, B, C with _Parent
        /// B give A, B, B's returned rows, C. If _Parent matches no level-0 key, nothing extra is
        /// added and nothing is preselected.
        /// </summary>
        private void BindCboPhanLoai()
        {
            string select = "SELECT \"KEY\", \"TEN_BIEU\" FROM \"DM_BAOCAO\" where \"LEVEL\" = 0";
            DataTable dt = m_getData.GetDataTableBySql(select);
            
            // Clone copies only the two-column schema, so the extra rows below are added as
            // two-value arrays in KEY, TEN_BIEU order.
            DataTable dtBC = dt.Clone();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtBC.Rows.Add(dt.Rows[i].ItemArray);
                
                if (dt.Rows[i]["KEY"].ToString() == _Parent)
                {
                    DataTable dtable = null;
                    // The call fills dtable through the ref argument; the loop below reads it.
                    new GetDataIFSDRP(m_getData).DM_BAOCAO_GetNhomChaBy_PARENT(_Parent, ref dtable);
                    
                    for (int j = 0; j < dtable.Rows.Count; j++)
                    {
                        dtBC.Rows.Add(new object[] { dtable.Rows[j]["KEY"], dtable.Rows[j]["TEN_BIEU"] });
                    }
                }                    
            }

            this.cboNhom.DataSource = dtBC;

            this.cboNhom.DisplayMember = "TEN_BIEU";
            this.cboNhom.ValueMember = "KEY";

            this.cboNhom.SelectedValue = _Parent;
            
        }

        /// <summary>
        /// Validation failures keep the form open. Otherwise the form closes even when the save
        /// failed, because BieuInsert and BieuUpdate catch and report their own exceptions.
        /// </summary>
        private void btnDongY_Click(object sender, EventArgs e)
        {
            if (!KiemTraDuLieu()) return;

            if (_MA_BIEU == null)
            {
                BieuInsert();
            }
            else
            {
                BieuUpdate();
            }

            this.Close();
        }

        /// <summary>
        /// After cancel MaBieu returns "" rather than null, the same value a failed insert leaves.
        /// </summary>
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            this._MA_BIEU = "";
            this.Close();
        }

        /// <summary>
        /// Wired to both radio buttons, so it runs twice when the choice switches. Each run reads
        /// only rdoThemBieu, so both runs reach the same state. Group mode disables the report
        /// kind, the group, the currency option and the code.
        /// </summary>
        private void rdoThemBieu_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoThemBieu.Checked)
            {
                lblTenBieu.Text = "Tên biểu";
                rdoSoKTChiTiet.Enabled = true;
                rdoSoKTTongHop.Enabled = true;
                rdoBaoCaoTaiChinhTH.Enabled = true;
                rdoBaoCaoTaiChinhCT.Enabled = true;
                cboNhom.Enabled = true;
                chkLoaiTienTe.Enabled = true;
                txtMaBieu.Enabled = true;
            }
            else
            {
                lblTenBieu.Text = "Tên nhóm";
                rdoSoKTChiTiet.Enabled = false;
                rdoSoKTTongHop.Enabled = false;
                rdoBaoCaoTaiChinhTH.Enabled = false;
                rdoBaoCaoTaiChinhCT.Enabled = false;
                cboNhom.Enabled = false;
                chkLoaiTienTe.Enabled = false;
                txtMaBieu.Enabled = false;
            }
        }

        private void lblBaoCaoTaiChinhCT_Click(object sender, EventArgs e)
        {
            rdoBaoCaoTaiChinhCT.Checked = true;
        }

        /// <summary>
        /// Only in add mode. Typing "BC01" shows the prefix followed by "BC01", and clearing the
        /// code leaves just the prefix, which AddRowToDataTableDM_BaoCao and GetHtbDM_BAOCAO then
        /// extend with the generated key.
        /// </summary>
        private void txtMaBieu_TextChanged(object sender, EventArgs e)
        {
            if (_MA_BIEU == null)
            {
                txtMauSo.Text = _MauSo + txtMaBieu.Text.Trim();
            }
        }

        /// <summary>
        /// Blocks typing a single quote or a backslash. Pasted text bypasses this, so KiemTraDuLieu
        /// rejects both characters again.
        /// </summary>
        private void txtMaBieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\'') || (e.KeyChar == '\\')) e.Handled = true;
        }
       
        /// <summary>
        /// The filter option is shown only for these four subsystem codes. GetHtbDM_BAOCAO saves
        /// LOCTHEO_DKPS whether or not the option is visible.
        /// </summary>
        private void cboPhanHe_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboPhanHe.SelectedValue.ToString() == "KTCB" ||
                cboPhanHe.SelectedValue.ToString() == "VTHH" ||
                cboPhanHe.SelectedValue.ToString() == "CCDC" ||
                cboPhanHe.SelectedValue.ToString() == "LUONG")
            {
                chkLocBaoCaoPS.Visible = true;
            }
            else
            {
                chkLocBaoCaoPS.Visible = false;
            }
        }


        #region DM_BAOCAO

        /// <summary>
        /// The database insert comes first, so if it throws, no row is added to the caller's table.
        /// The same Hashtable feeds both writes.
        /// </summary>
        public void DM_BAOCAO_Insert()
        {
            string tableName = "DM_BAOCAO";
            Hashtable htb = GetHtbDM_BAOCAO();

            try
            {
                m_updateData.Insert(tableName, htb);
                AddRowToDataTableDM_BaoCao(htb);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The Hashtable is built while _MA_BIEU is still unescaped, and in edit mode it has no
        /// KEY, MA_BIEU or MAU_SO, so those columns stay unchanged. The escaped value is stored
        /// back into _MA_BIEU, so later uses of the field after this point see the escaped form.
        /// </summary>
        private void DM_BAOCAO_Update()
        {
            string tableName = "DM_BAOCAO";
            Hashtable htb = GetHtbDM_BAOCAO();

            _MA_BIEU = _MA_BIEU.Replace("'", "''");
            _MA_BIEU = _MA_BIEU.Replace(@"\", @"\\");
            try
            {
                m_updateData.Update(tableName, htb, "\"KEY\" = '" + _MA_BIEU + "'");
                UpdateRowToDataTableDM_BaoCao(htb);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// HIDDEN comes from the checkbox even when the Hashtable has no HIDDEN entry. With a blank
        /// code txtMauSo holds only the prefix, so the prefix plus KEY, for example the prefix
        /// followed by 1234567, matches the MAU_SO written to the database.
        /// </summary>
        private void AddRowToDataTableDM_BaoCao(Hashtable htb)
        {
            DataRow row = _dtDM_BAOCAO.NewRow();
            row["KEY"] = htb["KEY"];
            row["MA_BIEU"] = htb["MA_BIEU"];
            row["PARENT"] = htb["PARENT"];
            row["LEVEL"] = htb["LEVEL"];
            row["HIDDEN"] = chkHidden.Checked;
            row["TEN_BIEU"] = htb["TEN_BIEU"];
            row["SORTINDEX"] = htb["SORTINDEX"];

            if (txtMaBieu.Text.Trim().Length == 0)
            {
                row["MAU_SO"] = txtMauSo.Text + htb["KEY"];
            }
            else
            {
                row["MAU_SO"] = txtMauSo.Text;
            }


            row["PHANHE_KT"] = htb["PHANHE_KT"];
            row["LOCTHEO_DKPS"] = htb["LOCTHEO_DKPS"];
            _dtDM_BAOCAO.Rows.Add(row);
        }
        /// <summary>
        /// Finds the row by the key that DM_BAOCAO_Update has already escaped. The [0] index
        /// requires that the caller's table holds that row.
        /// </summary>
        private void UpdateRowToDataTableDM_BaoCao(Hashtable htb)
        {
            DataRow row = _dtDM_BAOCAO.Select("KEY = '" + _MA_BIEU + "'")[0];
            row["PARENT"] = htb["PARENT"];
            row["LEVEL"] = htb["LEVEL"];
            row["HIDDEN"] = chkHidden.Checked;
            row["TEN_BIEU"] = htb["TEN_BIEU"];
            row["SORTINDEX"] = htb["SORTINDEX"];
            row["MAU_SO"] = txtMauSo.Text;
            row["PHANHE_KT"] = htb["PHANHE_KT"];
            row["LOCTHEO_DKPS"] = htb["LOCTHEO_DKPS"];
        }
        #endregion DM_BAOCAO

        /// <summary>
        /// The report kind and subsystem pick the field list, and each row gets its own UNIQUEID
        /// through a separate getprkey call. Each insert is separate, so rows written before a
        /// failure remain.
        /// </summary>
        private void FD_FLD_Insert()
        {
            DataTable dt = this.GetDataTableFD_FLD(this.GetReportType());
            
            foreach (DataRow row in dt.Rows)
            {
                row["UNIQUEID"] = this.GetNextID("FD_FLD", "UNIQUEID");
                row["MA_BIEU"] = this.maBieuMoi;
                Hashtable htb = GetHashtable(row);
                try
                {
                    m_updateData.Insert("FD_FLD", htb);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Any code not listed here, KTCB included, gets the field list built in this form. TSCD
        /// passes the report type straight to GetDataIFSDRP.
        /// </summary>
        private DataTable GetDataTableFD_FLD(int reportType)
        {
            DataTable dt = null;
            switch (this.cboPhanHe.SelectedValue.ToString())
            {
                case "VTHH":
                    dt = this.GetDataTableFD_FLD_VTHH(reportType);
                    break;

                case "CCDC":
                    dt = this.GetDataTableFD_FLD_CCDC(reportType);
                    break;

                case "LUONG":
                    dt = this.GetDataTableFD_FLD_LUONG(reportType);
                    break;

                case "TSCD":
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_TSCD(reportType);
                    break;

                default:
                    dt = this.GetDataTableFD_FLD_KTCB(reportType);
                    break;
            }

            return dt;
        }
        /// <summary>
        /// Types 1 to 5 each use their own list. Any other value, including the 0 that never comes
        /// from GetReportType, uses the type 1 list.
        /// </summary>
        private DataTable GetDataTableFD_FLD_VTHH(int reportType)
        {
            DataTable dt = null;
            switch (reportType)
            {
                case 1://ctgs
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_VTHH_Type1();
                    break;

                case 2://so cai
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_VTHH_Type2();
                    break;

                case 3://so tong hop
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_VTHH_Type3();
                    break;

                case 4://bctc thhop
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_VTHH_Type4();
                    break;

                case 5://bctc chi tiet
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_VTHH_Type5();
                    break;

                default:
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_VTHH_Type1();
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Same mapping as the VTHH variant, with the CCDC lists.
        /// </summary>
        private DataTable GetDataTableFD_FLD_CCDC(int reportType)
        {
            DataTable dt = null;
            switch (reportType)
            {
                case 1://ctgs
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_CCDC_Type1();
                    break;

                case 2://so cai
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_CCDC_Type2();
                    break;

                case 3://so tong hop
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_CCDC_Type3();
                    break;

                case 4://bctc thhop
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_CCDC_Type4();
                    break;

                case 5://bctc chi tiet
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_CCDC_Type5();
                    break;

                default:
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_CCDC_Type1();
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Same mapping as the VTHH variant, with the LUONG lists.
        /// </summary>
        private DataTable GetDataTableFD_FLD_LUONG(int reportType)
        {
            DataTable dt = null;
            switch (reportType)
            {
                case 1://ctgs
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_LUONG_Type1();
                    break;

                case 2://so cai
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_LUONG_Type2();
                    break;

                case 3://so tong hop
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_LUONG_Type3();
                    break;

                case 4://bctc thhop
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_LUONG_Type4();
                    break;

                case 5://bctc chi tiet
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_LUONG_Type5();
                    break;

                default:
                    dt = (new GetDataIFSDRP()).GetDataTableFD_FLD_LUONG_Type1();
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Fields are numbered in the order they are added: six fixed fields, the type-specific
        /// ones, fourteen shared ones, then C01 to C30. Example for type 2: SO_TT is 1, NHOM1 to
        /// NHOM5 are 2 to 6, NGAY_HT is 7, MA_CTU is 8, C01 is 22 and C30 is 51. Type 1 ends at 53,
        /// and an unlisted type ends at 50.
        /// </summary>
        private DataTable GetDataTableFD_FLD_KTCB(int reportType)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UNIQUEID", typeof(int));
            dt.Columns.Add("MA_BIEU");
            dt.Columns.Add("FIELD_ID");
            dt.Columns.Add("FIELD_NUMB", typeof(int));

            this.AddRowFD_FLD(ref dt, "SO_TT");
            this.AddRowFD_FLD(ref dt, "NHOM1");
            this.AddRowFD_FLD(ref dt, "NHOM2");
            this.AddRowFD_FLD(ref dt, "NHOM3");
            this.AddRowFD_FLD(ref dt, "NHOM4");
            this.AddRowFD_FLD(ref dt, "NHOM5");

            switch (reportType)
            {
                case 1://ctgs
                    this.AddRowFD_FLD(ref dt, "SO_CTGS");
                    this.AddRowFD_FLD(ref dt, "NGAY_CTGS");
                    this.AddRowFD_FLD(ref dt, "NGAY_HT");
                    break;

                case 2://so cai
                    this.AddRowFD_FLD(ref dt, "NGAY_HT");
                    break;

                case 3://so tong hop
                    this.AddRowFD_FLD(ref dt, "NGAY_HT");
                    break;

                case 4://bctc thhop
                    this.AddRowFD_FLD(ref dt, "CHITIEU_ID");
                    break;

                case 5://bctc chi tiet
                    this.AddRowFD_FLD(ref dt, "CHITIEU_ID");
                    break;
            }

            this.AddRowFD_FLD(ref dt, "MA_CTU");
            this.AddRowFD_FLD(ref dt, "NGAY_CTU");
            this.AddRowFD_FLD(ref dt, "SO_CTU");
            this.AddRowFD_FLD(ref dt, "SO_CTU_NO");
            this.AddRowFD_FLD(ref dt, "SO_CTU_CO");

            this.AddRowFD_FLD(ref dt, "MA_TKDU");
            this.AddRowFD_FLD(ref dt, "HO_TEN");
            this.AddRowFD_FLD(ref dt, "CHI_TIEU");

            this.AddRowFD_FLD(ref dt, "MA_NTE");
            this.AddRowFD_FLD(ref dt, "TYGIA_TTE");
            this.AddRowFD_FLD(ref dt, "TYGIA_HT");
            
            this.AddRowFD_FLD(ref dt, "MA_SO");

            this.AddRowFD_FLD(ref dt, "THUYETMINH");
            this.AddRowFD_FLD(ref dt, "GHI_CHU");

            // Numbers 1 to 9 are zero-padded to C01 to C09, so together with C10 to C30 all thirty
            // names have three characters.
            for (int i = 1; i < 10; i++)
            {
                this.AddRowFD_FLD(ref dt, "C0" + i.ToString());
            }

            for (int i = 10; i < 31; i++)
            {
                this.AddRowFD_FLD(ref dt, "C" + i.ToString());
            }

            return dt;
        }

      
        /// <summary>
        /// FIELD_NUMB is read before the row is added, so numbering is 1-based and follows call
        /// order. UNIQUEID and MA_BIEU stay empty until the row is saved.
        /// </summary>
        private void AddRowFD_FLD(ref DataTable dt, string field_ID)
        {
            DataRow row = dt.NewRow();
            row["FIELD_ID"] = field_ID;
            row["FIELD_NUMB"] = dt.Rows.Count + 1;
            dt.Rows.Add(row);
        }

        /// <summary>
        /// Has side effects: it sets _Parent, and in add mode maBieuMoi and _MA_BIEU. After one
        /// call in add mode the form is in edit mode, so the Hashtable must be built only once per
        /// save.
        /// </summary>
        private Hashtable GetHtbDM_BAOCAO()
        {
            if (cboNhom.SelectedValue != null)
            {
                _Parent = cboNhom.SelectedValue.ToString();
                _Level = 1;
            }

            Hashtable htb = new Hashtable();

            if (_MA_BIEU == null)
            {
                // A blank code gets a random numeric key, and MAU_SO becomes the prefix already in
                // txtMauSo plus that key.
                if (txtMaBieu.Text.Trim().Length == 0)
                {
                    maBieuMoi = this.CreateKEY();
                    htb.Add("MAU_SO", txtMauSo.Text + maBieuMoi);
                }
                else
                {
                    maBieuMoi = txtMaBieu.Text.Trim();
                    htb.Add("MAU_SO", txtMauSo.Text);
                }
                
                // Backslashes are doubled before quotes, so "A\B" is stored in KEY as "A\\B". The
                // escaped text is what m_updateData receives.
                maBieuMoi = maBieuMoi.Replace(@"\", @"\\");
                maBieuMoi = maBieuMoi.Replace("'", "''");

                htb.Add("KEY", maBieuMoi);
                // From here on the form holds the new key, which MaBieu returns and which
                // DM_BAOCAO_Update and FD_FLD_Update would use.
                _MA_BIEU = maBieuMoi;
                
                // Groups store an empty MA_BIEU, which BindControl uses to recognise them when
                // they are edited.
                if (rdoThemNhomBieu.Checked)
                {
                    htb.Add("MA_BIEU", "");
                }
                else
                {
                    htb.Add("MA_BIEU", maBieuMoi);
                }
            }

            // A child sits one level below its group: a group at level 0 gives LEVEL 1. Without a
            // group, the row's own key is looked up instead.
            if (cboNhom.SelectedValue != null)
            {
                htb.Add("GROUPACCT", cboNhom.SelectedValue.ToString());
                htb.Add("LEVEL", this.GetLevelBieuByMaBieu(cboNhom.SelectedValue.ToString()) + 1);
            }
            else
            {
                htb.Add("LEVEL", this.GetLevelBieuByMaBieu(_MA_BIEU));
            }

            if (cboPhanHe.SelectedValue != null)
            {
                htb.Add("PHANHE_KT", cboPhanHe.SelectedValue.ToString());
            }
            
            htb.Add("REPORTTYPE", GetReportType());
            htb.Add("TEN_BIEU", txtTenBieu.Text);
            htb.Add("PARENT", _Parent);
            htb.Add("CHON_NTE", chkLoaiTienTe.Checked);

            // The number box value goes through decimal.ToString and int.Parse. Text that
            // int.Parse rejects, such as a fractional value or one beyond the int range, is saved
            // as 0.
            try { htb.Add("SORTINDEX", int.Parse(txtSoThuTu.Value.ToString())); }
            catch { htb.Add("SORTINDEX", 0); }

            // Both options are written only when visible. For other users an update leaves the
            // stored HIDDEN and ENABLEGRAP unchanged, and an insert omits them.
            if (chkHidden.Visible) htb.Add("HIDDEN", chkHidden.Checked);

            if (chkEnableGrap.Visible) htb.Add("ENABLEGRAP", chkEnableGrap.Checked);

            htb.Add("IS_SOKETOAN", chkSoKeToan.Checked);
            htb.Add("LOCTHEO_DKPS", chkLocBaoCaoPS.Checked);

            return htb;
        }

        /// <summary>
        /// Maps every column name to its value, DBNull included, in the form m_updateData.Insert
        /// takes.
        /// </summary>
        private Hashtable GetHashtable(DataRow row)
        {
            Hashtable htb = new Hashtable();
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                htb.Add(row.Table.Columns[i].ColumnName, row[i]);
            }
            return htb;
        }
        /// <summary>
        /// Both helpers escape their argument with EscapeSql before building the query.
        /// </summary>
        private DataTable GetFD_1(string maBieu)
        {
            string select = "select * from \"FD_1\" where \"MA_BIEU\" = '" + EscapeSql(maBieu) + "'";
            return m_getData.GetDataTableBySql(select);
        }
        private DataTable GetFD_2(object FR_Key)
        {
            string select = "select * from \"FD_2\" where \"FR_KEY\" = '" + EscapeSql(FR_Key) + "'";
            return m_getData.GetDataTableBySql(select);
        }

        /// <summary>
        /// Field rows are added only for reports, not for groups. On failure the exception is
        /// reported, _MA_BIEU becomes "" and no success message is shown; btnDongY_Click still
        /// closes the form.
        /// </summary>
        private void BieuInsert()
        {
            try
            {
                DM_BAOCAO_Insert();
                if (this.rdoThemBieu.Checked)
                {
                    FD_FLD_Insert();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
                _MA_BIEU = "";
                return;
            }

            alert.showDialog("Thành công", alertStyle.Green_ok);
        }

        /// <summary>
        /// Unlike BieuInsert, a failure here leaves _MA_BIEU holding the key.
        /// </summary>
        private void BieuUpdate()
        {
            try
            {
                DM_BAOCAO_Update();

                // A successful edit of a report adds the MA_DONVI field row for report types 1 to 5
                // when it is not there yet.
                if (this.rdoThemBieu.Checked)
                {
                    FD_FLD_Update();
                }

            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
                return;
            }

            alert.showDialog("Thành công", alertStyle.Green_ok);
        }
        /// <summary>
        /// Each candidate field gets its own Npgsql connection and a parameterised count, and a
        /// field already present for the report is skipped. Example: a type 2 report without
        /// MA_DONVI gains one row whose FIELD_NUMB is 1, because the candidate table holds only
        /// that row.
        /// </summary>
        private void FD_FLD_Update()
        {
            DataTable dt = this.InsertThemTruongToCTHUC(this.GetReportType());
            
            foreach (DataRow row in dt.Rows)
            {
                bool daCo;
                using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(m_getData.m_strCon))
                {
                    conn.Open();
                    using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("select count(*) from \"FD_FLD\" where \"MA_BIEU\" = @ma and \"FIELD_ID\" = @field", conn))
                    {
                        cmd.Parameters.AddWithValue("ma", this._MA_BIEU);
                        cmd.Parameters.AddWithValue("field", row["FIELD_ID"].ToString());
                        daCo = Convert.ToInt64(cmd.ExecuteScalar()) > 0;
                    }
                }
                if (daCo) continue;
                row["UNIQUEID"] = this.GetNextID("FD_FLD", "UNIQUEID");
                row["MA_BIEU"] = this._MA_BIEU;
                Hashtable htb = GetHashtable(row);
                try
                {
                    m_updateData.Insert("FD_FLD", htb);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }



        #region Kiem tra du lieu
        /// <summary>
        /// Checks run in order: the name is required, the code may not contain special characters,
        /// and in add mode only the code must also be unused. A blank code passes, because a key is
        /// generated for it.
        /// </summary>
        private bool KiemTraDuLieu()
        {
            //
            // Nhap ten bieu
            //
            if (txtTenBieu.Text.Trim().Length == 0)
            {
                // The label text follows the add mode, so the message names either the report name
                // or the group name.
                alert.showDialog("Bạn hãy nhập " + this.lblTenBieu.Text, alertStyle.Orange_warning);
                txtTenBieu.Focus();
                return false;
            }

            // Letters, digits, spaces, hyphen, underscore, dot and '=' are accepted. Example:
            // "BC-01" passes and "BC/01" is rejected.
            Regex regKyTuDacBiet = new Regex(@"[\[\]\^:;""'<,>?/\\|+)(*&%#@!~`{}\$]");
            //
            // Kiem tra ky tu dac biet
            //
            if (regKyTuDacBiet.IsMatch(this.txtMaBieu.Text))
            {
                alert.showDialog("Mã biểu không được nhập ký tự đặc biệt.", alertStyle.Red_Error);
                txtMaBieu.Focus();
                return false;
            }

            if (_MA_BIEU != null)
            {
                return true;
            }

            // The trimmed code is compared with existing KEY values, which is the column the code
            // is saved into.
            if (txtMaBieu.Text.Trim().Length > 0 && this.IsExits("DM_BAOCAO", "KEY", null, txtMaBieu.Text.Trim(), false))
            {
                alert.showDialog("Mã biểu này có rồi. Bạn hãy nhập mã khác (hoặc xóa trắng).", alertStyle.Orange_warning);
                txtMaBieu.Focus();
                return false;
            }

            return true;
        }
        #endregion Kiem tra du lieu

        #region GET PROPERTIES
        /// <summary>
        /// All five subsystem helpers share one mapping: detail book 2, summary book 3, summary
        /// financial report 4, detail financial report 5, and 1 only when no kind is checked.
        /// </summary>
        private int GetReportType()
        {
            int iReportType = 0;
            switch (this.cboPhanHe.SelectedValue.ToString())
            {
                case "VTHH" :
                    iReportType = this.GetReportType_VTHH();
                    break;

                case "CCDC":
                    iReportType = this.GetReportType_CCDC();
                    break;

                case "LUONG":
                    iReportType = this.GetReportType_LUONG();
                    break;

                case "TSCD":
                    iReportType = this.GetReportType_TSCD();
                    break;

                default://KTCB
                    iReportType = this.GetReportType_KTCB();
                    break;
            }
            return iReportType;
        }

        private int GetReportType_KTCB()
        {
            if (rdoSoKTChiTiet.Checked) return 2;
            if (rdoSoKTTongHop.Checked) return 3;
            if (rdoBaoCaoTaiChinhTH.Checked) return 4;
            if (rdoBaoCaoTaiChinhCT.Checked) return 5;
            return 1;
        }

        private int GetReportType_VTHH()
        {
            if (rdoSoKTChiTiet.Checked) return 2;
            if (rdoSoKTTongHop.Checked) return 3;
            if (rdoBaoCaoTaiChinhTH.Checked) return 4;
            if (rdoBaoCaoTaiChinhCT.Checked) return 5;
            return 1;
        }

        private int GetReportType_CCDC()
        {
            if (rdoSoKTChiTiet.Checked) return 2;
            if (rdoSoKTTongHop.Checked) return 3;
            if (rdoBaoCaoTaiChinhTH.Checked) return 4;
            if (rdoBaoCaoTaiChinhCT.Checked) return 5;
            return 1;
        }

        private int GetReportType_LUONG()
        {
            if (rdoSoKTChiTiet.Checked) return 2;
            if (rdoSoKTTongHop.Checked) return 3;
            if (rdoBaoCaoTaiChinhTH.Checked) return 4;
            if (rdoBaoCaoTaiChinhCT.Checked) return 5;
            return 1;
        }

        private int GetReportType_TSCD()
        {
            if (rdoSoKTChiTiet.Checked) return 2;
            if (rdoSoKTTongHop.Checked) return 3;
            if (rdoBaoCaoTaiChinhTH.Checked) return 4;
            if (rdoBaoCaoTaiChinhCT.Checked) return 5;
            return 1;
        }

        #endregion GET PROPERTIES

        #region GLOBAL 

        /// <summary>
        /// Doubles single quotes, then backslashes. A null value becomes "", because
        /// Convert.ToString returns an empty string for a null object. Example: O'A\B becomes
        /// O''A\\B.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''").Replace(@"\", @"\\");
        }

        /// <summary>
        /// Calls the getprkey stored procedure with the key column as $1 and the table as $2,
        /// through a new CGetData built on frmParent's connection string.
        /// </summary>
        private int GetNextID(string tableName, string keyName)
        {
            Hashtable htblSql = new Hashtable();
            htblSql.Add("$2", tableName);
            htblSql.Add("$1", keyName);

            return new CGetData(IFS2008_Controls.frmParent.m_strCon).GetDataAsIntBySP("getprkey", htblSql);
        }
        /// <summary>
        /// Tu dong tao ID
        /// </summary>
        private String CreateKEY()
        {
            // The first try is in 0 to 9,999,999; retries use Random.Next() over the whole
            // non-negative int range. Each try is checked against DM_BAOCAO.KEY until an unused
            // value turns up.
            Random random = new Random();
            int newID = random.Next(10000000);
            bool isExits = this.IsExits("DM_BAOCAO", "KEY", "", newID.ToString(), false);
            while (isExits)
            {
                newID = random.Next();
                isExits = this.IsExits("DM_BAOCAO", "KEY", "", newID.ToString(), false);
            }
            return newID.ToString();
        }
        /// <summary>
        /// Kiem tra du lieu da ton tai
        /// </summary>
        /// <param name="oldKey">Key cũ</param>
        /// <param name="newKey">Key mới</param>
        /// <param name="isUpdate">True: Nếu là update, False: Update và insert</param>
        private bool IsExits(string tableName, string columnName, object oldKey, object newKey, bool isUpdate)
        {
            // Reports whether any row has the new value. When isUpdate is true, the row holding
            // oldKey is excluded so that a record does not clash with itself. Both keys are
            // escaped the same way as EscapeSql.
            bool isExit = false;
            string selectCommand = "";
            if (oldKey != null)
            {
                oldKey = oldKey.ToString().Replace("'", "''").Replace(@"\", @"\\");
            }

            newKey = newKey.ToString().Replace("'", "''").Replace(@"\", @"\\");

            if (isUpdate)
            {
                selectCommand = "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "' and  \"" + columnName + "\" <>'" + oldKey + "'";
            }
            else
            {
                selectCommand = "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "'";
            }
            DataSet ds = this.m_getData.GetDataSetBySql(selectCommand);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                isExit = true;
            }
            return isExit;
        }

        /// <summary>
        /// An empty key returns 0 without querying. Otherwise the result is the stored LEVEL of
        /// that key.
        /// </summary>
        private int GetLevelBieuByMaBieu(string maBieu)
        {
            if (maBieu.Length == 0) return 0;
            string command = "select \"LEVEL\" from \"DM_BAOCAO\" where \"KEY\" = '" + EscapeSql(maBieu) + "'";

            return m_getData.GetDataAsInt(command);
        }

        /// <summary>
        /// Builds the fields to add to an existing report: one MA_DONVI row for types 1 to 5. Any
        /// other type gives an empty table, so FD_FLD_Update adds nothing.
        /// </summary>
        private DataTable InsertThemTruongToCTHUC(int reportType)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UNIQUEID", typeof(int));
            dt.Columns.Add("MA_BIEU");
            dt.Columns.Add("FIELD_ID");
            dt.Columns.Add("FIELD_NUMB", typeof(int));

            switch (reportType)
            {
                case 1://ctgs
                case 2://so cai
                case 3://so tong hop
                case 4://bctc thhop
                case 5://bctc chi tiet
                    this.AddRowFD_FLD(ref dt, "MA_DONVI");
                    break;
            }

            return dt;
        }
        /// <summary>
        /// Escapes quotes before backslashes and selects every column that BindControl reads.
        /// </summary>
        private DataTable GetBieuByMaBieu(string maBieu)
        {
            maBieu = maBieu.Replace("'", "''");
            maBieu = maBieu.Replace(@"\", @"\\");
            string select = "select \"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"SORTINDEX\", \"TEN_BIEU\", \"MAU_SO\", \"REPORTTYPE\", \"CHON_NTE\", \"HIDDEN\", \"TITLE\", \"IS_SOKETOAN\", \"ENABLEGRAP\", \"PHANHE_KT\", \"LOCTHEO_DKPS\" from \"DM_BAOCAO\" where \"KEY\" = '" + maBieu + "'";
            return m_getData.GetDataTableBySql(select);
        }
        /// <summary>
        /// Returns the permission-group name of the current user, which Load compares with "dev".
        /// </summary>
        private string GetNhomQuyen()
        {
            string select = "SELECT \"POSGROUP_NAME\" FROM \"USER_POSGROUP\" inner join \"POS_GROUP\" on \"USER_POSGROUP\".\"POSGROUP_ID\" = \"POS_GROUP\".\"POSGROUP_ID\" where \"USER_ID\" = '" + EscapeSql(frmParent.m_strUserID) + "'";
            return this.m_getData.GetDataAsString(select);
        }
        #endregion GLOBAL
    }
}
