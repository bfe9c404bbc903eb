/*
 * Writes one voucher's header values and detail rows either into an Excel workbook opened from a
 * file or into a DataTable passed to ExportXML along with a Hashtable of header fields. Detail
 * rows come from XoaBoBanGhiTrang and are read only up to the first row whose PR_KEY is null,
 * DBNull or blank. The Excel paths grow or shrink the template's detail block and store the
 * resulting shift in the numRowAdd field, which then offsets every footer cell written afterwards.
 * The XML paths add defaults to the caller's Hashtable only for keys it lacks, so values set
 * earlier win, and they pick a tax or non-tax template name from the summed amounts. The flags
 * blIsThucChi, blIsTamUng, blIsChuyenKhoan and blIsTienMat, plus isodongthua and TONGTIENSO, are
 * form fields read by these methods.
 */
using System;
using System.Data;
using IFS2008_Controls;
using System.Collections;
using System.Windows.Forms;
using IFS2008_Util;
using Excel = Microsoft.Office.Interop.Excel;

namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        //Thanh toan
        /// <summary>
        /// giay rut du toan ngan sach
        /// </summary>
        /// <param name="htbContainAllNewValue"></param>
        private void ExportGRutDuToanNganSach_A(string

sFileName, Hashtable htbContainAllNewValue)
{
// Fills the Excel template named by sFileName in a fixed order: header cells, then one sheet row
// per detail record from row 16, then footer cells shifted by numRowAdd, then the check boxes, and
// finally a save. Any exception is passed with the Excel objects to CloseAppWhenErr. The objects
// start as null, so that handler receives null for any reference OpenApp had not yet set.
Excel.ApplicationClass oExcel = null;
Excel.Workbook oBook = null;
Excel._Worksheet oSheet = null;
try
{
// OpenApp sets all three Excel references through ref, and every cell write below depends on it
// having succeeded.
OpenApp(ref oExcel, ref oBook, ref oSheet, sFileName);
// Header values are read with ToString, so a key missing from the Hashtable throws a
// NullReferenceException that ends in CloseAppWhenErr.
oExcel.Cells[6, "K"] = SETVALUECELL(oSheet, "K", 6, htbContainAllNewValue["NIENDO"].ToString(),
true);
oExcel.Cells[5, "K"] = SETVALUECELL(oSheet, "K", 5, htbContainAllNewValue["SOCT"].ToString(),
true);
oExcel.Cells[8, "B"] = SETVALUECELL(oSheet, "B", 8, htbContainAllNewValue["TENDONVI"].ToString(),
true);
oExcel.Cells[9, "B"] = SETVALUECELL(oSheet, "B", 9, htbContainAllNewValue["SOTAIKHOAN"].
ToString(), true);
oExcel.Cells[9, "G"] = SETVALUECELL(oSheet, "G", 9, htbContainAllNewValue["TENKHOBACNN"].
ToString(), true);
oExcel.Cells[10, "B"] = SETVALUECELL(oSheet, "B", 10, htbContainAllNewValue["TENCTMT"].
ToString(), true);
oExcel.Cells[11, "I"] = SETVALUECELL(oSheet, "I", 11, htbContainAllNewValue["MACTMT"].
ToString(), true);
// Detail rows are written from sheet row 16; soluongdong_min plus isodongthua is the row count the
// layout is measured against below.
int row = 16;
numRowAdd = 0;
int soluongdong_min = 11;
DataTable dtbData =

XoaBoBanGhiTrang();
// Three cases set the footer offset. With isodongthua at 2, 15 records exceed 13, so 2 rows are
// inserted at sheet row 29 and numRowAdd becomes 2 + 2 = 4. With 12 records, 1 row is deleted from
// row 29 and numRowAdd becomes 2 - 1 = 1. With 5 records, 2 rows are deleted from row 22 and
// numRowAdd ends at 0. Exactly 13 records take the middle case, with a zero-row delete and an
// offset of 2.
if (dtbData.Rows.Count > (soluongdong_min +

isodongthua))
{
numRowAdd = dtbData.Rows.Count -

(soluongdong_min + isodongthua);
INSERTROWEXCEL(oSheet, row + soluongdong_min +

isodongthua, numRowAdd);
numRowAdd += isodongthua;
}
else if (dtbData.Rows.Count > soluongdong_min)
{ numRowAdd = isodongthua + soluongdong_min - dtbData.Rows.Count; DELETE_ROWEXCEL(oSheet,
dtbData.Rows.Count + 1 + row, numRowAdd); numRowAdd = isodongthua - numRowAdd; }
else
{
numRowAdd = isodongthua;
DELETE_ROWEXCEL(oSheet, dtbData.Rows.Count + 1 + row, numRowAdd);
numRowAdd = 0;
//disable value
}
decimal tongtien;
tongtien = 0;
// Each record fills one sheet row, and the loop stops at the first record with an empty PR_KEY, so
// later records are neither written nor added to tongtien. A DBNull or non-numeric SO_TIEN makes
// Convert.ToDecimal throw, which ends in the catch block.
foreach (DataRow dr in dtbData.Rows)
{
if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().
Trim() == "")
break;
string sNOIDUNG = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(),

dr["DIEN_GIAI"], dr["TEN_KMCP"]);
oExcel.Cells[row, "B"] = sNOIDUNG;
oExcel.Cells[row, "J"] = dr["NVON"].ToString();
oExcel.Cells[row, "G"] = dr["CHUONG"].ToString();
//danh muc
oExcel.Cells[row, "I"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
oExcel.Cells[row, "D"] = dr["KMCP"].ToString();
oExcel.Cells[row, "K"] = dr["SO_TIEN"];
oExcel.Cells[row, "K"] = dr["SO_TIEN"].ToString();
tongtien += Convert.ToDecimal(dr["SO_TIEN"]);
row++;
}
// Footer rows are template positions plus numRowAdd. The sum written here comes from the loop,
// while the value in row 28 is built by Dichso.dichso from the TONGTIENSO field.
oExcel.Cells[26 + numRowAdd, "K"] = tongtien;
string str_tienchu = "";
oExcel.Cells[28 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 28 + numRowAdd,
Dichso.dichso(ref str_tienchu, TONGTIENSO), true);
oExcel.Cells[30 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 30 + numRowAdd,
htbContainAllNewValue["TENDONVI_DOITAC"].ToString(), true);
oExcel.Cells[31 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 31 + numRowAdd,
htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
oExcel.Cells[32 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 32 + numRowAdd,
htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString(), true);
oExcel.Cells[33 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 33 + numRowAdd,
htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString(), false);
oExcel.Cells[34 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 34 + numRowAdd,
htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
oExcel.Cells[35 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 35 + numRowAdd,
htbContainAllNewValue["SOCMTND"].ToString(), true);
oExcel.Cells[35 + numRowAdd, "C"] = SETVALUECELL(oSheet, "C", 35 + numRowAdd,
GetFormatDate(htbContainAllNewValue["NGAYCAP"]), true);
oExcel.Cells[35 + numRowAdd, "H"] = SETVALUECELL(oSheet, "H", 35 + numRowAdd,
htbContainAllNewValue["NOICAP"].ToString(), true);
oExcel.Cells[47 + numRowAdd, "H"] = SETVALUECELL(oSheet, "H", 47 + numRowAdd,
htbContainAllNewValue["KETOANTRUONG"].ToString(), false);
oExcel.Cells[47 + numRowAdd, "J"] = SETVALUECELL(oSheet, "J", 47 + numRowAdd,
htbContainAllNewValue["THUTRUONGDONVI"].ToString(), false);
oExcel.Visible = true;
//CAC CHECKBOX
int top_o_thuchi_tungvu = 50;
int sizeO = 12;
// Each flag chooses SetCheckBox or SetUnCheckBox for one box. All boxes pass sizeO as the last two
// arguments and differ only in the first two numbers, with the second stepping by 20 from
// top_o_thuchi_tungvu for lower boxes.
if (blIsThucChi)
SetCheckBox(oSheet, 155, top_o_thuchi_tungvu, sizeO, sizeO);
else
SetUnCheckBox(oSheet, 155, top_o_thuchi_tungvu, sizeO, sizeO);
if (blIsTamUng)
SetCheckBox(oSheet, 254, top_o_thuchi_tungvu, sizeO, sizeO);
else
SetUnCheckBox(oSheet, 254, top_o_thuchi_tungvu, sizeO, sizeO);
if (blIsChuyenKhoan)
SetCheckBox(oSheet, 365, top_o_thuchi_tungvu, sizeO, sizeO);
else
SetUnCheckBox(oSheet, 365, top_o_thuchi_tungvu, sizeO, sizeO);
if (blIsTienMat)
SetCheckBox(oSheet, 365, top_o_thuchi_tungvu + 20, sizeO, sizeO);
else
SetUnCheckBox(oSheet, 365, top_o_thuchi_tungvu + 20, sizeO, sizeO);
// These two boxes are always drawn unchecked, whatever the flags hold.
SetUnCheckBox(oSheet, 254, top_o_thuchi_tungvu + 20, sizeO, sizeO);
SetUnCheckBox(oSheet, 254, top_o_thuchi_tungvu + 40, sizeO, sizeO);

// Reached only when every earlier step succeeded; any failure skips the save and goes to
// CloseAppWhenErr.
oBook.Save();
}
catch (Exception lex)
{
CloseAppWhenErr(oExcel, oBook, oSheet, sFileName, lex);
}
}
        //End Thanh toan
        private void ExportGRutDuToanNganSach_A_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            // Builds a Hashtable and detail table for ExportXML instead of filling a sheet.
            // blIsTienMat is tested before blIsChuyenKhoan, so when both are set only this branch
            // runs, copying MASODVSDNS into MASODVSDNS_DOITAC and setting chuyenkhoanTienmat to 2.
            if (blIsTienMat)
            {
                htbContainAllNewValue["MASODVSDNS_DOITAC"] = htbContainAllNewValue["MASODVSDNS"];
                htbContainAllNewValue.Add("chuyenkhoanTienmat", 2);
            }
            else if (blIsChuyenKhoan)
            {
                // With blIsChuyenKhoan, the values of MASODVSDNS_DOITAC, SOTAIKHOAN_DOITAC and
                // TENDONVI_DOITAC overwrite MACAPNS, SOTAIKHOAN and TENDONVI in the caller's own
                // Hashtable, so the caller sees the changes after return. These lines run before
                // the try block, so an exception here reaches the caller rather than the alert.
                if (!htbContainAllNewValue.Contains("chuyenkhoanTienmat"))
                    htbContainAllNewValue.Add("chuyenkhoanTienmat", 0);
                string masodvsdns_DOITAC = htbContainAllNewValue["MASODVSDNS_DOITAC"].ToString();
                htbContainAllNewValue["MACAPNS"] = masodvsdns_DOITAC;
                htbContainAllNewValue["SOTAIKHOAN"] = htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString();
                htbContainAllNewValue["TENDONVI"] = htbContainAllNewValue["TENDONVI_DOITAC"].ToString();
            }
            else if (!htbContainAllNewValue.Contains("chuyenkhoanTienmat"))
                htbContainAllNewValue.Add("chuyenkhoanTienmat", 3);
            // LOAI is always overwritten with 0, while the keys below are added only when absent,
            // which keeps any value the caller set earlier.
            htbContainAllNewValue["LOAI"] = 0;
            if (!htbContainAllNewValue.Contains("soChungTu"))
                htbContainAllNewValue.Add("soChungTu", "C202_282842");
            // thucchiTamung is set to 1 or 0 only when exactly one of blIsThucChi and blIsTamUng
            // is true. With both or neither set, the key stays as the caller left it, possibly
            // absent.
            if (!blIsThucChi && blIsTamUng)
            {
                if (!htbContainAllNewValue.Contains("thucchiTamung"))
                    htbContainAllNewValue.Add("thucchiTamung", 1);
            }
            else if (blIsThucChi && !blIsTamUng)
            {
                if (!htbContainAllNewValue.Contains("thucchiTamung"))
                    htbContainAllNewValue.Add("thucchiTamung", 0);
            }
            if (!htbContainAllNewValue.Contains("typeChungTu"))
                htbContainAllNewValue.Add("typeChungTu", 1);
            if (!htbContainAllNewValue.Contains("gnTaiLieuId"))
                htbContainAllNewValue.Add("gnTaiLieuId", 423);
            try
            {
                // Repeats the Excel method's three-case arithmetic but only updates the numRowAdd
                // field; no sheet rows are inserted or deleted here.
                int row = 16;
                numRowAdd = 0;
                int soluongdong_min = 11;
                DataTable dtbData = XoaBoBanGhiTrang();
                if (dtbData.Rows.Count > (soluongdong_min + isodongthua))
                {
                    numRowAdd = dtbData.Rows.Count - (soluongdong_min + isodongthua);
                    numRowAdd += isodongthua;
                }
                else if (dtbData.Rows.Count > soluongdong_min)
                {
                    numRowAdd = isodongthua + soluongdong_min - dtbData.Rows.Count;
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    numRowAdd = 0;
                }
                decimal tiensothue = 0, tiensokhongthue = 0;
                // The three extra columns must be added before Clone so that dtb's schema includes
                // them. They are added to the table XoaBoBanGhiTrang returned.
                dtbData.Columns.Add("dvNhantien", typeof(double));
                dtbData.Columns.Add("dvNopthue", typeof(double));
                dtbData.Columns.Add("maHang", typeof(string));
                DataTable dtb = dtbData.Clone();
                int i = 0;
                foreach (DataRow dr in dtbData.Rows)
                {
                    i++;
                    DataRow drnew = dtb.NewRow();
                    // ItemArray copies every column, including the new empty ones, before selected
                    // fields are overwritten. Because i rises before the PR_KEY check, maHang
                    // numbers the kept rows from 1 in order, for example "1", "2", "3", once the
                    // string column converts the int.
                    drnew.ItemArray = dr.ItemArray;
                    // The first record with an empty PR_KEY ends the loop, and its prepared drnew
                    // is dropped because Rows.Add is never reached.
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                        break;
                    string sNOIDUNG = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(), dr["DIEN_GIAI"], dr["TEN_KMCP"]);
                    // GetNoidung receives the same SHOWNOIDUNG, DIEN_GIAI and TEN_KMCP inputs as
                    // in the Excel form, and its result replaces TEN_KMCP in the exported row.
                    drnew["TEN_KMCP"] = sNOIDUNG;
                    drnew["NVON"] = dr["NVON"].ToString();
                    drnew["CHUONG"] = dr["CHUONG"].ToString();
                    drnew["LOAIKHOAN"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                    drnew["KMCP"] = dr["KMCP"].ToString();
                    // In this variant both split columns stay 0 on every row; only the running tax
                    // and non-tax totals depend on the account test.
                    drnew["dvNhantien"] = 0;
                    drnew["dvNopthue"] = 0;
                    drnew["SO_TIEN"] = dr["SO_TIEN"];
                    drnew["maHang"] = i;
                    // Lines whose contra account starts with "333" count as tax; shorter or empty
                    // values count as non-tax.
                    if (dr["TK_DOI_UNG"].ToString().StartsWith("333", StringComparison.Ordinal))
                    {
                        tiensothue += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    else
                    {
                        tiensokhongthue += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    row++;
                    dtb.Rows.Add(drnew);
                }
                // NGAY_CTU falls back to frmParent.m_htBienht, read through the type name, only
                // when the caller did not provide it.
                if (!htbContainAllNewValue.Contains("NGAY_CTU"))
                    htbContainAllNewValue.Add("NGAY_CTU", frmParent.m_htBienht["NGAY_CTU"]);
                // A positive tax sum, such as one row of 500 whose TK_DOI_UNG is "3331", selects
                // the "RutDuToanNganSach_A_XML_THUE" template name. A zero or negative sum selects
                // the plain one.
                if (tiensothue > 0)
                {
                    ExportXML(sFileName, "RutDuToanNganSach_A_XML_THUE", htbContainAllNewValue, dtb);
                }
                else
                    ExportXML(sFileName, "RutDuToanNganSach_A_XML", htbContainAllNewValue, dtb);
            }
            catch (Exception lex)
            {
                // Errors inside the try are shown as an error dialog with the exception message
                // and are not rethrown, so the caller gets no signal of the failure.
                alert.showDialog(lex.Message, alertStyle.Error);
            }
        }
        /// <summary>
        /// Follows ExportGRutDuToanNganSach_A_XML for the Hashtable defaults and the row copy, with
        /// a different default gnTaiLieuId and a wider tax test. It also splits each amount into
        /// dvNopthue or dvNhantien, and adds Dichso.dichso results to the Hashtable before choosing
        /// between "RutDuToanNganSach_XML_THUE" and "RutDuToanNganSach_XML".
        /// </summary>
        private void ExportGRutDuToanNganSach_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            if (blIsTienMat)
            {
                htbContainAllNewValue["MASODVSDNS_DOITAC"] = htbContainAllNewValue["MASODVSDNS"];
                htbContainAllNewValue.Add("chuyenkhoanTienmat", 2);
            }
            else if (blIsChuyenKhoan)
            {
                if (!htbContainAllNewValue.Contains("chuyenkhoanTienmat"))
                    htbContainAllNewValue.Add("chuyenkhoanTienmat", 0);
                string masodvsdns_DOITAC = htbContainAllNewValue["MASODVSDNS_DOITAC"].ToString();
                htbContainAllNewValue["MACAPNS"] = masodvsdns_DOITAC;
                htbContainAllNewValue["SOTAIKHOAN"] = htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString();
                htbContainAllNewValue["TENDONVI"] = htbContainAllNewValue["TENDONVI_DOITAC"].ToString();
                
            }
            else if (!htbContainAllNewValue.Contains("chuyenkhoanTienmat"))
                htbContainAllNewValue.Add("chuyenkhoanTienmat", 3);
            htbContainAllNewValue["LOAI"] = 0;
            if (!htbContainAllNewValue.Contains("soChungTu"))
                htbContainAllNewValue.Add("soChungTu", "C202_282842");
            if (!blIsThucChi && blIsTamUng)
            {
                if (!htbContainAllNewValue.Contains("thucchiTamung"))
                    htbContainAllNewValue.Add("thucchiTamung", 1);
            }
            else if (blIsThucChi && !blIsTamUng)
            {
                if (!htbContainAllNewValue.Contains("thucchiTamung"))
                    htbContainAllNewValue.Add("thucchiTamung", 0);
            }
            if (!htbContainAllNewValue.Contains("typeChungTu"))
                htbContainAllNewValue.Add("typeChungTu", 1);
            if (!htbContainAllNewValue.Contains("gnTaiLieuId"))
                htbContainAllNewValue.Add("gnTaiLieuId", 500);
            try
            {
                int row = 16;
                numRowAdd = 0;
                int soluongdong_min = 11;
                DataTable dtbData = XoaBoBanGhiTrang();
                if (dtbData.Rows.Count > (soluongdong_min + isodongthua))
                {
                    numRowAdd = dtbData.Rows.Count - (soluongdong_min + isodongthua);
                    numRowAdd += isodongthua;
                }
                else if (dtbData.Rows.Count > soluongdong_min)
                {
                    numRowAdd = isodongthua + soluongdong_min - dtbData.Rows.Count;
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    numRowAdd = 0;
                }
                decimal tiensothue = 0, tiensokhongthue = 0;
                dtbData.Columns.Add("dvNhantien", typeof(double));
                dtbData.Columns.Add("dvNopthue", typeof(double));
                dtbData.Columns.Add("maHang", typeof(string));
                DataTable dtb = dtbData.Clone();
                int i = 0;
                foreach (DataRow dr in dtbData.Rows)
                {
                    i++;
                    DataRow drnew = dtb.NewRow();
                    drnew.ItemArray = dr.ItemArray;
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                        break;
                    string sNOIDUNG = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(),
dr["DIEN_GIAI"], dr["TEN_KMCP"]);
                    drnew["TEN_KMCP"] = sNOIDUNG;
                    drnew["NVON"] = dr["NVON"].ToString();
                    drnew["CHUONG"] = dr["CHUONG"].ToString();
                    drnew["LOAIKHOAN"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                    drnew["KMCP"] = dr["KMCP"].ToString();
                    drnew["SO_TIEN"] = dr["SO_TIEN"];
                    drnew["maHang"] = i;
                    // A row counts as tax when TK_DOI_UNG starts with "333" by ordinal comparison,
                    // or when TK_NO or TK_CO does where those columns exist. The Columns.Contains
                    // checks avoid an ArgumentException on tables without those columns, while
                    // TK_DOI_UNG is required. For example, a TK_NO of "3331" with SO_TIEN 200 puts
                    // 200 in dvNopthue and 0 in dvNhantien, and adds 200 to tiensothue.
                    if (dr["TK_DOI_UNG"].ToString().StartsWith("333", StringComparison.Ordinal)
|| (dtbData.Columns.Contains("TK_NO") && dr["TK_NO"].ToString().StartsWith("333", StringComparison.Ordinal))
|| (dtbData.Columns.Contains("TK_CO") && dr["TK_CO"].ToString().StartsWith("333", StringComparison.Ordinal)))
                    {
                        drnew["dvNopthue"] = dr["SO_TIEN"].ToString();
                        drnew["dvNhantien"] = 0;
                        tiensothue += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    else
                    {
                        drnew["dvNhantien"] = dr["SO_TIEN"].ToString();
                        tiensokhongthue += Convert.ToDecimal(dr["SO_TIEN"]);
                        drnew["dvNopthue"] = 0;
                    }
                    row++;
                    dtb.Rows.Add(drnew);
                }
                if (!htbContainAllNewValue.Contains("NGAY_CTU"))
                    htbContainAllNewValue.Add("NGAY_CTU", frmParent.m_htBienht["NGAY_CTU"]); 
                string sotienchu = "";
                // SOTIENCHU holds Dichso.dichso's result for TONGTIENSO, dbthue its result for the
                // tax total and dbdvhuong its result for the non-tax total. Each key is added only
                // if absent, and all three calls share the sotienchu variable passed by ref.
                if (!htbContainAllNewValue.Contains("SOTIENCHU"))
                    htbContainAllNewValue.Add("SOTIENCHU", Dichso.dichso(ref sotienchu, TONGTIENSO));
                //thue
                if (!htbContainAllNewValue.Contains("dbthue"))
                    htbContainAllNewValue.Add("dbthue", Dichso.dichso(ref sotienchu, tiensothue));
                //ko thue
                if (!htbContainAllNewValue.Contains("dbdvhuong"))
                    htbContainAllNewValue.Add("dbdvhuong", Dichso.dichso(ref sotienchu, tiensokhongthue));
                // As in the _A variant, a positive tax total selects the _THUE template name and
                // anything else selects the plain one.
                if (tiensothue > 0)
                {
                    ExportXML(sFileName, "RutDuToanNganSach_XML_THUE", htbContainAllNewValue, dtb);
                }
                else
                    ExportXML(sFileName, "RutDuToanNganSach_XML", htbContainAllNewValue, dtb);
            }
            catch (Exception lex)
            {
                alert.showDialog(lex.Message, alertStyle.Error);
            }
        }
        /// <summary>
        /// cam ket chi ngan sach nha nuoc
        /// </summary>
        /// <param name="htbContainAllNewValue"></param>
        private void ExportGCamketchiNSNN(string sFileName, Hashtable htbContainAllNewValue)
        {
            // Fills the Excel template from sFileName with header cells, one numbered row per
            // detail record from sheet row 23, totals shifted by numRowAdd and four unchecked
            // boxes, then saves. Exceptions go to CloseAppWhenErr. The grow or shrink step uses
            // the same three cases as ExportGRutDuToanNganSach_A but measures from row 23, so with
            // isodongthua at 2 and 15 records, 2 rows are inserted at sheet row 36.
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook oBook = null;
            Excel._Worksheet oSheet = null;
            try
            {
                OpenApp(ref oExcel, ref oBook, ref oSheet, sFileName);
                oExcel.Cells[7, "B"] = SETVALUECELL(oSheet, "B", 7, htbContainAllNewValue["TENDONVI"].
ToString(), true);
                oExcel.Cells[8, "B"] = SETVALUECELL(oSheet, "B", 8, htbContainAllNewValue["MASODVSDNS"].ToString(),
true);
                oExcel.Cells[10, "B"] = SETVALUECELL(oSheet, "B", 10, htbContainAllNewValue["TENKHOBACNN"].ToString(),
true);
                oExcel.Cells[12, "B"] = SETVALUECELL(oSheet, "B", 12, htbContainAllNewValue["TENDONVI_DOITAC"].ToString(),
true);
                oExcel.Cells[13, "B"] = SETVALUECELL(oSheet, "B", 13, htbContainAllNewValue["MA_DTPN_K"].ToString(),
true);
                oExcel.Cells[14, "B"] = SETVALUECELL(oSheet, "B", 14, htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString(), true);
                oExcel.Cells[15, "B"] = SETVALUECELL(oSheet, "B", 15, htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString(), true);
                oExcel.Cells[16, "B"] = SETVALUECELL(oSheet, "B", 16, htbContainAllNewValue["SOHOPDGIAY"].ToString(), true); //SO HOP DONG GỐC
                oExcel.Cells[17, "B"] = SETVALUECELL(oSheet, "B", 17, GetFormatDate(htbContainAllNewValue["NGAYKY_HDG"].ToString()), true);
                //NGAY KÝ HỢP ĐỒNG
                oExcel.Cells[18, "B"] = SETVALUECELL(oSheet, "B", 18, htbContainAllNewValue["SOHOPDCKC"].ToString(), true);//SO HOP DONG DUOC CAM KET CHI
                oExcel.Cells[19, "E"] = SETVALUECELL(oSheet, "E", 19, htbContainAllNewValue["GIATRIHDGIAY"].ToString(), true);
                oExcel.Cells[19, "L"] = SETVALUECELL(oSheet, "L", 19, htbContainAllNewValue["SOTIENCKCNT"].ToString(),
true);
                oExcel.Cells[5, "L"] = SETVALUECELL(oSheet, "L", 5, htbContainAllNewValue["NIENDO"].ToString(),
true);
oExcel.Cells[5, "J"] = SETVALUECELL(oSheet,"J",5,htbContainAllNewValue["SOCT"].ToString(),
true);

int row = 23;
int rowth = 1;
numRowAdd = 0;
int soluongdong_min = 11;
decimal tienngoaite = 0;
DataTable dtbData = XoaBoBanGhiTrang();
if (dtbData.Rows.Count > (soluongdong_min + isodongthua))
{
numRowAdd = dtbData.Rows.Count -
(soluongdong_min + isodongthua);
INSERTROWEXCEL(oSheet, row + soluongdong_min +
isodongthua, numRowAdd);
numRowAdd += isodongthua;
}
else if (dtbData.Rows.Count > soluongdong_min)
{
numRowAdd = isodongthua + soluongdong_min -
dtbData.Rows.Count;
DELETE_ROWEXCEL(oSheet, dtbData.Rows.Count + 1 + row,
numRowAdd);
numRowAdd = isodongthua - numRowAdd;
}
else
{
numRowAdd = isodongthua;
DELETE_ROWEXCEL(oSheet, dtbData.Rows.Count + 1 + row,
numRowAdd);
numRowAdd = 0;//disable value
}
foreach (DataRow dr in dtbData.Rows)
{
if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().
Trim() == "")
break;
string sNOIDUNG = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].
ToString(), dr["DIEN_GIAI"], dr["TEN_KMCP"]);
oExcel.Cells[row, "B"] = rowth;
rowth++;
oExcel.Cells[row, "C"] = dr["KMCP"].ToString();
oExcel.Cells[row, "E"] = dr["CHUONG"].ToString();
oExcel.Cells[row, "F"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
//danh muc
oExcel.Cells[row, "G"] = dr["CTMT"].ToString();
oExcel.Cells[row, "H"] = dr["NVON"].ToString();
oExcel.Cells[row, "I"] = dr["MA_NTE"].ToString();
oExcel.Cells[row, "J"] = dr["NGOAI_TE"].ToString();
tienngoaite += Convert.ToDecimal(dr["NGOAI_TE"]);
oExcel.Cells[row, "L"] = dr["SO_TIEN"];
row++;
}
// Column L gets the TONGTIENSO field rather than a sum of SO_TIEN, and column J gets the
// foreign-currency sum from the loop. The two writes below pass those same two amounts to
// Dichso.dichso.
oExcel.Cells[33 + numRowAdd, "L"] = TONGTIENSO;
oExcel.Cells[33 + numRowAdd, "J"] = tienngoaite;
string str_tienchu = "";
oExcel.Cells[35 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 35 + numRowAdd,
Dichso.dichso(ref str_tienchu, tienngoaite), true);
// str_tienchu is reset before the second Dichso.dichso call, as it was before the first.
str_tienchu = "";
oExcel.Cells[36 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 36 + numRowAdd,
Dichso.dichso(ref str_tienchu, TONGTIENSO), true);
oExcel.Visible = true;
int top_o_mungay_tungvu = 35;
int sizeO = 12;
// All four boxes are drawn unchecked regardless of any flag. They use two first-argument values
// and two offsets from top_o_mungay_tungvu.
SetUnCheckBox(oSheet, 234, top_o_mungay_tungvu + 5, sizeO, sizeO);
SetUnCheckBox(oSheet, 234, top_o_mungay_tungvu + 20, sizeO, sizeO);

SetUnCheckBox(oSheet, 150, top_o_mungay_tungvu + 5, sizeO, sizeO);
SetUnCheckBox(oSheet, 150, top_o_mungay_tungvu + 20, sizeO, sizeO);
// Reached only if every earlier step succeeded; any failure goes to CloseAppWhenErr without
// saving.
oBook.Save();
}
catch (Exception lex)
{
CloseAppWhenErr(oExcel, oBook, oSheet, sFileName, lex);
}
}
}
}
