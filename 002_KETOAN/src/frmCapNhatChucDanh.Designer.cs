using System;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using System.Collections;

namespace KETOAN
{
    partial class frmCapNhatChucDanh : IFS2008_Controls.frmParent 
    {
        private Hashtable _hstChucDanh;
        public Hashtable hstChucDanh
        {
            get { return _hstChucDanh; }
            set { _hstChucDanh = value; }
        }

        public void LoadDataToControl()
        {
            txtDM_DONVI__CHUCDANH_GD.Text = _hstChucDanh["CHUCDANH_GD"].ToString();
            txtDM_DONVI__CHUCDANH_KTT.Text = _hstChucDanh["CHUCDANH_KTT"].ToString();
            txtDM_DONVI__CHUCDANH_NLB.Text = _hstChucDanh["CHUCDANH_NLB"].ToString();
            txtDM_DONVI__KETOAN_TRUONG.Text = _hstChucDanh["KETOAN_TRUONG"].ToString();
            txtDM_DONVI__TEN_GIAMDOC_TTDV.Text = _hstChucDanh["TEN_GIAMDOC_TTDV"].ToString();
            txtDM_DONVI__TEN_NLB.Text = _hstChucDanh["NGUOILAPPHIEU"].ToString();
            txtDM_DONVI__TEN_THUKHO.Text = _hstChucDanh["TEN_THUKHO"].ToString();
            txtDM_DONVI__THU_QUY.Text = _hstChucDanh["THU_QUY"].ToString();
            //KHO BẠC
            txtKBNN__CHUCDANH_NKS.Text = "Kiểm soát";
            txtKBNN__CHUCDANH_NPT.Text = "Phụ trách";
        }

        public frmCapNhatChucDanh()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _hstChucDanh["TEN_GIAMDOC_TTDV"] = txtDM_DONVI__TEN_GIAMDOC_TTDV.Text.Trim();
            _hstChucDanh["KETOAN_TRUONG"] = txtDM_DONVI__KETOAN_TRUONG.Text.Trim();
            _hstChucDanh["THU_QUY"] = txtDM_DONVI__THU_QUY.Text.Trim();
            _hstChucDanh["NGUOILAPPHIEU"] = txtDM_DONVI__TEN_NLB.Text.Trim();
            _hstChucDanh["CHUCDANH_GD"] = txtDM_DONVI__CHUCDANH_GD.Text.Trim();
            _hstChucDanh["CHUCDANH_KTT"] = txtDM_DONVI__CHUCDANH_KTT.Text.Trim();
            _hstChucDanh["CHUCDANH_NLB"] = txtDM_DONVI__CHUCDANH_NLB.Text.Trim();
            _hstChucDanh["TEN_THUKHO"] = txtDM_DONVI__TEN_THUKHO.Text.Trim();
            _hstChucDanh["KBNN__CHUCDANH_NKS"] = txtKBNN__CHUCDANH_NKS.Text.Trim();
            _hstChucDanh["KBNN__CHUCDANH_NPT"] = txtKBNN__CHUCDANH_NPT.Text.Trim();
            this.Close();
        }

        private void frmCapNhatChucDanh_Load(object sender, EventArgs e)
        {
            LoadDataToControl();
        }

        private void bbtnCancel_Click(object sender, EventArgs e)
        {
            LoadDataToControl();
        }

        
    }
}
