/*
 * Prepares the report viewer to show the report whose key is Mabieu. It reads that report's
 * DM_BAOCAO row and derives the accounting subsystem phanheKT (default KTCB) and the report type
 * Loaibieu. It then sets many member flags from that row's columns and from BIEN_HT settings. Next
 * it fills the shared lists arrAllCols, arrMaDMChuan1 and arrMaDMChuan2 and the view-to-temp-table
 * and group-code maps, and only then runs LoadDtCol and LoadDtGroup. When isDataChanged is set, it
 * creates temporary tables from the subsystem's view, then runs the matching createReport variant
 * on a worker thread while frmWaiting is shown modally, or runs it directly when only exporting
 * XML.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using IFS2008_Controls;
using IFS2008_DataAccess;
using DevExpress.XtraCharts;
using System.IO;

namespace DynamicReport
{
    public partial class frmRpViewer : frmDReport_Parent
    {
        /// <summary>
        /// Doubles every single quote so a value can be placed inside a single-quoted SQL literal,
        /// and turns null into the empty string; for example A'B becomes A''B. Every query in
        /// loadRp that embeds Mabieu or Ma_MauBC passes the value through here first.
        /// </summary>
        private static string escapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads the report definition and settings, fills the column and grouping lists, prepares
        /// temporary tables, then builds the report on a worker thread while a modal waiting dialog
        /// blocks here. Any exception in the settings block is reported to the user and the load
        /// stops before the build step.
        /// </summary>
        public void loadRp()
        {
            // Per-load grouping and column-split state is reset first, so a second call on the
            // same form does not inherit the chart-split counts or group-4 entries of the previous
            // report.
            htDanhsocot_bieuChiaphan.Clear();
            // isLoadForm stays true for the whole load and is set back to false either after the
            // build step at the end or in the outer catch.
            isLoadForm = true;
            isBieu4_Conhom = false;
            htNhom_bieu4.Clear();
            _isBieu2_nhomSD_LK_theoNHOM1 = false;
            // A form placed above or left of the screen is centred on the primary screen's working
            // area; for a working height of 1040 and a form height of 600, Top becomes 520 - 300 =
            // 220.
            if (base.Top < 0 || base.Left < 0)
            {
                base.Top = Screen.PrimaryScreen.WorkingArea.Height / 2 - base.Height / 2;
                base.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - base.Width / 2;
            }
            // The chart control is created and put on the form only when blXemBieuDo is set; its
            // data is attached after the build through AddToParentForm in each build branch below.
            if (blXemBieuDo)
            {
                gp = new UCGraphics();
                gp.OnlyAddToForm(this);
            }
            inChiTiet = true;
            is_bieu2_chiacot_cotLKDN = false;
            isBieuKTCB_NhomTheoCTu = false;
            // The decimal separator is read from the current culture on every load, so it follows
            // the user's regional setting, for example "." or ",".
            decimalSymbol = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // KTCB is the default subsystem; it is replaced below only when PHANHE_KT holds one of
            // the four other recognised codes.
            phanheKT = "KTCB";
            strTextOf_NoneColParent = "[none]";
            tachrieng_TKTB_TKNB = false;
            isBCTH_TonTheokho = false;
            // The member state kept from a previous report is cleared through clearMemberVar only
            // when isDataChanged is set; reloading the same report keeps it.
            if (isDataChanged)//Khi đổi báo cáo
                clearMemberVar();
            try
            {
                // The key is escaped before being embedded; the query runs only when dtBaocao is
                // still empty.
                String strSql = "Select * From \"DM_BAOCAO\" where \"KEY\"= '" + escapeSqlText(Mabieu) + "'";
                if (dtBaocao == null || dtBaocao.Rows.Count == 0)//trong trường hợp dtBaocao đã đc lấy ở Parent thì sẽ không lấy trên này nữa
                    dtBaocao = supportDR.m_getData.GetDataTableBySql(strSql);
                // An empty REPORTTYPE leaves Loaibieu unchanged; text that is not an integer makes
                // Convert.ToInt32 throw, and the outer catch then reports it and stops the load.
                if (dtBaocao.Rows.Count > 0 && dtBaocao.Rows[0]["REPORTTYPE"] != null && dtBaocao.Rows[0]["REPORTTYPE"].ToString() != "")
                    Loaibieu = Convert.ToInt32(dtBaocao.Rows[0]["REPORTTYPE"].ToString());
                if (dtBaocao.Rows.Count > 0)
                {
                    // Ma_MauBC holds the template code; several checks below accept a match on
                    // either Mabieu or Ma_MauBC, so a report built from a template behaves like
                    // that template.
                    Ma_MauBC = dtBaocao.Rows[0]["MA_BIEU"].ToString();
                    this.Text = CSupportForDR.convertTiengViet(dtBaocao.Rows[0]["TITLE"].ToString());
                    // PHANHE_KT is trimmed before comparing; any other value, including empty,
                    // keeps KTCB.
                    if (dtBaocao.Rows[0]["PHANHE_KT"].ToString().Trim() == "VTHH")
                        phanheKT = "VTHH";
                    else if (dtBaocao.Rows[0]["PHANHE_KT"].ToString().Trim() == "CCDC")
                        phanheKT = "CCDC";
                    else if (dtBaocao.Rows[0]["PHANHE_KT"].ToString().Trim() == "LUONG")
                        phanheKT = "LUONG";
                    else if (dtBaocao.Rows[0]["PHANHE_KT"].ToString().Trim() == "TSCD")
                        phanheKT = "TSCD";
                    // MA_BIEU is assigned only when the DM_BAOCAO row exists.
                    MA_BIEU = Mabieu;
                }
                sudung_QueryADataset = false;
                if (System.IO.File.Exists(Application.StartupPath + "\\CheckQAD.xml"))
                {
                    sudung_QueryADataset = true;
                }
                if ((Loaibieu != 4) && (Loaibieu != 5))
                {
                    // For every type except 4 and 5, this loads the selected FD_FLD fields whose
                    // id is three characters starting with C (for example C05) and that have a
                    // balance type above zero or either of the two cumulative flags set, ordered
                    // by field id.
                    dtDKSodu_LK = supportDR.m_getData.GetDataTableBySql("select \"FIELD_ID\", \"SODU_TYPE\", \"ADDLKEKDAU\", \"ADDLKEDNAM\" from \"FD_FLD\" where \"MA_BIEU\" = '" + escapeSqlText(Mabieu) + "' and (substring(\"FIELD_ID\" from 1 for 1) = 'C' and length(\"FIELD_ID\") = 3) and (\"SODU_TYPE\" > 0 or \"ADDLKEKDAU\" = true or \"ADDLKEDNAM\" = true) and \"CHON\" = true order by \"FIELD_ID\"");
                    sudung_QueryADataset = false;
                }
                if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC" || Mabieu == "B03_H" || Ma_MauBC == "B03_H" || Mabieu == "B03CT_H" || Ma_MauBC == "B03CT_H")
                    sudung_QueryADataset = false;
                // Only for B01_H when the parent's m_strLHDV is "4", this fills arrDM_TK_LT with
                // the distinct first three characters of account codes whose DANG_SODU is 'L'; for
                // example 1111 and 1112 both give 111.
                if (Mabieu == "B01_H" && frmParent.m_strLHDV == "4")
                    CDataSourceForDR.arrDM_TK_LT = supportDR.m_getData.GetColAsArrayList("select distinct substring(\"MA_TK\",1,3) as \"MA_TK\" from \"DM_TK\" where \"DANG_SODU\"='L'");
                if (phanheKT == "VTHH" || phanheKT == "CCDC" || phanheKT == "LUONG")
                {
                    sudung_QueryADataset = false;
                    if (Mabieu == "BCTHTTK")
                        isBCTH_TonTheokho = true;
                }
                sudung_QueryADataset = false;
                // The BIEN_HT text goes through Convert.ToBoolean, so any text other than true or
                // false in any letter case throws FormatException, which the outer catch reports.
                Use_DUYET_CTU = Convert.ToBoolean(supportDR.m_getData.GetDataAsString("select \"GIA_TRI\" from \"BIEN_HT\" where \"TEN_BIEN\" = 'SUDUNG_DUYET_CTU'"));
                // Every space is removed from the DINHDANG_SOAM value before it is stored.
                strDinhdangSoam = supportDR.m_getData.GetDataAsString("select \"GIA_TRI\" from \"BIEN_HT\" where \"TEN_BIEN\" = 'DINHDANG_SOAM'").Replace(" ", "");
                // Type 0 shows a warning, closes the form and leaves before any list or temp table
                // is built. The return is inside the try, so the outer catch is not involved.
                if (Loaibieu == 0)
                {
                    alert.showDialog("Báo cáo này chưa hoàn thiện", alertStyle.WARNING);
                    this.Close();
                    return;
                }
                // Type 1 is merged into type 2, so the column switch and every later check for
                // type 2 also cover it.
                if (Loaibieu == 1)
                    Loaibieu = 2;
                // soCTGS is kept only for the SO_CTGS template and emptied for every other one.
                if (Ma_MauBC != "SO_CTGS")
                    soCTGS = "";
                // Report years up to 2014 put the shared CDataSourceForDR state into blBC_QD32
                // mode and load the TEMP_DM_NTSCD32_62 code mapping; for example, 2014 gives true
                // and 2015 gives false.
                if (WELTADOR.ConvertIFS.ToInt32(frmParent.m_strNamBC) <= 2014)
                {
                    CDataSourceForDR.blBC_QD32 = true;
                    CDataSourceForDR.dtDM_NTSCD3262 = supportDR.m_getData.GetDataTableBySql("select \"MA_NTSCD\",\"MA_NTSCD1\" from \"TEMP_DM_NTSCD32_62\"");
                }
                else
                    CDataSourceForDR.blBC_QD32 = false;
                sudungTKTudong = false;
                // Automatic accounts are used only when dtTKTudong already holds rows and the
                // report's AUTO_TK reads true in any letter case.
                if (dtBaocao.Rows.Count > 0 && dtTKTudong != null && dtTKTudong.Rows.Count > 0 && dtBaocao.Rows[0]["AUTO_TK"].ToString().ToLower() == "true")
                    sudungTKTudong = true;
                _isSoketoan = false;
                if (dtBaocao.Rows.Count > 0)
                {
                    // IN_CHITIET only turns detail printing off when it reads false; an empty
                    // value keeps the default true set earlier.
                    if (dtBaocao.Rows[0]["IN_CHITIET"].ToString().ToLower() == "false")//in chi tiết
                        inChiTiet = false;
                    // Grouping by voucher applies only to KTCB type-2 reports other than SO_NKCH
                    // and BKE_CTCT, and only when NHOM_CTU reads true.
                    if (phanheKT == "KTCB" && Loaibieu == 2 && Ma_MauBC != "SO_NKCH" && Mabieu != "BKE_CTCT" && dtBaocao.Rows[0]["NHOM_CTU"].ToString().ToLower() == "true")//nhóm theo chứng từ
                        isBieuKTCB_NhomTheoCTu = true;
                    // When CHIAPHAN_TUDONG reads true, the print-part selector is set up near the
                    // end of the try block.
                    if (dtBaocao.Rows[0]["CHIAPHAN_TUDONG"].ToString().ToLower() == "true")  //chiaphan tự động
                        sudung_chiaphan_tudong = true;
                    // The occurrence filter code is kept only when LOCTHEO_DKPS is not false and
                    // the code is neither PS_NC nor VT_NX. Otherwise the empty string marks that
                    // no occurrence filter applies.
                    if (dtBaocao.Rows[0]["LOCTHEO_DKPS"].ToString().ToLower() == "false" || dtBaocao.Rows[0]["MA_DKPS"].ToString() == "PS_NC" || dtBaocao.Rows[0]["MA_DKPS"].ToString() == "VT_NX")//điều kiện phát sinh, không lọc TH này
                        _strMaDKPS = "";
                    else
                        _strMaDKPS = dtBaocao.Rows[0]["MA_DKPS"].ToString().Trim();
                    // Cumulative balance by the first group applies only to KTCB type-2 reports.
                    if (dtBaocao.Rows[0]["TINH_SODU_LUYKE_THEONHOM1"].ToString().ToLower() == "true" && Loaibieu == 2 && phanheKT == "KTCB")//tính số dư lũy kế theo nhóm 1
                        _isBieu2_nhomSD_LK_theoNHOM1 = true;
                    if (dtBaocao.Rows[0]["IS_SOKETOAN"].ToString().ToLower() == "true" && phanheKT == "KTCB")//in sổ kế toán riêng
                        _isSoketoan = true;
                    if (dtBaocao.Rows[0]["TONGHOP_DV"].ToString().ToLower() == "true")//tổng hợp đơn vị
                        isBC_Tonghop = true;
                    else
                        isBC_Tonghop = false;
                    isBC_Tonghop = isOkXuatDulieuGuicaptren;
                }
                // Only C02a_HD and C33_BB are flagged as fixed-layout reports; every other key
                // clears the flag.
                if (Mabieu == "C02a_HD" || Mabieu == "C33_BB")
                    _isBieuFixMau = true;
                else
                    _isBieuFixMau = false;
                nhomChaLoaikhoan = false;
                // The parent-item grouping is read only for types 3 to 5, and only when DM_BAOCAO
                // has a NHOM_LOAIKHOAN column. The global SUDUNG_CLK setting checked next can
                // still switch it off.
                if (Loaibieu == 3 || Loaibieu == 4 || Loaibieu == 5)
                {
                    if (dtBaocao.Rows.Count > 0 && dtBaocao.Columns.Contains("NHOM_LOAIKHOAN") && dtBaocao.Rows[0]["NHOM_LOAIKHOAN"].ToString().ToLower() == "true")
                        nhomChaLoaikhoan = true;
                }
                if (frmParent.m_htBienht["SUDUNG_CLK"].ToString().ToLower() == "false")
                    nhomChaLoaikhoan = false;

                // Maps each quoted view name to the quoted temp table that replaces it. The keys
                // match the names passed to createTableTemp below, and clearing first keeps Add
                // from throwing on a repeated load.
                _dictView_tempTbl.Clear();
                _dictView_tempTbl.Add("\"VW_for_Report_NKCHUNG\"", "\"_tempTbl_for_Report_NKCHUNG\"");
                _dictView_tempTbl.Add("\"VW_Total_KTCB\"", "\"_tempTbl_Total_KTCB\"");
                _dictView_tempTbl.Add("\"VW_Total_VTHH\"", "\"_tempTbl_Total_VTHH\"");
                _dictView_tempTbl.Add("\"VW_Total_CCDC\"", "\"_tempTbl_Total_CCDC\"");
                _dictView_tempTbl.Add("\"VW_Total_LUONG\"", "\"_tempTbl_Total_LUONG\"");
                _dictView_tempTbl.Add("\"VW_Total_LUONGTRUYLINH\"", "\"_tempTbl_Total_LUONGTRUYLINH\"");
                _dictView_tempTbl.Add("\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\"", "\"_tempTbl_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\"");
                _dictView_tempTbl.Add("\"VW_KH_HM\"", "\"_tempTbl_KH_HM\"");
                _dictView_tempTbl.Add("\"VW_Total_TSCD\"", "\"_tempTbl_Total_TSCD\"");
                // This key is the bare function name, not a quoted view, because createTableTemp
                // receives it together with a separate argument list.
                _dictView_tempTbl.Add("getTotalData_KTCB", "\"_tempTbl_getTotalData_KTCB\"");//từ function getTotalData_KTCB sẽ ánh xạ qua temptbl bên dưới

                // Maps group code columns to the detail code columns they group. Both MA_NNVON and
                // MA_NNVON2 map to MA_NVON, and clearing first prevents duplicate-key exceptions
                // on reload.
                htMaNhom_dacbiet.Clear();
                htMaNhom_dacbiet.Add("MA_NDTPN", "MA_DTPN");
                htMaNhom_dacbiet.Add("MA_NDTTH", "MA_DTTH");
                htMaNhom_dacbiet.Add("MA_NLQ2", "MA_LQ2");
                htMaNhom_dacbiet.Add("MA_NCBO", "MA_CBO");
                htMaNhom_dacbiet.Add("MA_MUC", "MA_KMCP");
                htMaNhom_dacbiet.Add("MA_LOAI", "MA_LOAIKHOAN");
                htMaNhom_dacbiet.Add("MA_NCPHI", "MA_CPXD");
                htMaNhom_dacbiet.Add("MA_NNVON", "MA_NVON");
                htMaNhom_dacbiet.Add("MA_NNVON2", "MA_NVON");
                // arrAllCols gets the columns for the report type (after type 1 was turned into
                // 2). Unknown types add nothing here but still get MA_DONVI below.
                switch (Loaibieu)
                {
                    // Type 2 has a fixed base list. VTHH, CCDC and LUONG each add the same four
                    // voucher in/out columns plus their own extras, and TSCD adds its two
                    // usage-date columns.
                    case 2:
                        arrAllCols.Add("NHOM1");
                        arrAllCols.Add("NHOM2");
                        arrAllCols.Add("NHOM3");
                        arrAllCols.Add("NHOM4");
                        arrAllCols.Add("NHOM5");
                        arrAllCols.Add("CHI_TIEU");
                        arrAllCols.Add("SO_TT");
                        arrAllCols.Add("MA_CTU");
                        arrAllCols.Add("SO_CTU");
                        arrAllCols.Add("NGAY_CTU");
                        arrAllCols.Add("NGAY_HT");
                        arrAllCols.Add("MA_TKDU");
                        arrAllCols.Add("SO_CTGS");
                        arrAllCols.Add("NGAY_CTGS");
                        arrAllCols.Add("SO_CTU_NO");
                        arrAllCols.Add("SO_CTU_CO");
                        arrAllCols.Add("MA_NTE");
                        arrAllCols.Add("TYGIA_TTE");
                        arrAllCols.Add("TYGIA_HT");
                        arrAllCols.Add("THUYETMINH");
                        arrAllCols.Add("HO_TEN");
                        arrAllCols.Add("GHI_CHU");
                        arrAllCols.Add("TK_NO");
                        arrAllCols.Add("TK_CO");
                        arrAllCols.Add("SO_TIEN");
                        arrAllCols.Add("DIEN_GIAI");
                        if (phanheKT == "VTHH")
                        {
                            arrAllCols.Add("SO_CTUNHAP");
                            arrAllCols.Add("SO_CTUXUAT");
                            arrAllCols.Add("NGAY_CTUNHAP");
                            arrAllCols.Add("NGAY_CTUXUAT");
                        }
                        if (phanheKT == "CCDC")
                        {
                            arrAllCols.Add("SO_CTUNHAP");
                            arrAllCols.Add("SO_CTUXUAT");
                            arrAllCols.Add("NGAY_CTUNHAP");
                            arrAllCols.Add("NGAY_CTUXUAT");
                            arrAllCols.Add("TEN_VTU");
                        }
                        if (phanheKT == "LUONG")
                        {
                            arrAllCols.Add("SO_CTUNHAP");
                            arrAllCols.Add("SO_CTUXUAT");
                            arrAllCols.Add("NGAY_CTUNHAP");
                            arrAllCols.Add("NGAY_CTUXUAT");
                            arrAllCols.Add("MA_CV");
                            arrAllCols.Add("MA_NCC");
                            arrAllCols.Add("MA_CBO");
                            arrAllCols.Add("MA_NCBO");
                        }
                        if (phanheKT == "TSCD")
                        {
                            arrAllCols.Add("NAM_SDUNG");
                            arrAllCols.Add("THANGNAM_SDUNG");
                        }
                        break;
                    // For type 3, SO_TT is added ahead of the group columns only for the four
                    // non-KTCB subsystems, so KTCB type-3 reports have no SO_TT entry.
                    case 3:
                        if (phanheKT == "VTHH")
                            arrAllCols.Add("SO_TT");
                        if (phanheKT == "CCDC")
                            arrAllCols.Add("SO_TT");
                        if (phanheKT == "LUONG")
                            arrAllCols.Add("SO_TT");
                        if (phanheKT == "TSCD")
                        {
                            arrAllCols.Add("NAM_SDUNG");
                            arrAllCols.Add("THANGNAM_SDUNG");
                            arrAllCols.Add("SO_TT");
                        }
                        arrAllCols.Add("NHOM1");
                        arrAllCols.Add("NHOM2");
                        arrAllCols.Add("NHOM3");
                        arrAllCols.Add("NHOM4");
                        arrAllCols.Add("NHOM5");
                        arrAllCols.Add("CHI_TIEU");
                        arrAllCols.Add("MA_NTE");
                        arrAllCols.Add("TYGIA_TTE");
                        arrAllCols.Add("TYGIA_HT");
                        arrAllCols.Add("GHI_CHU");
                        break;
                    // Type 4 has the same list as type 5 plus MA_CTU, SO_CTU and NGAY_CTU.
                    case 4:
                        arrAllCols.Add("NHOM1");
                        arrAllCols.Add("NHOM2");
                        arrAllCols.Add("NHOM3");
                        arrAllCols.Add("NHOM4");
                        arrAllCols.Add("NHOM5");
                        arrAllCols.Add("MA_CTU");
                        arrAllCols.Add("SO_CTU");
                        arrAllCols.Add("NGAY_CTU");
                        arrAllCols.Add("CHITIEU_ID");
                        arrAllCols.Add("CHI_TIEU");
                        arrAllCols.Add("MA_NTE");
                        arrAllCols.Add("TYGIA_TTE");
                        arrAllCols.Add("TYGIA_HT");
                        arrAllCols.Add("MA_SO");
                        arrAllCols.Add("GHI_CHU");
                        arrAllCols.Add("THUYETMINH");
                        break;
                    case 5:
                        arrAllCols.Add("NHOM1");
                        arrAllCols.Add("NHOM2");
                        arrAllCols.Add("NHOM3");
                        arrAllCols.Add("NHOM4");
                        arrAllCols.Add("NHOM5");
                        arrAllCols.Add("CHITIEU_ID");
                        arrAllCols.Add("CHI_TIEU");
                        arrAllCols.Add("MA_NTE");
                        arrAllCols.Add("TYGIA_TTE");
                        arrAllCols.Add("TYGIA_HT");
                        arrAllCols.Add("MA_SO");
                        arrAllCols.Add("GHI_CHU");
                        arrAllCols.Add("THUYETMINH");
                        break;
                    default:
                        break;
                }
                // MA_DONVI is appended for every report type.
                arrAllCols.Add("MA_DONVI");

                // The first code list is the same for every subsystem.
                arrMaDMChuan1.Clear();
                arrMaDMChuan1.Add("MA_TK");
                arrMaDMChuan1.Add("MA_TKDU");
                arrMaDMChuan1.Add("MA_DTPN");
                arrMaDMChuan1.Add("MA_NDTPN");
                arrMaDMChuan1.Add("MA_PBAN");
                arrMaDMChuan1.Add("MA_KMCP");
                arrMaDMChuan1.Add("MA_MUC");
                arrMaDMChuan1.Add("MA_DTTH");
                arrMaDMChuan1.Add("MA_NDTTH");
                arrMaDMChuan1.Add("MA_NVON");
                arrMaDMChuan1.Add("MA_NNVON");
                arrMaDMChuan1.Add("MA_NNVON2");
                arrMaDMChuan1.Add("MA_CHUONG");
                arrMaDMChuan1.Add("MA_LOAI");
                arrMaDMChuan1.Add("MA_LOAIKHOAN");
                arrMaDMChuan1.Add("MA_KCHI");
                arrMaDMChuan1.Add("MA_HMCT");
                arrMaDMChuan1.Add("MA_NTN");
                arrMaDMChuan1.Add("MA_CPXD");
                arrMaDMChuan1.Add("MA_NCPHI");
                arrMaDMChuan1.Add("MA_DUAN");
                arrMaDMChuan1.Add("MA_HDKT");
                arrMaDMChuan1.Add("MA_HMDA");
                arrMaDMChuan1.Add("MA_HMGN");
                arrMaDMChuan1.Add("MA_HTCV");
                arrMaDMChuan1.Add("MA_CTMT");
                arrMaDMChuan1.Add("MA_LQ2");
                arrMaDMChuan1.Add("MA_NLQ2");
                arrMaDMChuan1.Add("USER_NAME");
                arrMaDMChuan1.Add("MA_DONVI");

                // The second code list starts with eleven common codes. VTHH and CCDC then add an
                // identical list, LUONG adds that list plus four staff and job codes, TSCD adds
                // its own asset codes, and KTCB adds nothing.
                arrMaDMChuan2.Clear();
                arrMaDMChuan2.Add("TKNB_NO");
                arrMaDMChuan2.Add("TKNB_CO");
                arrMaDMChuan2.Add("MA_DVT");
                arrMaDMChuan2.Add("MA_NVU");
                arrMaDMChuan2.Add("MA_LOAIDT");
                arrMaDMChuan2.Add("MA_TNB");
                arrMaDMChuan2.Add("MA_QUY");
                arrMaDMChuan2.Add("MA_THANG");
                arrMaDMChuan2.Add("MA_CTU");
                arrMaDMChuan2.Add("USER_NAME");
                arrMaDMChuan2.Add("MA_DONVI");
                if (phanheKT == "VTHH")
                {
                    arrMaDMChuan2.Add("MA_PTNX");
                    arrMaDMChuan2.Add("MA_KHO");
                    arrMaDMChuan2.Add("MA_VTU");
                    arrMaDMChuan2.Add("MA_NVTU");
                    arrMaDMChuan2.Add("MA_LVTU");
                    arrMaDMChuan2.Add("MA_LOHANG");
                    arrMaDMChuan2.Add("MA_THUE");
                    arrMaDMChuan2.Add("MA_DTPN");
                    arrMaDMChuan2.Add("MA_NDTPN");
                    arrMaDMChuan2.Add("MA_KMCP");
                    arrMaDMChuan2.Add("MA_MUC");
                    arrMaDMChuan2.Add("MA_DTTH");
                    arrMaDMChuan2.Add("MA_NDTTH");
                    arrMaDMChuan2.Add("MA_NVON");
                    arrMaDMChuan2.Add("MA_NNVON");
                    arrMaDMChuan2.Add("MA_NNVON2");
                    arrMaDMChuan2.Add("MA_CHUONG");
                    arrMaDMChuan2.Add("MA_LOAI");
                    arrMaDMChuan2.Add("MA_LOAIKHOAN");
                    arrMaDMChuan2.Add("MA_KCHI");
                    arrMaDMChuan2.Add("MA_HMCT");
                    arrMaDMChuan2.Add("MA_NTN");
                    arrMaDMChuan2.Add("MA_CPXD");
                    arrMaDMChuan2.Add("MA_NCPHI");
                    arrMaDMChuan2.Add("MA_DUAN");
                    arrMaDMChuan2.Add("MA_HDKT");
                    arrMaDMChuan2.Add("MA_HMDA");
                    arrMaDMChuan2.Add("MA_HMGN");
                    arrMaDMChuan2.Add("MA_HTCV");
                    arrMaDMChuan2.Add("MA_PBAN");
                    arrMaDMChuan2.Add("MA_CTMT");
                }
                if (phanheKT == "CCDC")
                {
                    arrMaDMChuan2.Add("MA_PTNX");
                    arrMaDMChuan2.Add("MA_KHO");
                    arrMaDMChuan2.Add("MA_VTU");
                    arrMaDMChuan2.Add("MA_NVTU");
                    arrMaDMChuan2.Add("MA_LVTU");
                    arrMaDMChuan2.Add("MA_LOHANG");
                    arrMaDMChuan2.Add("MA_THUE");
                    arrMaDMChuan2.Add("MA_DTPN");
                    arrMaDMChuan2.Add("MA_NDTPN");
                    arrMaDMChuan2.Add("MA_KMCP");
                    arrMaDMChuan2.Add("MA_MUC");
                    arrMaDMChuan2.Add("MA_DTTH");
                    arrMaDMChuan2.Add("MA_NDTTH");
                    arrMaDMChuan2.Add("MA_NVON");
                    arrMaDMChuan2.Add("MA_NNVON");
                    arrMaDMChuan2.Add("MA_NNVON2");
                    arrMaDMChuan2.Add("MA_CHUONG");
                    arrMaDMChuan2.Add("MA_LOAI");
                    arrMaDMChuan2.Add("MA_LOAIKHOAN");
                    arrMaDMChuan2.Add("MA_KCHI");
                    arrMaDMChuan2.Add("MA_HMCT");
                    arrMaDMChuan2.Add("MA_NTN");
                    arrMaDMChuan2.Add("MA_CPXD");
                    arrMaDMChuan2.Add("MA_NCPHI");
                    arrMaDMChuan2.Add("MA_DUAN");
                    arrMaDMChuan2.Add("MA_HDKT");
                    arrMaDMChuan2.Add("MA_HMDA");
                    arrMaDMChuan2.Add("MA_HMGN");
                    arrMaDMChuan2.Add("MA_HTCV");
                    arrMaDMChuan2.Add("MA_PBAN");
                    arrMaDMChuan2.Add("MA_CTMT");
                }
                if (phanheKT == "LUONG")
                {
                    arrMaDMChuan2.Add("MA_PTNX");
                    arrMaDMChuan2.Add("MA_KHO");
                    arrMaDMChuan2.Add("MA_VTU");
                    arrMaDMChuan2.Add("MA_NVTU");
                    arrMaDMChuan2.Add("MA_LVTU");
                    arrMaDMChuan2.Add("MA_LOHANG");
                    arrMaDMChuan2.Add("MA_THUE");
                    arrMaDMChuan2.Add("MA_DTPN");
                    arrMaDMChuan2.Add("MA_NDTPN");
                    arrMaDMChuan2.Add("MA_KMCP");
                    arrMaDMChuan2.Add("MA_MUC");
                    arrMaDMChuan2.Add("MA_DTTH");
                    arrMaDMChuan2.Add("MA_NDTTH");
                    arrMaDMChuan2.Add("MA_NVON");
                    arrMaDMChuan2.Add("MA_NNVON");
                    arrMaDMChuan2.Add("MA_NNVON2");
                    arrMaDMChuan2.Add("MA_CHUONG");
                    arrMaDMChuan2.Add("MA_LOAI");
                    arrMaDMChuan2.Add("MA_LOAIKHOAN");
                    arrMaDMChuan2.Add("MA_KCHI");
                    arrMaDMChuan2.Add("MA_HMCT");
                    arrMaDMChuan2.Add("MA_NTN");
                    arrMaDMChuan2.Add("MA_CPXD");
                    arrMaDMChuan2.Add("MA_NCPHI");
                    arrMaDMChuan2.Add("MA_DUAN");
                    arrMaDMChuan2.Add("MA_HDKT");
                    arrMaDMChuan2.Add("MA_HMDA");
                    arrMaDMChuan2.Add("MA_HMGN");
                    arrMaDMChuan2.Add("MA_HTCV");
                    arrMaDMChuan2.Add("MA_PBAN");
                    arrMaDMChuan2.Add("MA_CTMT");
                    arrMaDMChuan2.Add("MA_CBO");
                    arrMaDMChuan2.Add("MA_NCBO");
                    arrMaDMChuan2.Add("MA_CV");
                    arrMaDMChuan2.Add("MA_NCC");
                }
                if (phanheKT == "TSCD")
                {
                    arrMaDMChuan2.Add("SO_THE");
                    arrMaDMChuan2.Add("TK_NGIA");
                    arrMaDMChuan2.Add("MA_STATE");
                    arrMaDMChuan2.Add("MA_LYDOTG");
                    arrMaDMChuan2.Add("MA_PBAN");
                    arrMaDMChuan2.Add("MA_NTSCD");
                    arrMaDMChuan2.Add("MA_DTPN");
                    arrMaDMChuan2.Add("MA_NDTPN");
                    arrMaDMChuan2.Add("MA_KMCP");
                    arrMaDMChuan2.Add("MA_MUC");
                    arrMaDMChuan2.Add("MA_DTTH");
                    arrMaDMChuan2.Add("MA_NDTTH");
                    arrMaDMChuan2.Add("MA_NVON");
                    arrMaDMChuan2.Add("MA_NNVON");
                    arrMaDMChuan2.Add("MA_NNVON2");
                    arrMaDMChuan2.Add("MA_CHUONG");
                    arrMaDMChuan2.Add("MA_LOAI");
                    arrMaDMChuan2.Add("MA_LOAIKHOAN");
                    arrMaDMChuan2.Add("MA_NTN");
                    arrMaDMChuan2.Add("MA_NCPHI");
                    arrMaDMChuan2.Add("MA_DUAN");
                    arrMaDMChuan2.Add("TKNO_GTHM");
                    arrMaDMChuan2.Add("TKCO_GTHM");
                    arrMaDMChuan2.Add("TKNO_KH");
                    arrMaDMChuan2.Add("TKCO_KH");
                }
                // LoadDtCol and LoadDtGroup run only after arrAllCols and both code lists are
                // filled.
                LoadDtCol();

                // The flag is reset before LoadDtGroup, and the fallback query below runs only
                // when it is still false afterwards.
                taoNHOM_Sochitiet = false;
                LoadDtGroup();
                // The group rows are copied, so swapping in the fallback table below changes only
                // this local copy and leaves m_dtGroup untouched.
                DataTable dt_group = m_dtGroup.Copy();
                if (dt_group.Rows.Count == 0 && !taoNHOM_Sochitiet)
                {
                    //NAMEGROUP ánh xạ bên DM_BAOCAO, kiểm tra xem có nhóm quý, tháng thì sẽ chạy query mới
                    string sql = "select \"CHON\",\"FIELD_ID\",\"FIELD_CAP\",\"NAMEGROUP\", \"VI_TRI\", \"FIELD_LEN\", \"FONTFACE\"," +
                               "\"FONTSTYLE\", \"FONTSIZE\",  \"BGCOLOR\", \"FORECOLOR\", \"WIDTH\", \"FIELD_TYPE\", \"HIDDENCOL\" as \"Show\", \"SHOW_GROUPVALUE\"" +
                               " from \"FD_FLD\"  where \"MA_BIEU\" = '" + escapeSqlText(Mabieu) + "' and substring(\"FIELD_ID\" from 1 for 4) = 'NHOM' order by \"FIELD_NUMB\"";
                    dt_group = supportDR.m_getData.GetDataTableBySql(sql);
                }
                // The flag becomes true as soon as one group row has NAMEGROUP MA_QUY or MA_THANG,
                // and the loop stops at the first match.
                coNhomtheo_QUY_THANG = false;
                for (int i = 0; i < dt_group.Rows.Count; i++)
                {
                    if (dt_group.Rows[i]["NAMEGROUP"].ToString() == "MA_QUY" || dt_group.Rows[i]["NAMEGROUP"].ToString() == "MA_THANG")
                    {
                        coNhomtheo_QUY_THANG = true;
                        break;
                    }
                }
                // Temp tables are created only when isDataChanged is set; each subsystem picks the
                // view to copy, and the keys match _dictView_tempTbl.
                if (!sudung_QueryADataset && isDataChanged)
                {
                    if (phanheKT == "KTCB")
                    {
                        if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                        {
                            createTableTemp("\"VW_for_Report_NKCHUNG\"");
                        }
                        else if (coNhomtheo_QUY_THANG)//in theo quý, thang
                        {
                            // For KTCB grouped by quarter or month, the function is given its
                            // argument list. For report year 2020 and template B01, the second
                            // argument is (2020, 'B01').
                            createTableTemp("getTotalData_KTCB", "(" + frmParent.m_strNamBC + ", '" + escapeSqlText(Ma_MauBC) + "')");
                        }
                        else
                        {
                            createTableTemp("\"VW_Total_KTCB\"");//form khác VW_Total_KTCB đã được xử lý
                        }
                    }
                    else if (phanheKT == "VTHH")
                    {
                        if (Mabieu == "BKE_CTCT")
                        {
                            createTableTemp("\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\"");
                        }
                        else
                        {
                            createTableTemp("\"VW_Total_VTHH\"");
                        }
                    }
                    else if (phanheKT == "CCDC")
                    {
                        if (Mabieu == "BKE_CTCT")
                        {
                            createTableTemp("\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\"");
                        }
                        else
                        {
                            createTableTemp("\"VW_Total_CCDC\"");
                        }
                    }
                    else if (phanheKT == "LUONG")
                    {
                        if (Mabieu == "BKE_CTCT")
                        {
                            createTableTemp("\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\"");
                        }
                        else
                        {
                            // Non-BKE_CTCT payroll reports need two temp tables, the regular
                            // payroll total and the retroactive payroll total.
                            createTableTemp("\"VW_Total_LUONG\"");

                            createTableTemp("\"VW_Total_LUONGTRUYLINH\"");
                        }
                    }
                    else if (phanheKT == "TSCD")
                    {
                        // Fixed-asset reports always create both the asset total table and the
                        // VW_KH_HM table.
                        createTableTemp("\"VW_Total_TSCD\"");
                        createTableTemp("\"VW_KH_HM\"");
                    }
                }

                //chỉ load dataset khi báo cáo thay đổi thì mới load lại để giảm tải
                try
                {
                    if (sudung_QueryADataset && isDataChanged)
                    {
                        dsTotalView.Clear();
                        dsTotalView.Tables.Clear();
                        if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                        {
                            DataTable dt_Total_View_SONKC = supportDR.m_getData.GetDataTableBySql("select * from \"VW_for_Report_NKCHUNG\"");
                            dt_Total_View_SONKC.TableName = "dtView";
                            dsTotalView.Tables.Add(dt_Total_View_SONKC);
                        }
                        else
                        {
                            DataTable dt_Total_View = supportDR.m_getData.GetDataTableBySql("select * from \"VW_Total_KTCB\"");
                            dt_Total_View.TableName = "dtView";
                            dsTotalView.Tables.Add(dt_Total_View);

                            DataTable dt_GetTotalLuyke = null;
                            if (coNhomtheo_QUY_THANG)//in theo quý, thang
                            {
                                dt_GetTotalLuyke = supportDR.m_getData.GetDataTableBySql("select * from getTotalData_KTCB(" + frmParent.m_strNamBC + ", '" + escapeSqlText(Ma_MauBC) + "')");
                            }
                            else
                            {
                                dt_GetTotalLuyke = dt_Total_View.Clone();
                            }

                            dt_GetTotalLuyke.TableName = "dtFunctionView";
                            dsTotalView.Tables.Add(dt_GetTotalLuyke);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while filling dsTotalView is only shown; unlike the outer catch,
                    // the load then goes on to the printers, margins and build.
                    alert.showDialog(ex.Message, alertStyle.FAIL);
                }
                // Printers are loaded after the data setup and before the margins are read from
                // the report row.
                LoadInstalledPrinters();
                // This reads row 0 without checking the row count; with no matching DM_BAOCAO row
                // it throws and lands in the outer catch, which reports it and stops the load
                // before the build.
                if (dtBaocao.Rows[0]["LEFTMARGIN"].ToString() != "")
                    LeftMargin = Convert.ToInt32(dtBaocao.Rows[0]["LEFTMARGIN"].ToString()) / 10d;//dt là mm
                if (dtBaocao.Rows[0]["TOPMARGIN"].ToString() != "")
                    TopMargin = Convert.ToInt32(dtBaocao.Rows[0]["TOPMARGIN"].ToString()) / 10d;
                if (dtBaocao.Rows[0]["BOTTOMMARGIN"].ToString() != "")
                    BottomMargin = Convert.ToInt32(dtBaocao.Rows[0]["BOTTOMMARGIN"].ToString()) / 10d;
                // The right margin is fixed at 0.5 and is not read from the report row.
                RightMargin = 0.5;
                if (nhomChaLoaikhoan)
                {
                    // Maps each budget subitem to its parent item. Add throws on a duplicate
                    // MA_LOAIKHOAN, and the outer catch then reports it and stops the load.
                    htLoaikhoan.Clear();
                    // The tree is emptied together with the map, so parent items from a previous
                    // report are not kept.
                    tvB02_1H.Nodes.Clear();
                    string sql_str = @"select ""MA_LOAIKHOAN"", ""MA_LOAI"" from ""DM_LOAIKHOAN"" where ""MA_LOAI"" is not null and ""MA_LOAI"" <> ''";
                    DataTable dt_loaikhoan = supportDR.m_getData.GetDataTableBySql(sql_str);
                    for (int i = 0; i < dt_loaikhoan.Rows.Count; i++)
                    {
                        htLoaikhoan.Add(dt_loaikhoan.Rows[i][0].ToString(), dt_loaikhoan.Rows[i][1].ToString());
                    }
                }
                // The print-part combo box is shown and emptied here; its items are not added in
                // this method.
                if (sudung_chiaphan_tudong)//chia phần tự động khi báo cáo quá dài
                {
                    tsCbbPhanIn.Visible = true;
                    tsCbbPhanIn.Items.Clear();
                    tsCbbPhanIn.SelectedIndexChanged += new EventHandler(tsCbbPhanIn_SelectedIndexChanged);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the settings block clears isLoadForm and returns, so no worker
                // thread or waiting dialog is started.
                alert.showDialog(ex.Message, alertStyle.FAIL);
                isLoadForm = false;
                return;
            }

            // Each subsystem starts its own build method on a new thread, and ShowDialog blocks
            // here until the waiting dialog closes. Only after that is the chart given
            // dtDataSourceGraPhics, dtableColsGraPhics and tileGraphics.
            if (phanheKT == "VTHH")
            {
                Thread thr = new Thread(new ThreadStart(createReport_VTHH));
                thr.Start();
                dialogWating = new frmWaiting();
                dialogWating.ShowDialog();
                if (blXemBieuDo)
                    gp.AddToParentForm(dtDataSourceGraPhics, dtableColsGraPhics, tileGraphics);
            }
            else if (phanheKT == "CCDC")
            {
                Thread thr = new Thread(new ThreadStart(createReport_CCDC));
                thr.Start();
                dialogWating = new frmWaiting();
                dialogWating.ShowDialog();
                if (blXemBieuDo)
                    gp.AddToParentForm(dtDataSourceGraPhics, dtableColsGraPhics, tileGraphics);
            }
            else if (phanheKT == "LUONG")
            {
                Thread thr_Luong = new Thread(new ThreadStart(createReport_LUONG));
                thr_Luong.Start();
                dialogWating = new frmWaiting();
                dialogWating.ShowDialog();
                if (blXemBieuDo)
                    gp.AddToParentForm(dtDataSourceGraPhics, dtableColsGraPhics, tileGraphics);
            }
            else if (phanheKT == "TSCD")
            {
                Thread thrTSCD = new Thread(new ThreadStart(createReport_TSCD));
                thrTSCD.Start();
                dialogWating = new frmWaiting();
                dialogWating.ShowDialog();
                if (blXemBieuDo)
                    gp.AddToParentForm(dtDataSourceGraPhics, dtableColsGraPhics, tileGraphics);
            }
            else if (frmTotalReport.isExportXML)//không load chiều cao form nếu chỉ xuất là XML
                createReport();
            else
            {
                Thread thr = new Thread(new ThreadStart(createReport));
                thr.Start();
                dialogWating = new frmWaiting();
                dialogWating.ShowDialog();
                if (blXemBieuDo)
                    gp.AddToParentForm(dtDataSourceGraPhics, dtableColsGraPhics, tileGraphics);
            }
            // Reached after whichever build branch ran; it is skipped only by the early returns.
            isLoadForm = false;

        }
    }
}
