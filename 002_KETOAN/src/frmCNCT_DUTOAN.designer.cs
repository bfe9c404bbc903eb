using System.Data;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using WELTADOR.Data;
using System.Data.SqlTypes;
using System.Data.Sql;
using System.Data.SqlClient;
using IFS2008_Util;
using IFS2008_Controls;
using DANHMUC;

namespace KETOAN
{
    partial class frmCNCT_DUTOAN
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code
        private IFS2008_cbbListview_Label cbbDM_CTUKT;
        private IFS2008_ContextMenuStrip ctmDgrDetail;
        private ToolStripMenuItem smiThemDong;
        private ToolStripMenuItem smiXoaDong;
        private IFS2008_ToolStrip_Standard tbMain;
        private IFS2008_DataGridView dgrLeft;
        private IFS2008_Panel panDgrLeft;
        private IFS2008_btnGoTo btnGoTo;
        private IFS2008_SplitContainer ifS2008_SplitContainer1;
        private IFS2008_Panel ifS2008_Panel1;
        private IFS2008_Label lblNote;
        private IFS2008_Label lblTongCong;
        private IFS2008_Label lblKetQuaTongCong;
        private IFS2008_DataGridView dgrDetail;
        private IFS2008_GroupBox grbDetail;
        private IFS2008_GroupBox gbCapNhat;
        private IFS2008_RadioButton rbMuc;
        private IFS2008_RadioButton rbNhom;
        private IFS2008_TextBox txtCTU_DT01__SO_CTU;
        private IFS2008_DateTextBox dtbCTU_DT01__NGAY_CTU;
        private IFS2008_Label lblCTU_DT01__MA_LOAIDT;
        private IFS2008_Label lblCTU_DT01__NGAY_CTU;
        private IFS2008_Label lblCTU_DT01__SO_CTU;
        private IFS2008_cbbListview_Label cbbCTU_DT01__MA_LOAIDT;
        private IFS2008_cbbListview_Label cbbCTU_DT01__MA_LOAIKHOAN;
        private IFS2008_Label lblCTU_DT01__MA_LOAIKHOAN;
        private IFS2008_cbbListview_Label cbbCTU_DT01__MA_CHUONG;
        private IFS2008_Label lblCTU_DT01__MA_CHUONG;
        private IFS2008_Panel panBtn;
        private IFS2008_ButtonText btnAdd;
        private IFS2008_ButtonText btnDel;
        private IFS2008_RadioButton rbChuongLoaiKhoan;
        private IFS2008_Label lblSoDong;
        private IFS2008_Label lblCTU_DT01__DIEN_GIAI;
        private IFS2008_TextBox txtCTU_DT01__DIEN_GIAI;
        private IFS2008_GroupBox gbHienThiTheo;
        private IFS2008_RadioButton rbThang;
        private IFS2008_RadioButton rbQuy;
        private IFS2008_cbbListview_Label cbbCTU_DT01__MA_PBAN;
        private IFS2008_Label lblCTU_DT01__MA_PBAN;
        private IFS2008_TextBox txtCTU_DT01__SO_CTGS;
        private IFS2008_DateTextBox dtbCTU_DT01__NGAY_CTGS;
        private IFS2008_Label ifS2008_Label1;
        private IFS2008_Panel pnlCTGS;
        private Action action
        {
            get { return _action; }
            set
            {
                if (value == Action.None)
                {
                    dgrLeft.Enabled = true;
                    btnGoTo.Enabled = true;
                }
                else
                {
                    // Chỉ để thay đổi trong 3 trường hợp edit, add và copy
                    dgrLeft.Enabled = false;
                    btnGoTo.Enabled = false;
                }
                _action = value;
            }
        }
        private Action _action = Action.None;
        private bool isSuDungDuyetChungTu = true;

        

        public static frmCNCT_DUTOAN frmCNCT_DUTOAN_loc;

        private int intDgrLeftPreviewRowIndex = -1;
        private int intDgrLeftCurrentRowIndex = -1;

        //KEY dùng trong quá trình thêm mới, chỉnh sửa, xóa
        private string strKey = "";

        private string strDEFA_MADUAN = "";
        private string strDEFA_NGUONVON = "";
        private string strDEFA_MACHUONG = "";
        private string strDEFA_MALOAIKHOAN = "";
        private string strDEFA_MACTMT = "";

        private char chSepaNumber = ','; //Lấy dấu phân cách hàng nghìn
        private string strDecimal = "."; //Lấy dấu thập phân
        private bool _isCTMT;
        private bool _isDuAn;

        private bool booHandleDgrLeft = true;
        private DataSet dsGoc;
        private bool booControlIsAdded;
        private bool booIsShowMonth;
        private ArrayList arrlstCbbs;


        private IFS2008_cbbListview cbbDM_CHUONG;
        private IFS2008_cbbListview cbbDM_PBAN;
        private IFS2008_cbbListview cbbDM_LOAIKHOAN;
        private IFS2008_cbbListview cbbDM_KMCP;
        private IFS2008_cbbListview cbbDM_NTN;
        private IFS2008_cbbListview cbbDM_NVON;
        private IFS2008_cbbListview cbbDM_TK;
        private IFS2008_cbbListview cbbDM_DUAN;
        private IFS2008_cbbListview cbbDM_NVU;
        private IFS2008_cbbListview cbbDM_CTMT;
        private IFS2008_cbbListview cbbDM_DTPN;
        private IFS2008_cbbListview cbbDM_DTTH;
        private IFS2008_cbbListview cbbDM_LQ2;
        private IFS2008_cbbListview cbbDM_HMCT;

        //khởi tạo biến dùng cho combobox của dgr
        private IFS2008_cbbListview_Label cbbTopTemp;
        private IFS2008_cbbListview cbbInGrid;

        // Khai biến để lưu dataTable dùng set datasource cho lưới trái
        private System.Data.DataTable dtDgrLeft;

        //Khai báo biến kiểm tra xem sự thay đổi dữ liệu có phải do người dùng thao tác hay do code sửa đổi
        int intRunTime = 0;

        //Khai biến kiểm tra dòng cuối cùng(footRow) đã được thêm chưa
        bool booFootRowAdded;

        //Khởi tạo giao dịch transaction
        private Npgsql.NpgsqlTransaction transaction;

        //Khai báo database cần kết nối
        WELTADOR.Data.GetDataIFS getDataIFS;

        // Object lưu giá trị tại cell được enter
        object objTemp;

        //được sử dụng để xử lý khi trường xử lý tất cả các sự kiện nếu tất cả control để được cài đặt là 1. Trong sự kiện TextCHangE của textbox nội dung,
        //trường hợp kiểm tra xem nếu m_booKiemTraNDThuongXuyen là 1 thì bắt đầu kiểm tra nội dung hiện có hay không
        bool booHandeAutoChangeState;

        IFS2008_TextBox m_txtMAcurrent;

        /// <summary>
        /// Table lưu lại 
        /// </summary>
        System.Data.DataTable dtTableCTGS;

        #endregion

    }
}
