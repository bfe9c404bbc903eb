/*
 * Edits which months of a year each document code is locked for, using a grid with one row per
 * code and twelve checkbox month columns, and rewrites that year's rows in the KSKT table on save.
 * On load the grid is filled from KSKT for the report year. When that year has no rows, it is
 * filled from DM_CTUKT with every month unchecked. An extra row 0 is inserted above the data and
 * acts as a select-all row. A period combo picks month, quarter or year mode, and the lock and
 * unlock buttons go through setValue to check or clear the matching columns. Save deletes every
 * KSKT row for the year and inserts one row per grid row after row 0.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using System.Collections;
using System.Data;
namespace KETOAN
{
    /// <summary>
    /// Grid column layout used throughout: 0 is the hidden KS column, 1 is MA_CTU, 2 is TEN_CTU,
    /// and 3 to 14 are THANG_01 to THANG_12. Row 0 is the select-all row.
    /// </summary>
    public class frmKSKT : IFS2008_Controls.frmParent
    {
        bool handelcbbDM_BACAO__CHOICE_PRIMARY;
        private System.ComponentModel.IContainer components;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;
        private IFS2008_Controls.IFS2008_Label lblKSKT_NAM;
        private IFS2008_Controls.IFS2008_Label lblKSKT_THANG;
        private IFS2008_Controls.IFS2008_RadioButton rdOptionYear;
        private IFS2008_Controls.IFS2008_ComboBox cbbKSKT_THANG;
        private IFS2008_Controls.IFS2008_ComboBox cbbKSKT_NAM;
        private IFS2008_Controls.IFS2008_RadioButton rdOptionMonth;
        private IFS2008_Controls.IFS2008_DataGridView dgr;
        private IFS2008_Controls.IFS2008_Button btnClose;
        private IFS2008_Controls.IFS2008_Button btnSave;
        private IFS2008_Controls.IFS2008_Panel panelChoose;
        private IFS2008_Controls.IFS2008_ComboBox cbbDM_BACAO__CHOICE_PRIMARY;
        private IFS2008_Controls.IFS2008_Label lblDM__BAOCAO_CHOICE1;
        private IFS2008_Controls.IFS2008_TextBox txtNam;
        private IFS2008_Controls.IFS2008_ComboBox cbbDM_BACAO__CHOICE_THANGQUY;
        private IFS2008_Controls.IFS2008_Button btn_KSKT__KhoaSo;
        private IFS2008_Controls.IFS2008_Button btn_KSKT__MoKhoaSo;
        /// <summary>
        /// This is the year whose rows are loaded and saved. It is copied from the base form's
        /// static value when the form is built, and it changes only in year mode of setValue, when
        /// the text box holds a different year.
        /// </summary>
        string strNamBC = IFS2008_Controls.frmParent.m_strNamBC;
        public frmKSKT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. Null yields
        /// an empty string, so a null year becomes NAM = ''.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmKSKT_Load(object sender, EventArgs e)
        {
            loadDgr();
            // Sorting is turned off so the select-all row stays at grid index 0, which the click
            // handler, setValue and updateData all rely on.
            foreach (DataGridViewColumn col in dgr.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            panelChoose.Visible = false;
            cbbDM_BACAO__CHOICE_THANGQUY.Visible = false;
            txtNam.Visible = false;
            // The text box is moved onto the panel's spot, and the two are shown one at a time in
            // that shared place.
            txtNam.Location = panelChoose.Location;
            txtNam.Text = strNamBC;
            // Setting SelectedIndex to 0 inside this call raises SelectedIndexChanged, which is
            // wired in InitializeComponent. That handler fills the month list and selects month 1
            // before the branch below runs.
            loadcbbDM_BACAO__CHOICE_PRIMARY();
            handelcbbDM_BACAO__CHOICE_PRIMARY = true;
            if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 0 || cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 1)
            {
                panelChoose.Visible = true;
                cbbDM_BACAO__CHOICE_THANGQUY.Visible = true;
                changedTabControl(0);
            }            
            else{
                txtNam.Visible = true;
                changedTabControl(1);
            }
            dgr.CellContentClick+=new DataGridViewCellEventHandler(dgr_CellContentClick);
        }

        private void loadcbbDM_BACAO__CHOICE_PRIMARY()
        {
            // Sorted is true from the designer. Turning it off before adding keeps indexes 0, 1
            // and 2 as month, quarter and year, which the index checks in this form depend on.
            cbbDM_BACAO__CHOICE_PRIMARY.Sorted = false;
            cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Tháng");
            cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Quý");
            cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Năm");
            cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex=0;
        }

        /// <summary>
        /// The text THANG gives 12 month entries, and any other value gives 4 quarter entries. With
        /// sorting off, entry k stays at index k-1; for example "10 - Tháng 10" stays at index 9
        /// instead of sorting ahead of "2 - Tháng 2".
        /// </summary>
        private void loadCbbTHANGQUY(string type)
        {
            cbbDM_BACAO__CHOICE_THANGQUY.Items.Clear();  
            cbbDM_BACAO__CHOICE_THANGQUY.Sorted = false;        
            if (type.Equals("THANG"))
            {
                for (int i = 1; i <= 12; i++)
                {
                    cbbDM_BACAO__CHOICE_THANGQUY.Items.Add(i+" - Tháng "+i);
                }
            }
            else{
                for (int i = 1; i <= 4; i++)
                {
                    cbbDM_BACAO__CHOICE_THANGQUY.Items.Add("Q"+i+" - Quý "+i);
                }
            }        
        }

        /// <summary>
        /// Only clicks on a month column (index 3 and up) of the select-all row act. Its value is
        /// copied down to every data row, so ticking column 7 in row 0 ticks THANG_05 for all
        /// document codes.
        /// </summary>
        void dgr_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex==0 && (e.ColumnIndex>2)){
            	dgr.endEdit();
                for(int i=1;i<dgr.Rows.Count;i++){
                    dgr[e.ColumnIndex,i].Value=dgr[e.ColumnIndex,0].Value;
                }
            }
        }

        public void loadDgr()
        {
            string sql="";
            // The FALSE AS KS column is a hidden placeholder that keeps the month columns starting
            // at index 3.
            sql = " select FALSE AS \"KS\", \"MA_CTU\",\"TEN_CTU\",\"THANG_01\",\"THANG_02\",\"THANG_03\",\"THANG_04\",\"THANG_05\",\"THANG_06\",\"THANG_07\",\"THANG_08\",\"THANG_09\",\"THANG_10\",\"THANG_11\",\"THANG_12\" from \"KSKT\" where \"NAM\" = '"+sqlText(strNamBC)+"' ";
            DataTable dt = m_getData.GetDataTableBySql(sql);
            // When the year has no rows, a fresh list is built from DM_CTUKT. It takes rows whose
            // NN_1N matches the KIEU_NHAP_CTU value, or '0' when that setting is absent, or whose
            // NN_1N is '2', and sets every month to false.
            if (dt.Rows.Count == 0)
            {
                DataTable dt1 = m_getData.GetDataTableBySql("SELECT \"GIA_TRI\"  FROM \"BIEN_HT\" WHERE \"TEN_BIEN\" = 'KIEU_NHAP_CTU'");
                string strKieuCapNhatCTU="0";
                if (dt1.Rows.Count > 0)
                {
                    strKieuCapNhatCTU = dt1.Rows[0][0].ToString();
                }
                sql = " select FALSE AS \"KS\", \"MA_CTU\",\"TEN_CTU\",FALSE AS \"THANG_01\", FALSE AS \"THANG_02\",FALSE AS \"THANG_03\",FALSE AS \"THANG_04\",FALSE AS \"THANG_05\",FALSE AS \"THANG_06\",FALSE AS \"THANG_07\",FALSE AS \"THANG_08\",FALSE AS \"THANG_09\",FALSE AS \"THANG_10\",FALSE AS \"THANG_11\",FALSE AS \"THANG_12\" from \"DM_CTUKT\" where \"NN_1N\" = '" + sqlText(strKieuCapNhatCTU) + "' OR \"NN_1N\" = '2' ";
                dt = m_getData.GetDataTableBySql(sql);
            }
            // Select-all row: its MA_CTU cell holds the label text, and its month cells come from
            // checkValue.
            DataRow dr = dt.NewRow();
            dr["KS"] = true;
            dr[1] = "Chọn tất cả tháng";

            // This pass reads the grid as it stood before the new table is bound.
            for (int i = 3; i < dt.Columns.Count; i++)
            {
                dr[i] = checkValue(i);
            }
            dt.Rows.InsertAt(dr, 0);
            dgr.DataSource = dt;
            dgr.Columns["KS"].Visible = false;

            // After binding, each header cell is recomputed from the new data rows and is checked
            // only when every row in that month is checked.
            for (int i = 3; i < dt.Columns.Count; i++)
            {
                dgr[i,0].Value = checkValue(i);
            }
        }

        /// <summary>
        /// Scans rows from 1, skipping the select-all row. It returns true when there are no data
        /// rows, and a null cell counts as unchecked because Convert.ToBoolean(null) is false.
        /// </summary>
        private bool checkValue(int i){
            for (int j = 1; j < dgr.Rows.Count; j++)
            {
                if(!Convert.ToBoolean(dgr[i,j].Value)){
                    return false;
                }
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // If updateData throws, the exception leaves before the success alert is shown.
            updateData();
            alert.showDialog("Cập nhật thành công", alertStyle.success);
        }

        private bool checkContainerYear()
        {
            ArrayList arr = m_getData.GetColAsArrayList(" select '' from \"KSKT\" where \"NAM\" = '" + sqlText(cbbKSKT_NAM.Text.Trim()) + "' ");
            if (arr.Count > 0)
            {
                return true;
            }
            return false;
        }

        private void insertData()
        {            
            DataTable dt = m_getData.GetDataTableBySql("SELECT \"GIA_TRI\"  FROM \"BIEN_HT\" WHERE \"TEN_BIEN\" = 'KIEU_NHAP_CTU'");
           
            if (dt.Rows.Count > 0)
            {
                string sql = " select \"MA_CTU\",\"TEN_CTU\" from \"DM_CTUKT\" WHERE \"NN_1N\" = '" + sqlText(dt.Rows[0][0].ToString()) + "'";
                DataTable dt1 = m_getData.GetDataTableBySql(sql);
                foreach (DataRow item in dt1.Rows)
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("MA_CTU", item["MA_CTU"].ToString());
                    ht.Add("TEN_CTU", item["TEN_CTU"].ToString());
                    ht.Add("NAM", Convert.ToInt32(strNamBC));
                    m_updateData.Insert("KSKT", ht);
                }
            }
        }

        /// <summary>
        /// Works as delete-then-insert: the year's rows are removed, then one row is written per
        /// grid row from index 1. Document codes not in the grid therefore drop out of KSKT for
        /// that year.
        /// </summary>
        private void updateData()
        {
            m_updateData.Delete("KSKT", " \"NAM\" = '" + sqlText(strNamBC) + "'");                
            Hashtable ht;
            for (int i = 1; i < dgr.Rows.Count; i++)
            {
                ht = new Hashtable();
                ht.Add("NAM", Convert.ToInt32(strNamBC));
                // Columns 1 and 2 feed MA_CTU and TEN_CTU, and columns 3 to 14 feed THANG_01 to
                // THANG_12. The hidden KS column is not saved.
                ht.Add("MA_CTU", dgr[1, i].Value);                
                ht.Add("TEN_CTU", dgr[2, i].Value);
                ht.Add("THANG_01", dgr[3, i].Value);
                ht.Add("THANG_02", dgr[4, i].Value);
                ht.Add("THANG_03", dgr[5, i].Value);
                ht.Add("THANG_04", dgr[6, i].Value);
                ht.Add("THANG_05", dgr[7, i].Value);
                ht.Add("THANG_06", dgr[8, i].Value);
                ht.Add("THANG_07", dgr[9, i].Value);
                ht.Add("THANG_08", dgr[10, i].Value);
                ht.Add("THANG_09", dgr[11, i].Value);
                ht.Add("THANG_10", dgr[12, i].Value);
                ht.Add("THANG_11", dgr[13, i].Value);
                ht.Add("THANG_12", dgr[14, i].Value);
                m_updateData.Insert("KSKT", ht);
            }                    
        }

        private void cbbKSKT_NAM_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadDgr();
        }

        private void tbnNoCheckAll_Click(object sender, EventArgs e)
        {
            setValue(false);
        }

        private void tblCheckAll_Click(object sender, EventArgs e)
        {
            setValue(true);
        }

        /// <summary>
        /// Sets the columns for the chosen period to booValue in every row, including row 0, so the
        /// select-all row stays in step. Nothing reaches the database until Save.
        /// </summary>
        private void setValue(Boolean booValue)
        {
            if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 0)
            {
                // Month k sits at list index k-1, so col becomes k + 2. Month 1 maps to column 3
                // (THANG_01), and month 12 maps to column 14.
                int col = cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex + 1;
                if (col >= 1 && col <= 12)
                {
                    col = col + 2;
                    for (int i = 0; i < dgr.Rows.Count; i++)
                    {
                        dgr[col, i].Value = booValue;
                    }
                }
            }
            else if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 1)
            {
                int col = cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex + 1;
                if (col >= 1 && col <= 4)
                {
                    // Quarter q starts at column 3q and spans three columns. Q1 covers columns 3
                    // to 5 (THANG_01 to THANG_03), and Q4 covers columns 12 to 14.
                    col = col * 3;
                    for (int i = col; i < col + 3; i++)
                    {
                        for (int j = 0; j < dgr.Rows.Count; j++)
                        {
                            dgr[i, j].Value = booValue;
                        }
                    }
                }
            }
            else
            { // NAM
                // Year mode takes the year from the text box. The grid is reloaded only when it
                // differs from the year currently loaded, and then every month column is set.
                string strNamMoi = txtNam.Text.Trim();
                if (strNamMoi != strNamBC) { strNamBC = strNamMoi; loadDgr(); }
                    // Every column from 3 to the end is a month column, so each month of each row
                    // is set.
                    for (int i = 3; i < dgr.Columns.Count; i++)
                    {
                        for (int j = 0; j < dgr.Rows.Count; j++)
                        {
                            dgr[i, j].Value = booValue;
                        }
                    }
            }
        }

        /// <summary>
        /// Switching to month or quarter refills the second list and selects its first entry, while
        /// year mode shows the year text box instead. changedTabControl keeps only the visible
        /// input in the tab order.
        /// </summary>
        private void cbbDM_BACAO__CHOICE_PRIMARY_SelectedIndexChanged(object sender, EventArgs e)
        {          
            if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 0 || cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 1)
            {
                panelChoose.Visible = true;
                txtNam.Visible = false;
                if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 0)
                {
                    loadCbbTHANGQUY("THANG");
                    cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex = 0;
                    changedTabControl(0);
                }
                else
                {
                    loadCbbTHANGQUY("QUY");
                    cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex = 0;
                    changedTabControl(0);
                }
            }
            else
            {
                panelChoose.Visible = false;
                txtNam.Visible = true;
                changedTabControl(1);
            }
        }

        /// <summary>
        /// Clears the tab stop on all three inputs, then sets it on the combo for 0 or on the text
        /// box for 1. Any other value leaves all three off.
        /// </summary>
        private void changedTabControl(int index)
        {
            cbbDM_BACAO__CHOICE_THANGQUY.TabStop = false;
            txtNam.TabStop = false;
            panelChoose.TabStop = false;

            if (index == 0)
            {
                cbbDM_BACAO__CHOICE_THANGQUY.TabStop = true;
            }
            else if (index == 1)
            {
                txtNam.TabStop = true;
            }
        }

        /// <summary>
        /// Unlock clears the chosen period in the grid only.
        /// </summary>
        private void btn_KSKT__MoKhoaSo_Click(object sender, EventArgs e)
        {
            setValue(false);
        }

        /// <summary>
        /// Lock checks the chosen period in the grid only, and Save writes it.
        /// </summary>
        private void btn_KSKT__KhoaSo_Click(object sender, EventArgs e)
        {
            setValue(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both period combo boxes are created with Sorted on, which the load
        /// methods switch off. cbbKSKT_NAM, cbbKSKT_THANG, the two radio buttons and their labels
        /// start hidden, and nothing in this form makes them visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKSKT));
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.btn_KSKT__MoKhoaSo = new IFS2008_Controls.IFS2008_Button();
            this.btn_KSKT__KhoaSo = new IFS2008_Controls.IFS2008_Button();
            this.txtNam = new IFS2008_Controls.IFS2008_TextBox();
            this.panelChoose = new IFS2008_Controls.IFS2008_Panel();
            this.cbbDM_BACAO__CHOICE_THANGQUY = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BACAO__CHOICE_PRIMARY = new IFS2008_Controls.IFS2008_ComboBox();
            this.lblDM__BAOCAO_CHOICE1 = new IFS2008_Controls.IFS2008_Label();
            this.cbbKSKT_THANG = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbKSKT_NAM = new IFS2008_Controls.IFS2008_ComboBox();
            this.rdOptionMonth = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdOptionYear = new IFS2008_Controls.IFS2008_RadioButton();
            this.lblKSKT_THANG = new IFS2008_Controls.IFS2008_Label();
            this.lblKSKT_NAM = new IFS2008_Controls.IFS2008_Label();
            this.dgr = new IFS2008_Controls.IFS2008_DataGridView();
            this.btnClose = new IFS2008_Controls.IFS2008_Button();
            this.btnSave = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.panelChoose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).BeginInit();
            this.SuspendLayout();
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ifS2008_GroupBox1.Controls.Add(this.btn_KSKT__MoKhoaSo);
            this.ifS2008_GroupBox1.Controls.Add(this.btn_KSKT__KhoaSo);
            this.ifS2008_GroupBox1.Controls.Add(this.txtNam);
            this.ifS2008_GroupBox1.Controls.Add(this.panelChoose);
            this.ifS2008_GroupBox1.Controls.Add(this.cbbDM_BACAO__CHOICE_PRIMARY);
            this.ifS2008_GroupBox1.Controls.Add(this.lblDM__BAOCAO_CHOICE1);
            this.ifS2008_GroupBox1.Controls.Add(this.cbbKSKT_THANG);
            this.ifS2008_GroupBox1.Controls.Add(this.cbbKSKT_NAM);
            this.ifS2008_GroupBox1.Controls.Add(this.rdOptionMonth);
            this.ifS2008_GroupBox1.Controls.Add(this.rdOptionYear);
            this.ifS2008_GroupBox1.Controls.Add(this.lblKSKT_THANG);
            this.ifS2008_GroupBox1.Controls.Add(this.lblKSKT_NAM);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(2, 8);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(571, 84);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.TabStop = false;
            // 
            // btn_KSKT__MoKhoaSo
            // 
            this.btn_KSKT__MoKhoaSo.app1 = null;
            this.btn_KSKT__MoKhoaSo.currHeight = 0;
            this.btn_KSKT__MoKhoaSo.currWidth = 0;
            this.btn_KSKT__MoKhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_KSKT__MoKhoaSo.Image = global::KETOAN.Properties.Resources.delete;
            this.btn_KSKT__MoKhoaSo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_KSKT__MoKhoaSo.Location = new System.Drawing.Point(282, 59);
            this.btn_KSKT__MoKhoaSo.Name = "btn_KSKT__MoKhoaSo";
            this.btn_KSKT__MoKhoaSo.NewFont = null;
            this.btn_KSKT__MoKhoaSo.NewSize = 0F;
            this.btn_KSKT__MoKhoaSo.Size = new System.Drawing.Size(90, 23);
            this.btn_KSKT__MoKhoaSo.TabIndex = 5;
            this.btn_KSKT__MoKhoaSo.Text = "&Mở khóa sổ";
            this.btn_KSKT__MoKhoaSo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_KSKT__MoKhoaSo.UseVisualStyleBackColor = true;
            this.btn_KSKT__MoKhoaSo.Click += new System.EventHandler(this.btn_KSKT__MoKhoaSo_Click);
            // 
            // btn_KSKT__KhoaSo
            // 
            this.btn_KSKT__KhoaSo.app1 = null;
            this.btn_KSKT__KhoaSo.currHeight = 0;
            this.btn_KSKT__KhoaSo.currWidth = 0;
            this.btn_KSKT__KhoaSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_KSKT__KhoaSo.Image = global::KETOAN.Properties.Resources.folder;
            this.btn_KSKT__KhoaSo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_KSKT__KhoaSo.Location = new System.Drawing.Point(121, 59);
            this.btn_KSKT__KhoaSo.Name = "btn_KSKT__KhoaSo";
            this.btn_KSKT__KhoaSo.NewFont = null;
            this.btn_KSKT__KhoaSo.NewSize = 0F;
            this.btn_KSKT__KhoaSo.Size = new System.Drawing.Size(75, 23);
            this.btn_KSKT__KhoaSo.TabIndex = 4;
            this.btn_KSKT__KhoaSo.Text = "&Khoá sổ";
            this.btn_KSKT__KhoaSo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_KSKT__KhoaSo.UseVisualStyleBackColor = true;
            this.btn_KSKT__KhoaSo.Click += new System.EventHandler(this.btn_KSKT__KhoaSo_Click);
            // 
            // txtNam
            // 
            this.txtNam.app1 = null;
            this.txtNam.booAlowSendTabByKeyArrow = true;
            this.txtNam.currHeight = 0;
            this.txtNam.currWidth = 0;
            this.txtNam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.FormName = "";
            this.txtNam.isUpper = false;
            this.txtNam.keyName = "F3";
            this.txtNam.keyNameOpenForm = "F9";
            this.txtNam.keyPressActive = true;
            this.txtNam.Location = new System.Drawing.Point(439, 23);
            this.txtNam.Name = "txtNam";
            this.txtNam.NewFont = null;
            this.txtNam.NewSize = 0F;
            this.txtNam.onlyInputNumber = false;
            this.txtNam.Size = new System.Drawing.Size(100, 20);
            this.txtNam.strToolTip = null;
            this.txtNam.TabIndex = 3;
            this.txtNam.Visible = false;
            // 
            // panelChoose
            // 
            this.panelChoose.Controls.Add(this.cbbDM_BACAO__CHOICE_THANGQUY);
            this.panelChoose.Location = new System.Drawing.Point(282, 27);
            this.panelChoose.Name = "panelChoose";
            this.panelChoose.Size = new System.Drawing.Size(149, 24);
            this.panelChoose.TabIndex = 2;
            // 
            // cbbDM_BACAO__CHOICE_THANGQUY
            // 
            this.cbbDM_BACAO__CHOICE_THANGQUY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE_THANGQUY.FormattingEnabled = true;
            this.cbbDM_BACAO__CHOICE_THANGQUY.keyPressActive = true;
            this.cbbDM_BACAO__CHOICE_THANGQUY.Location = new System.Drawing.Point(0, 0);
            this.cbbDM_BACAO__CHOICE_THANGQUY.Name = "cbbDM_BACAO__CHOICE_THANGQUY";
            this.cbbDM_BACAO__CHOICE_THANGQUY.Size = new System.Drawing.Size(121, 21);
            this.cbbDM_BACAO__CHOICE_THANGQUY.Sorted = true;
            this.cbbDM_BACAO__CHOICE_THANGQUY.TabIndex = 1;
            // 
            // cbbDM_BACAO__CHOICE_PRIMARY
            // 
            this.cbbDM_BACAO__CHOICE_PRIMARY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE_PRIMARY.FormattingEnabled = true;
            this.cbbDM_BACAO__CHOICE_PRIMARY.keyPressActive = true;
            this.cbbDM_BACAO__CHOICE_PRIMARY.Location = new System.Drawing.Point(121, 27);
            this.cbbDM_BACAO__CHOICE_PRIMARY.Name = "cbbDM_BACAO__CHOICE_PRIMARY";
            this.cbbDM_BACAO__CHOICE_PRIMARY.Size = new System.Drawing.Size(121, 21);
            this.cbbDM_BACAO__CHOICE_PRIMARY.Sorted = true;
            this.cbbDM_BACAO__CHOICE_PRIMARY.TabIndex = 1;
            this.cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndexChanged += new System.EventHandler(this.cbbDM_BACAO__CHOICE_PRIMARY_SelectedIndexChanged);
            // 
            // lblDM__BAOCAO_CHOICE1
            // 
            this.lblDM__BAOCAO_CHOICE1.app1 = null;
            this.lblDM__BAOCAO_CHOICE1.AutoSize = true;
            this.lblDM__BAOCAO_CHOICE1.currHeight = 0;
            this.lblDM__BAOCAO_CHOICE1.currWidth = 0;
            this.lblDM__BAOCAO_CHOICE1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM__BAOCAO_CHOICE1.Location = new System.Drawing.Point(10, 30);
            this.lblDM__BAOCAO_CHOICE1.Name = "lblDM__BAOCAO_CHOICE1";
            this.lblDM__BAOCAO_CHOICE1.NewFont = null;
            this.lblDM__BAOCAO_CHOICE1.NewSize = 0F;
            this.lblDM__BAOCAO_CHOICE1.Size = new System.Drawing.Size(92, 13);
            this.lblDM__BAOCAO_CHOICE1.TabIndex = 4;
            this.lblDM__BAOCAO_CHOICE1.Text = "Thời gian khóa sổ";
            // 
            // cbbKSKT_THANG
            // 
            this.cbbKSKT_THANG.FormattingEnabled = true;
            this.cbbKSKT_THANG.keyPressActive = true;
            this.cbbKSKT_THANG.Location = new System.Drawing.Point(443, 55);
            this.cbbKSKT_THANG.Name = "cbbKSKT_THANG";
            this.cbbKSKT_THANG.Size = new System.Drawing.Size(96, 21);
            this.cbbKSKT_THANG.Sorted = true;
            this.cbbKSKT_THANG.TabIndex = 3;
            this.cbbKSKT_THANG.Visible = false;
            // 
            // cbbKSKT_NAM
            // 
            this.cbbKSKT_NAM.FormattingEnabled = true;
            this.cbbKSKT_NAM.keyPressActive = true;
            this.cbbKSKT_NAM.Location = new System.Drawing.Point(121, 3);
            this.cbbKSKT_NAM.Name = "cbbKSKT_NAM";
            this.cbbKSKT_NAM.Size = new System.Drawing.Size(96, 21);
            this.cbbKSKT_NAM.Sorted = true;
            this.cbbKSKT_NAM.TabIndex = 3;
            this.cbbKSKT_NAM.Visible = false;
            this.cbbKSKT_NAM.SelectedIndexChanged += new System.EventHandler(this.cbbKSKT_NAM_SelectedIndexChanged);
            // 
            // rdOptionMonth
            // 
            this.rdOptionMonth.AutoSize = true;
            this.rdOptionMonth.keyPressActive = true;
            this.rdOptionMonth.Location = new System.Drawing.Point(282, 7);
            this.rdOptionMonth.Name = "rdOptionMonth";
            this.rdOptionMonth.Size = new System.Drawing.Size(14, 13);
            this.rdOptionMonth.TabIndex = 2;
            this.rdOptionMonth.TabStop = true;
            this.rdOptionMonth.UseVisualStyleBackColor = true;
            this.rdOptionMonth.Visible = false;
            // 
            // rdOptionYear
            // 
            this.rdOptionYear.AutoSize = true;
            this.rdOptionYear.keyPressActive = true;
            this.rdOptionYear.Location = new System.Drawing.Point(85, 4);
            this.rdOptionYear.Name = "rdOptionYear";
            this.rdOptionYear.Size = new System.Drawing.Size(14, 13);
            this.rdOptionYear.TabIndex = 2;
            this.rdOptionYear.TabStop = true;
            this.rdOptionYear.UseVisualStyleBackColor = true;
            this.rdOptionYear.Visible = false;
            // 
            // lblKSKT_THANG
            // 
            this.lblKSKT_THANG.app1 = null;
            this.lblKSKT_THANG.AutoSize = true;
            this.lblKSKT_THANG.currHeight = 0;
            this.lblKSKT_THANG.currWidth = 0;
            this.lblKSKT_THANG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKSKT_THANG.Location = new System.Drawing.Point(216, 7);
            this.lblKSKT_THANG.Name = "lblKSKT_THANG";
            this.lblKSKT_THANG.NewFont = null;
            this.lblKSKT_THANG.NewSize = 0F;
            this.lblKSKT_THANG.Size = new System.Drawing.Size(38, 13);
            this.lblKSKT_THANG.TabIndex = 1;
            this.lblKSKT_THANG.Text = "Tháng";
            this.lblKSKT_THANG.Visible = false;
            // 
            // lblKSKT_NAM
            // 
            this.lblKSKT_NAM.app1 = null;
            this.lblKSKT_NAM.AutoSize = true;
            this.lblKSKT_NAM.currHeight = 0;
            this.lblKSKT_NAM.currWidth = 0;
            this.lblKSKT_NAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKSKT_NAM.Location = new System.Drawing.Point(19, 6);
            this.lblKSKT_NAM.Name = "lblKSKT_NAM";
            this.lblKSKT_NAM.NewFont = null;
            this.lblKSKT_NAM.NewSize = 0F;
            this.lblKSKT_NAM.Size = new System.Drawing.Size(29, 13);
            this.lblKSKT_NAM.TabIndex = 0;
            this.lblKSKT_NAM.Text = "Năm";
            this.lblKSKT_NAM.Visible = false;
            // 
            // dgr
            // 
            this.dgr.AcceptLostfocus = true;
            this.dgr.AllowUserToAddRows = false;
            this.dgr.AllowUserToDeleteRows = false;
            this.dgr.AllowUserToResizeRows = false;
            this.dgr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgr.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgr.booAllowAddRowByHotKey = true;
            this.dgr.booAllowAddRows = false;
            this.dgr.booAllowAutoAddRows = true;
            this.dgr.booAllowDeleteValueOnCell = true;
            this.dgr.booAllowSelectNextCellWhenReadonly = true;
            this.dgr.booEnableSaveWidthColumn = true;
            this.dgr.booHandeUpdate = false;
            this.dgr.booKeepFootRow = false;
            this.dgr.ClearNumberFormatCols = false;
            this.dgr.ColReadonlyName = "READONLY";
            this.dgr.ColSplitsName = "SPLITS";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgr.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(216, 228, 248);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgr.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgr.GridColor = System.Drawing.Color.FromArgb(61, 149, 255);
            this.dgr.isBeginEdit = false;
            this.dgr.IsChildDGV = false;
            this.dgr.Location = new System.Drawing.Point(2, 98);
            this.dgr.Name = "dgr";
            this.dgr.NumberColumnsName = new System.Collections.ArrayList();
            this.dgr.RowHeadersVisible = false;
            this.dgr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgr.SetViSiBleColumnOnResource = false;
            this.dgr.Size = new System.Drawing.Size(571, 326);
            this.dgr.TabIndex = 11;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.app1 = null;
            this.btnClose.currHeight = 0;
            this.btnClose.currWidth = 0;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::KETOAN.Properties.Resources.Exit;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(498, 427);
            this.btnClose.Name = "btnClose";
            this.btnClose.NewFont = null;
            this.btnClose.NewSize = 0F;
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Thoát";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.app1 = null;
            this.btnSave.currHeight = 0;
            this.btnSave.currWidth = 0;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::KETOAN.Properties.Resources.save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(415, 427);
            this.btnSave.Name = "btnSave";
            this.btnSave.NewFont = null;
            this.btnSave.NewSize = 0F;
            this.btnSave.Size = new System.Drawing.Size(75, 24);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "&Lưu";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmKSKT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(579, 452);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgr);
            this.Controls.Add(this.ifS2008_GroupBox1);
            this.Name = "frmKSKT";
            this.Text = "Khóa sổ kế toán";
            this.Load += new System.EventHandler(this.frmKSKT_Load);
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.panelChoose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
