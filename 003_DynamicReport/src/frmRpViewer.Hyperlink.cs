using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Collections;

using Microsoft.Reporting.WinForms;

using IFS2008_DataAccess;
using KETOAN;
using DevExpress.XtraCharts;

using IFS2008_Controls;
namespace DynamicReport
{
    public partial class frmRpViewer : frmDReport_Parent
    {
#if REPEAT_PIECE // repeats fields of frmRpViewer.cs and frmRpViewer.Viewer.cs; those copies are built
        /// <summary>
        /// Both flags are public so the caller can set them before Show; the B01_H drill-down sets
        /// velaiBC to true and blXemBieuDo to false on the detail viewer it opens.
        /// </summary>
        public bool blXemBieuDo = false, velaiBC = false;
        private bool taoNHOM_Sochitiet = false;
        public Form fMain = null;
        private bool isLoadForm = false;
        public Microsoft.Reporting.WinForms.ReportViewer rpViewer;

        public string Mabieu = "", Ma_MauBC = "", KyBC = "";
        private int Loaibieu;
        public DataTable dtableCols = null;
        public DataTable m_dtGroup=null;
        ArrayList arrAllCols, arrSelectedCols;
        ArrayList arrCotDuocCongTru;
        public DataTable dtBaocao = null;
        CSupportForDR supportDR;
        public DataTable dtTKTudong = null;
        Hashtable htDulieuCot = null;
        /// <summary>
        /// Everything static from here down is shared by every open frmRpViewer. A change or a
        /// clearMemberVar call in one viewer is seen by all the others.
        /// </summary>
        public static string MA_BIEU = null;
        public static DataSet dsData_TKTB_TKNB = new DataSet();
        public static bool tachrieng_TKTB_TKNB = false;

        #region Các biến phục vụ cho Bieu 4
        private static System.Data.DataTable dtDataSource = new System.Data.DataTable();
        private static System.Data.DataSet dsSource = new System.Data.DataSet();
        public static ArrayList arrMaDMChuan1 = new ArrayList();
        public static ArrayList arrMaDMChuan2 = new ArrayList();
        public static TreeView tvGroup_NHOM_Sochitiet = new TreeView();
        public static bool inChiTiet = false;

        public static Hashtable htLoaikhoan = new Hashtable();
        public static TreeView tvB02_1H = new TreeView();
        public static DataSet dsTotalView = new DataSet();
        public static DataTable dtDKSodu_LK = new DataTable();

        public static Hashtable htFieldID_VTHH = new Hashtable();//key:Pr_key, value:field id trong bảng FD_HH-FD_FLD
        public static DataTable dtFieldID_VTHH = new DataTable();
        public static Hashtable htFieldID_CCDC = new Hashtable();//key:Pr_key, value:field id trong bảng FD_HH-FD_FLD
        public static DataTable dtFieldID_CCDC = new DataTable();
        public static Hashtable htFieldID_LUONG = new Hashtable();
        public static DataTable dtFieldID_LUONG = new DataTable();
        public static ArrayList arrCotCisNumber = new ArrayList();
        public static ArrayList arrCotKoSum = new ArrayList();
        public static Hashtable htFieldID_TSCD = new Hashtable();
        public static DataTable dtFieldID_TSCD = new DataTable();
        #endregion

        static Hashtable htCotSodu_LuyKe = new Hashtable();//kèm theo row mã số

        static ReportParameter[] arrParams = null;

        static DataTable dtableColsBieu4_chiacot = new DataTable();//Dùng để lưu bảng FD_FLD dùng cho hàm createDataTable
        #region Nhóm đặc biệt - không tổng hợp được
        public static Hashtable htNhom_bieu4 = new Hashtable();
        #endregion
        #region mã nhóm đặc biệt
        public static Hashtable htMaNhom_dacbiet = new Hashtable();
        #endregion

        #region Su dung cho tao TEMP
        public static System.Collections.Generic.Dictionary<string, string> _dictView_tempTbl = new System.Collections.Generic.Dictionary<string, string>();
        #endregion
#endif

        /// <param name="strViewName"></param>
        /// <param name="strEnd"></param>
        /// <param name="isTempTable"></param>
        public static void createTableTemp(string strViewName, string strEnd, bool isTempTable)
        {
            // Any failure is swallowed, including a view name that has no entry in
            // _dictView_tempTbl. Callers get no signal, and the target table may be missing
            // afterwards.
            try
            {
                string strName = "";
                if (isTempTable)
                {
                    strName = "temp ";
                }
                string strSql = "drop table if exists " + _dictView_tempTbl[strViewName] + "; select * into " + strName + _dictView_tempTbl[strViewName] + " from " + strViewName + strEnd;
                new CGetData(frmParent.m_strCon).GetDataTableBySql(strSql);
            }
            catch (Exception)
            { }
        }
        #region Form Events
        private void tsCbbPhanIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while the form is still loading are ignored, so setting the combo
            // during setup does not run changePart_S61H.
            if (!isLoadForm)
            {
                changePart_S61H(false);
                rpViewer.Focus();
            }
        }
        /// <summary>
        /// A link is read as "prefix:payload", where the payload is laid out as
        /// TTTT...#code$number*date@key, with an optional "_HH..." tail after the key. The first
        /// four characters pick the voucher kind, for example "VTHH#VT2$PN01*01/02/2020@123_HH"
        /// gives kind VTHH, code VT2, number PN01, date 01/02/2020 and key 123.
        /// </summary>
        private void rpViewer_Hyperlink(object sender, HyperlinkEventArgs e)
        {
            try
            {
                // Without a main window there is nowhere to open a voucher, so the click is
                // ignored.
                if (fMain == null)
                {
                    return;
                }
                // If there is no ':' the IndexOf result is -1, and the whole hyperlink string is
                // taken as the payload.
                string indexstr = e.Hyperlink.Substring(e.Hyperlink.IndexOf(":") + 1);
                #region xem chứng từ NX
                if (Loaibieu == 2 && indexstr.Trim() != "")
                {
                    string doituong = indexstr.Substring(0, 4);
                    // These Substring calls expect '#', '$', '*' and '@' to appear in that order.
                    // A payload that is missing one of them, or has them out of order, throws, and
                    // the outer catch shows the message.
                    string doituong2 = indexstr.Substring(indexstr.IndexOf("#") + 1, indexstr.IndexOf("$") - indexstr.IndexOf("#") - 1);
                    string Sochungtu = indexstr.Substring(indexstr.IndexOf("$") + 1, indexstr.IndexOf("*") - indexstr.IndexOf("$") - 1);
                    string Ngayctu = indexstr.Substring(indexstr.IndexOf("*") + 1, indexstr.IndexOf("@") - indexstr.IndexOf("*") - 1); ;
                    if (doituong == "KTCB")
                    {
                        string index = indexstr.Substring(indexstr.IndexOf("@") + 1);
                        bool check = false;
                        // Only one frmCNCT_KT_NN is kept open. If one exists it is reused and
                        // reloaded through its static frmCNCT_KT_loc reference rather than through
                        // the child found here.
                        foreach (Form child in fMain.MdiChildren)
                        {
                            if (child.Name.Equals("frmCNCT_KT_NN"))
                            {
                                check = true;
                                child.Activate();
                                break;
                            }
                        }
                        if (!check)
                        {
                            frmCNCT_KT_NN frm = new frmCNCT_KT_NN();
                            frm.MdiParent = fMain;
                            frm.Show();
                            frm.loadDataToDgrLeft(index);
                        }
                        else
                        {
                            if (frmCNCT_KT_NN.frmCNCT_KT_loc != null)
                            {
                                frmCNCT_KT_NN.frmCNCT_KT_loc.loadDataToDgrLeft(index);
                            }
                        }
                        // Every owned report viewer, this one included, is minimized so the
                        // voucher form can be seen.
                        foreach (Form child in fMain.OwnedForms)
                        {
                            if (child.Name == "frmRpViewer")
                            {
                                child.WindowState = FormWindowState.Minimized;
                            }
                        }
                    }
#if VTHH_CCDC_FORMS // the inventory and tools voucher forms (frmNhapMua, frmXuatBan, ...) are not in this repository
                    else if (doituong == "VTHH")
                    {
                        string index = "";
                        // The "_HH" tail is not part of the key. For example "@123_HH5" gives key
                        // "123".
                        if (indexstr.Contains("_HH"))
                        {
                            index = indexstr.Substring(indexstr.IndexOf("@") + 1, indexstr.IndexOf("_HH") - indexstr.IndexOf("@") - 1);
                        }
                        else
                        {
                            index = indexstr.Substring(indexstr.IndexOf("@") + 1);
                        }
                        string nameFormHienThi = "";
                        // A code with no case leaves nameFormHienThi empty. No form then matches,
                        // and no form is opened.
                        switch (doituong2)
                        {
                            case "VT1":
                                nameFormHienThi = "frmNhapKhac2";
                                break;
                            case "VT2":
                                nameFormHienThi = "frmNhapMua";
                                break;
                            case "VT3":
                                nameFormHienThi = "frmXuatBan";
                                break;
                            case "VT4":
                                nameFormHienThi = "frmXuatChuyenKho";
                                break;
                            case "VT5":
                                nameFormHienThi = "frmXuatKhac";
                                break;
                            case "VT6":
                                nameFormHienThi = "frmXuatSuDung";
                                break;
                        }
                        DataTable dtableTimKiem = new DataTable("tblParent");
                        dtableTimKiem.Columns.Add("Chon", typeof(bool));
                        dtableTimKiem.Columns.Add("MA_CTU", typeof(string));
                        dtableTimKiem.Columns.Add("SO_CTU", typeof(string));
                        dtableTimKiem.Columns.Add("NGAY_CTU", typeof(DateTime));
                        dtableTimKiem.Columns.Add("PR_KEY", typeof(string));
                        dtableTimKiem.Columns.Add("TONG_TIEN", typeof(string));
                        dtableTimKiem.Columns.Add("TRANGTHAIDUYET", typeof(bool));
                        dtableTimKiem.Columns.Add("USER_NAME", typeof(string));

                        // The total stays "0" if the key is not an integer or the sum query fails,
                        // so the voucher still opens without an amount.
                        string tienHang = "0";
                        try
                        {
                            tienHang = CSupportForDR.getNumberString_AfterGrouping(supportDR.m_getData.GetDataAsDouble("select sum(\"TIEN_HANG\") from \"HDON_NX\" where \"FR_KEY\" = " + Convert.ToInt64(index)), false);
                        }
                        catch (Exception)
                        { }
                        // This single row stands for the clicked voucher. It is marked chosen and
                        // approved, and the receiving form is handed it as its search result. The
                        // date is parsed with the current thread culture.
                        dtableTimKiem.Rows.Add(new object[] { true, doituong2, Sochungtu, Convert.ToDateTime(Ngayctu), index, tienHang, true, "" });

                        Form frmCheckOpen = null;
                        // If more than one child has the same name, the last one in MdiChildren
                        // wins, and each match is activated along the way.
                        foreach (Form child in (this.MdiParent ?? fMain).MdiChildren)
                        {
                            if (child.Name.Equals(nameFormHienThi))
                            {
                                frmCheckOpen = child;
                                child.Activate();
                            }
                        }
                        if (frmCheckOpen == null)
                        {
                            switch (nameFormHienThi)
                            {
                                case "frmNhapMua":
                                    frmNhapMua frmNhapMua_Update = new frmNhapMua();
                                    frmNhapMua_Update.MdiParent = (Form)this.MdiParent;
                                    frmNhapMua_Update.Show();
                                    frmNhapMua_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmNhapKhac2":
                                    frmNhapKhac2 frmNhapKhac2_Update = new frmNhapKhac2();
                                    frmNhapKhac2_Update.MdiParent = (Form)this.MdiParent;
                                    frmNhapKhac2_Update.Show();
                                    frmNhapKhac2_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatBan":
                                    frmXuatBan frmXuatBan_Update = new frmXuatBan();
                                    frmXuatBan_Update.MdiParent = (Form)this.MdiParent;
                                    frmXuatBan_Update.Show();
                                    frmXuatBan_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatChuyenKho":
                                    frmXuatChuyenKho frmXuatChuyenKho_Update = new frmXuatChuyenKho();
                                    frmXuatChuyenKho_Update.MdiParent = (Form)this.MdiParent;
                                    frmXuatChuyenKho_Update.Show();
                                    frmXuatChuyenKho_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatKhac":
                                    frmXuatKhac frmXuatKhac_Update = new frmXuatKhac();
                                    frmXuatKhac_Update.MdiParent = (Form)this.MdiParent;
                                    frmXuatKhac_Update.Show();
                                    frmXuatKhac_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatSuDung":
                                    frmXuatSuDung frmXuatSuDung_Update = new frmXuatSuDung();
                                    frmXuatSuDung_Update.MdiParent = (Form)this.MdiParent;
                                    frmXuatSuDung_Update.Show();
                                    frmXuatSuDung_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (nameFormHienThi)
                            {
                                case "frmNhapMua":
                                    ((frmNhapMua)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmNhapKhac2":
                                    ((frmNhapKhac2)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatBan":
                                    ((frmXuatBan)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatChuyenKho":
                                    ((frmXuatChuyenKho)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatKhac":
                                    ((frmXuatKhac)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatSuDung":
                                    ((frmXuatSuDung)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                            }
                        }
                        foreach (Form child in fMain.OwnedForms)
                        {
                            if (child.Name == "frmRpViewer")
                            {
                                child.WindowState = FormWindowState.Minimized;
                            }
                        }
                    }
                    else if (doituong == "CCDC")
                    {
                        string index = "";
                        if (indexstr.Contains("_HH"))
                        {
                            index = indexstr.Substring(indexstr.IndexOf("@") + 1, indexstr.IndexOf("_HH") - indexstr.IndexOf("@") - 1);
                        }
                        else
                        {
                            index = indexstr.Substring(indexstr.IndexOf("@") + 1);
                        }
                        string nameFormHienThi = "";
                        switch (doituong2)
                        {
                            case "VT1":
                                nameFormHienThi = "frmNhapKhac2";
                                break;
                            case "VT2":
                                nameFormHienThi = "frmNhapMua";
                                break;
                            case "VT21":
                                nameFormHienThi = "frmNhapMuaCCDC";
                                break;
                            case "VT3":
                                nameFormHienThi = "frmXuatBan";
                                break;
                            case "VT4":
                                nameFormHienThi = "frmXuatChuyenKho";
                                break;
                            case "VT5":
                                nameFormHienThi = "frmXuatKhac";
                                break;
                            case "VT6":
                                nameFormHienThi = "frmXuatSuDung";
                                break;
                        }
                        DataTable dtableTimKiem = new DataTable("tblParent");
                        dtableTimKiem.Columns.Add("Chon", typeof(bool));
                        dtableTimKiem.Columns.Add("MA_CTU", typeof(string));
                        dtableTimKiem.Columns.Add("SO_CTU", typeof(string));
                        dtableTimKiem.Columns.Add("NGAY_CTU", typeof(DateTime));
                        dtableTimKiem.Columns.Add("PR_KEY", typeof(string));
                        dtableTimKiem.Columns.Add("TONG_TIEN", typeof(string));
                        dtableTimKiem.Columns.Add("TRANGTHAIDUYET", typeof(bool));
                        dtableTimKiem.Columns.Add("USER_NAME", typeof(string));

                        string tienHang = "0";
                        try
                        {
                            tienHang = CSupportForDR.getNumberString_AfterGrouping(supportDR.m_getData.GetDataAsDouble("select sum(\"TIEN_HANG\") from \"HDON_NXCCDC\" where \"FR_KEY\" = " + Convert.ToInt64(index)), false);
                        }
                        catch (Exception)
                        { }
                        dtableTimKiem.Rows.Add(new object[] { true, doituong2, Sochungtu, Convert.ToDateTime(Ngayctu), index, tienHang, true, "" });

                        Form frmCheckOpen = null;
                        foreach (Form child in (this.MdiParent ?? fMain).MdiChildren)
                        {
                            if (child.Name.Equals(nameFormHienThi))
                            {
                                frmCheckOpen = child;
                                child.Activate();
                            }
                        }
                        if (frmCheckOpen == null)
                        {
                            switch (nameFormHienThi)
                            {
                                case "frmNhapMuaCCDC":
                                    frmNhapMuaCCDC frmNhapMua_Update = new frmNhapMuaCCDC();
                                    frmNhapMua_Update.MdiParent = (Form)this.MdiParent;
                                    frmNhapMua_Update.Show();
                                    frmNhapMua_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmNhapKhac2":
                                    frmNhapKhac2 frmNhapKhac2_Update = new frmNhapKhac2();
                                    frmNhapKhac2_Update.MdiParent = (Form)this.MdiParent;
                                    frmNhapKhac2_Update.Show();
                                    frmNhapKhac2_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatBan":
                                    frmXuatBan frmXuatBan_Update = new frmXuatBan();
                                    frmXuatBan_Update.MdiParent = (Form)this.MdiParent;
                                    frmXuatBan_Update.Show();
                                    frmXuatBan_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatChuyenKho":
                                    frmXuatChuyenKho frmXuatChuyenKho_Update = new frmXuatChuyenKho();
                                    frmXuatChuyenKho_Update.MdiParent = (Form)this.MdiParent;
                                    frmXuatChuyenKho_Update.Show();
                                    frmXuatChuyenKho_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatKhac":
                                    frmXuatKhac frmXuatKhac_Update = new frmXuatKhac();
                                    frmXuatKhac_Update.MdiParent = (Form)this.MdiParent;
                                    frmXuatKhac_Update.Show();
                                    frmXuatKhac_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatSuDung":
                                    frmXuatSuDung frmXuatSuDung_Update = new frmXuatSuDung();
                                    frmXuatSuDung_Update.MdiParent = (Form)this.MdiParent;
                                    frmXuatSuDung_Update.Show();
                                    frmXuatSuDung_Update.SetDataTableSearch(dtableTimKiem);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (nameFormHienThi)
                            {
                                case "frmNhapMuaCCDC":
                                    ((frmNhapMuaCCDC)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmNhapKhac2":
                                    ((frmNhapKhac2)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatBan":
                                    ((frmXuatBan)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatChuyenKho":
                                    ((frmXuatChuyenKho)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatKhac":
                                    ((frmXuatKhac)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                                case "frmXuatSuDung":
                                    ((frmXuatSuDung)frmCheckOpen).SetDataTableSearch(dtableTimKiem);
                                    break;
                            }
                        }
                        foreach (Form child in fMain.OwnedForms)
                        {
                            if (child.Name == "frmRpViewer")
                            {
                                child.WindowState = FormWindowState.Minimized;
                            }
                        }
                    }
#endif
                }
                #endregion
                #region xem tài khoản B01_H
                // A click on a B01_H balance sheet opens a new viewer showing the SO_TK detailed
                // ledger for the clicked account. The payload is used as the account number.
                if (Loaibieu == 3 && indexstr.Trim() != "")
                {
                    if (Mabieu == "B01_H" || Ma_MauBC == "B01_H")
                    {
                        frmRpViewer frm = new frmRpViewer();
                        frm.fMain = fMain;
                        frm.Owner = this.Owner;
                        frm.ShowInTaskbar = true;
                        frm.KyBC = this.KyBC;

                        frm.Mabieu = "SO_TK";
                        // This sets the shared static flag, so it holds for every viewer and not
                        // only for the new one.
                        inChiTiet = true;
                        string TK_cha = "";
                        // SO_TK is a fixed report key. The row read here is copied into the new
                        // viewer and changed, while the stored row is overwritten only for a short
                        // time.
                        string strChiTiet = "Select * From \"DM_BAOCAO\" where \"KEY\"= '" + frm.Mabieu + "'";
                        frm.dtBaocao = supportDR.m_getData.GetDataTableBySql(strChiTiet);
                        if (frm.dtBaocao.Rows.Count > 0)
                        {
                            TK_cha = frm.dtBaocao.Rows[0]["MA_TK"].ToString();
                            // The clicked account is written into DM_BAOCAO so that the database
                            // row also names it while the detail viewer opens. The parent account
                            // is saved in TK_cha so it can be put back.
                            m_updateData.UpdateBySql("update \"DM_BAOCAO\" set \"MA_TK\" = '" + indexstr.Replace("'", "''") + "' where \"KEY\" = '" + frm.Mabieu + "'");
                            frm.dtBaocao.Rows[0]["MA_TK"] = indexstr;
                            frm.dtBaocao.Rows[0]["IN_CHITIET"] = true;
                            // The detail report covers the same date range as the report that was
                            // clicked.
                            frm.dtBaocao.Rows[0]["NGAY_DAU"] = dtBaocao.Rows[0]["NGAY_DAU"];
                            frm.dtBaocao.Rows[0]["NGAY_CUOI"] = dtBaocao.Rows[0]["NGAY_CUOI"];
                        }
                        DataTable dtAuto = null;
                        // Only accounts starting with these four prefixes use automatic
                        // contra-account rows from TK_TUDONG. For every other account dtTKTudong
                        // stays null and AUTO_TK is false.
                        if (indexstr.StartsWith("46121") || indexstr.StartsWith("46122") || indexstr.StartsWith("66121") || indexstr.StartsWith("66122"))
                        {
                            string strsql2 = "select \"MA_TK\", \"MA_TKDU\", \"UNIQUEID_FD2\" as \"UNIQUEID\" from \"TK_TUDONG\" where \"MA_BIEU\" = '" + frm.Mabieu + "' and \"TK_CHON\" = '" + indexstr.Replace("'", "''") + "'";
                            dtAuto = supportDR.m_getData.GetDataTableBySql(strsql2);
                            // This and the line at 479 assume SO_TK exists in DM_BAOCAO. With zero
                            // rows, Rows[0] throws and the outer catch shows the error.
                            frm.dtBaocao.Rows[0]["AUTO_TK"] = true;
                        }
                        else
                        {
                            frm.dtBaocao.Rows[0]["AUTO_TK"] = false;
                        }
                        frm.dtTKTudong = dtAuto;
                        frm.velaiBC = true;
                        frm.blXemBieuDo = false;

                        frm.Show();

                        // The saved account is written back only after Show returns. If Show
                        // throws, the catch skips this line and the clicked account stays stored.
                        // If SO_TK had no row, TK_cha is empty and an empty MA_TK is written.
                        m_updateData.UpdateBySql("update \"DM_BAOCAO\" set \"MA_TK\" = '" + TK_cha.Replace("'", "''") + "' where \"KEY\" = '" + frm.Mabieu + "'");
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Alert);
            }
        }

        private void tbbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        /// <summary>
        /// Resets all shared static report state, both here and in CDataSourceForDR. DataSet.Clear
        /// removes only rows, so each Tables.Clear that follows is needed to drop the table
        /// definitions as well. Because the state is shared, calling this while another viewer is
        /// open empties that viewer's data too.
        /// </summary>
        public void clearMemberVar()
        {
            dtDataSource.Clear();

            dsData_TKTB_TKNB.Clear();
            dsData_TKTB_TKNB.Tables.Clear();

            dsSource.Clear();
            dsSource.Tables.Clear();
            //báo cáo danh mục chuẩn
            arrParams = null;
            arrMaDMChuan1.Clear();
            arrMaDMChuan2.Clear();
            //báo cáo nhóm sổ chi tiết
            tvGroup_NHOM_Sochitiet.Nodes.Clear();

            htLoaikhoan.Clear();
            tvB02_1H.Nodes.Clear();
            dsTotalView.Clear();
            dsTotalView.Tables.Clear();
            dtDKSodu_LK.Clear();
            htFieldID_VTHH.Clear();
            dtFieldID_VTHH.Clear();
            //
            htFieldID_CCDC.Clear();
            dtFieldID_CCDC.Clear();
            //
            htFieldID_LUONG.Clear();
            dtFieldID_LUONG.Clear();
            //
            arrCotCisNumber.Clear();
            arrCotKoSum.Clear();
            //
            htFieldID_TSCD.Clear();
            dtFieldID_TSCD.Clear();
            //
            dtableColsBieu4_chiacot.Clear();

            htCotSodu_LuyKe.Clear();
            htNhom_bieu4.Clear();
            htMaNhom_dacbiet.Clear();
            _dictView_tempTbl.Clear();

            #region các biến tĩnh của oject CDataSourceForDR
            CDataSourceForDR.dsBangsolieu.Clear();
            CDataSourceForDR.dsBangsolieu.Tables.Clear();

            CDataSourceForDR.dsSodu_LuyKe.Clear();
            CDataSourceForDR.dsSodu_LuyKe.Tables.Clear();
            //
            CDataSourceForDR.dsSumGroup.Clear();
            CDataSourceForDR.dsSumGroup.Tables.Clear();
            //
            CDataSourceForDR.dtBangsolieu.Clear();
            CDataSourceForDR.dtDKsummary.Clear();

            CDataSourceForDR.HtDateFilterString.Clear();
            CDataSourceForDR.HtMaso_Congthuc.Clear();
            CDataSourceForDR.HtMaso_ValueSumTable.Clear();
            CDataSourceForDR.htMaTenDM.Clear();
            CDataSourceForDR.htTableName_ColName.Clear();
            #endregion
        }
        /// <summary>
        /// Builds dtableCols from the selected, visible FD_FLD columns of this report, in
        /// FIELD_NUMB order. arrAllCols, arrSelectedCols, arrCotDuocCongTru and htDulieuCot must
        /// already exist before this runs.
        /// </summary>
        private void LoadDtCol()
        {
            dtableCols = new DataTable();
            string str1 = "select \"CHON\", \"FIELD_NUMB\",\"FIELD_ID\", \"FIELD_CAP\", \"WIDTH\", \"FIELD_TYPE\", \"GRP1_CAP\", \"GRP2_CAP\", \"SUMMARY\", \"SPLITS_COL\", \"SPLITS_LEN\", \"SHOW_NAME\", \"ADDSODU\", \"SODU_TYPE\", \"ADDLKEDNAM\", \"ADDLKEKDAU\", \"GRPFOOTER\", \"CONGTRUCOT\", \"HIDDENROW\", \"DULIEU\" from \"FD_FLD\" " +
                          " where \"MA_BIEU\" = '" + Mabieu.Replace("'", "''") + "' and \"CHON\" = True and \"HIDDENCOL\" = False order by \"FIELD_NUMB\"";
            dtableCols = supportDR.m_getData.GetDataTableBySql(str1);
            // The loop runs backwards so that RemoveAt does not shift rows that have not been
            // checked yet. Ids starting with "C" are always kept, and any other id is kept only if
            // it is in arrAllCols.
            for (int i = dtableCols.Rows.Count - 1; i >= 0; i--)
            {
                string strIDCol = dtableCols.Rows[i]["FIELD_ID"].ToString();
                if (!strIDCol.StartsWith("C") && !arrAllCols.Contains(strIDCol))
                    dtableCols.Rows.RemoveAt(i);
            }
            dtableCols.Columns.Add("cap3");
            dtableCols.Columns["cap3"].Caption = "Nhóm cột cấp 3";

            arrSelectedCols.Clear();
            arrCotDuocCongTru.Clear();
            for (int i = 0; i < dtableCols.Rows.Count; i++)
            {
                // cap3 is a column added here rather than read from the database, so it starts
                // empty for every row.
                dtableCols.Rows[i]["cap3"] = "";
                string strMacot = dtableCols.Rows[i]["FIELD_ID"].ToString();
                arrSelectedCols.Add(strMacot);
                // Only three-character ids such as "C05" qualify. There must be an operator after
                // the first character of CONGTRUCOT, because an operator at index 0 gives 0, which
                // fails the > 0 test. "C05" is stored as "5", with the leading zero dropped by the
                // integer round trip.
                if (strMacot.StartsWith("C") && strMacot.Length == 3 && dtableCols.Rows[i]["CONGTRUCOT"].ToString().IndexOfAny(new char[] { '+', '-', '*', '/' }) > 0)
                    arrCotDuocCongTru.Add(Convert.ToInt32(strMacot.Substring(1)).ToString());
                // CHI_TIEU ids are stored under their DIEN_GIAI name. When keys repeat, the first
                // DULIEU value is kept.
                string strKey = strMacot.Replace("CHI_TIEU", "DIEN_GIAI");
                if (!htDulieuCot.ContainsKey(strKey))
                    htDulieuCot.Add(strKey, dtableCols.Rows[i]["DULIEU"].ToString().Trim());
            }
            GendtableCols(Mabieu);
        }

        /// <summary>
        /// Loads the grouping definition into m_dtGroup. Ledger reports (Loaibieu 2) that are not
        /// building a detail-ledger group take their groups from the split settings of their C
        /// columns. Every other report takes them from the NHOM* fields.
        /// </summary>
        private void LoadDtGroup()
        {
            m_dtGroup = new DataTable();
            string str = "";
            if (Loaibieu != 2 || taoNHOM_Sochitiet)
            {
                str = "select \"CHON\",\"FIELD_ID\",\"FIELD_CAP\",\"NAMEGROUP\", \"VI_TRI\", \"FIELD_LEN\", \"FONTFACE\",\"FONTSTYLE\", \"FONTSIZE\",  \"BGCOLOR\", \"FORECOLOR\", \"WIDTH\", \"FIELD_TYPE\", \"HIDDENCOL\" as \"Show\", \"SHOW_GROUPVALUE\" from \"FD_FLD\"  where \"MA_BIEU\" = '" + Mabieu.Replace("'", "''") + "' and substring(\"FIELD_ID\" from 1 for 4) = 'NHOM' order by \"FIELD_NUMB\"";
            }
            else
            {
                str = "select \"CHON\",\"FIELD_ID\",\"FIELD_CAP\",\"SPLITS_COL\" as \"NAMEGROUP\", 0 as \"VI_TRI\", \"SPLITS_LEN\" as \"FIELD_LEN\", \"FONTFACE\",\"FONTSTYLE\", \"FONTSIZE\", \"BGCOLOR\", \"FORECOLOR\", \"WIDTH\", \"FIELD_TYPE\", \"HIDDENCOL\" as \"Show\", \"SHOW_GROUPVALUE\", \"SHOW_NAME\", \"ADDSODU\", \"SODU_TYPE\", \"ADDLKEDNAM\", \"ADDLKEKDAU\", \"ADDLKEDNAM_THEOCOT\" from \"FD_FLD\"  where \"MA_BIEU\" = '" + Mabieu.Replace("'", "''") + "' and \"CHON\" = True and \"HIDDENCOL\" = False and char_length(\"FIELD_ID\") = 3 and substring(\"FIELD_ID\" from 1 for 1) = 'C' and \"SPLITS_COL\" is not null and \"SPLITS_COL\" != '' order by \"FIELD_NUMB\"";
            }
            m_dtGroup = supportDR.m_getData.GetDataTableBySql(str);
            for (int i = 0; i < m_dtGroup.Rows.Count; i++)
            {
                // The query returns HIDDENCOL under the name Show, so it is inverted here to mean
                // visible.
                m_dtGroup.Rows[i]["Show"] = !Convert.ToBoolean(m_dtGroup.Rows[i]["Show"].ToString());
                // A group name that is not in either standard-category list is treated as grouping
                // by account.
                if (m_dtGroup.Rows[i]["NAMEGROUP"].ToString().Trim() != "" &&
                   !arrMaDMChuan1.Contains(m_dtGroup.Rows[i]["NAMEGROUP"].ToString()) &&
                   !arrMaDMChuan2.Contains(m_dtGroup.Rows[i]["NAMEGROUP"].ToString()))
                {
                    m_dtGroup.Rows[i]["NAMEGROUP"] = "MA_TK";
                }
            }
            // These report-specific overrides run after the MA_TK remapping, so they replace only
            // the first group's name. The second one applies only when the report year is 2018 or
            // later.
            if (Mabieu == "BKE_CTCT" && m_dtGroup.Rows.Count > 0)
                m_dtGroup.Rows[0]["NAMEGROUP"] = "MA_CTID";
            if (Mabieu == "1222890423" && m_dtGroup.Rows.Count > 0 && WELTADOR.ConvertIFS.ToInt32(frmParent.m_strNamBC) >= 2018)
                m_dtGroup.Rows[0]["NAMEGROUP"] = "MA_LQ2";

            // A report whose first chosen group is MA_TNB has its TKTB/TKNB data split out. Here
            // the static flag is only ever set to true, and it is not cleared when another group
            // is chosen.
            if (Loaibieu == 3)
            {
                string strCheckNhomTKTBTNB = "";
                for (int i = 0; i < m_dtGroup.Rows.Count; i++)
                {
                    if (m_dtGroup.Rows[i]["CHON"].ToString().ToLower() == "true")
                    {
                        strCheckNhomTKTBTNB = m_dtGroup.Rows[i]["NAMEGROUP"].ToString();
                        break;
                    }
                }
                if (strCheckNhomTKTBTNB == "MA_TNB")
                {
                    tachrieng_TKTB_TKNB = true;
                }
            }
        }

        /// <summary>
        /// hàm tạo dấu phân cách trong biểu thức thay có hàm fomat,các control gán bằng thuộc tính FormatString
        /// </summary>
        /// <param name="start"></param>
        public static void ChangeNumberFormat(bool start)
        {
            string numberDecimalSeparator = "";
            string numberGroupSeparator = "";
            if (start)
            {
                numberDecimalSeparator = ",";
                numberGroupSeparator = ".";
            }
            else
            {
                numberDecimalSeparator = ".";
                numberGroupSeparator = ",";
            }
            // The current culture is cloned because it can be read-only. The change affects only
            // the current thread.
            CultureInfo ci = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();

            // With start set to true, 1234.5 is formatted as "1.234,5". With start set to false it
            // becomes "1,234.5". Both branches assign the same separator variables.
            if (start)
            {
                ci.NumberFormat.NumberDecimalSeparator = numberDecimalSeparator;
                ci.NumberFormat.NumberGroupSeparator = numberGroupSeparator;
            }
            else
            {
                ci.NumberFormat.NumberDecimalSeparator = numberDecimalSeparator;
                ci.NumberFormat.NumberGroupSeparator = numberGroupSeparator;
            }
            Thread.CurrentThread.CurrentCulture = ci;
        }
    }
}
