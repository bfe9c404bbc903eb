/*
 * Builds payment-document exports for the print preview form. The _XML methods copy a data table
 * into a cloned table with extra per-row columns, put default keys into the caller's Hashtable
 * only where they are absent, and pass both to ExportXML with a template name. The two Excel
 * methods open a workbook through OpenApp, write header cells, grow or shrink the data block,
 * write rows and a footer, then show and save the workbook. Every method first compares the
 * table's row count with a fixed default count and stores the offset in the numRowAdd field, which
 * shifts the footer rows; isodongthua is a field that some methods set and others read as left by
 * an earlier call. Copying stops at the first row whose PR_KEY is null or blank, and outer errors
 * end in an alert dialog or CloseAppWhenErr.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;
using IFS2008_DataAccess;

using System.Xml.Serialization;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Excel = Microsoft.Office.Interop.Excel;

namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        /// <summary>
        /// Builds the rows and header values for the GUYNHIEMCHI_XML template, splitting each
        /// amount into a tax part or a payment part, and hands them to ExportXML.
        /// </summary>
        private void ExportGUYNHIEMCHI_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            try
            {
                // Each default is added only when the key is missing, so values the caller already
                // supplied win; the guard also matters because Hashtable.Add throws on a key that
                // is already present.
                if (!htbContainAllNewValue.Contains("dvNhantienLoai"))
                {
                    htbContainAllNewValue.Add("dvNhantienLoai", 0);
                }
                if (!htbContainAllNewValue.Contains("dvNhantienSotien"))
                {
                    htbContainAllNewValue.Add("dvNhantienSotien", 0);
                }
                if (!htbContainAllNewValue.Contains("dvTratienLoai"))
                {
                    htbContainAllNewValue.Add("dvTratienLoai", 0);
                }
                if (!htbContainAllNewValue.Contains("typeChungTu"))
                {
                    htbContainAllNewValue.Add("typeChungTu", 13);
                }
                if (!htbContainAllNewValue.Contains("gnTaiLieuId"))
                {
                    htbContainAllNewValue.Add("gnTaiLieuId", 421);
                }

                // Resetting the shared field here means the row-offset branches below see zero
                // extra rows, whatever an earlier export left in it.
                isodongthua = 0;

                int idInOdaT1 = 14;
                numRowAdd = 0;
                int isodongmacdinh = 29;
                DataTable dt = XoaBoBanGhiTrang();
                // In all three branches numRowAdd ends up as the row count beyond isodongmacdinh,
                // or 0; with isodongthua 0 and 35 rows it becomes 35 - 29 = 6, and with 20 rows it
                // becomes 0.
                if (dt.Rows.Count > (isodongmacdinh + isodongthua))
                {
                    numRowAdd = dt.Rows.Count - (isodongmacdinh + isodongthua);
                    numRowAdd += isodongthua;
                }
                else
                    if (dt.Rows.Count > isodongmacdinh)
                    {
                        numRowAdd = isodongthua + isodongmacdinh - dt.Rows.Count;
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else
                    {
                        numRowAdd = isodongthua;
                        numRowAdd = 0;
                    }
                Decimal ithanhToan = new decimal(); Decimal inopThue = new decimal();
                // The three columns are added to dt before Clone so that dtMain gets the same
                // schema and ItemArray copies line up column for column.
                dt.Columns.Add("nopThue", (typeof(Double)));
                dt.Columns.Add("thanhToan", (typeof(Double)));

                dt.Columns.Add("maHang", (typeof(String)));

                DataTable dtMain = dt.Clone();

                int masothutu = 0;
                // masothutu numbers the copied rows from 1 and is stored in maHang as the line
                // number.
                foreach (DataRow row in dt.Rows)
                {
                    ++masothutu;
                    DataRow rownew = dtMain.NewRow();
                    rownew.ItemArray = row.ItemArray;
                    // The null-or-blank PR_KEY checks end the whole loop, so every row after the
                    // first empty key is dropped as well.
                    if (row["PR_KEY"] == DBNull.Value) break;
                    if (row["PR_KEY"] == null) break;
                    if (row["PR_KEY"].ToString().Trim() == "") break;
                    rownew["DIEN_GIAI"] = row["DIEN_GIAI"].ToString();
                    rownew["SO_TIEN"] = row["SO_TIEN"].ToString();
                    rownew["maHang"] = masothutu;
                    // A row counts as tax when TK_DOI_UNG, or TK_NO or TK_CO where those columns
                    // exist, starts with "333"; for example, an amount of 500 on account 3331 goes
                    // to nopThue and adds 500 to inopThue, while thanhToan gets 0.
                    if (row["TK_DOI_UNG"].ToString().StartsWith("333", StringComparison.Ordinal) || (dt.Columns.Contains("TK_NO") && row["TK_NO"].ToString().StartsWith("333", StringComparison.Ordinal)) || (dt.Columns.Contains("TK_CO") && row["TK_CO"].ToString().StartsWith("333", StringComparison.Ordinal)))
                    {
                        rownew["nopThue"] = row["SO_TIEN"].ToString();
                        rownew["thanhToan"] = 0;
                        // The running totals inopThue and ithanhToan feed the dbthue and dbdvhuong
                        // keys after the loop.
                        inopThue += Convert.ToDecimal(rownew["nopThue"]);
                    }
                    else
                    {
                        rownew["nopThue"] = 0;
                        rownew["thanhToan"] = row["SO_TIEN"].ToString();
                        ithanhToan += Convert.ToDecimal(rownew["thanhToan"]);
                    }

                    idInOdaT1++;
                    dtMain.Rows.Add(rownew);
                }
                // NGAY_CTU falls back to the form's m_htBienht value, and DateTime.Parse on it
                // throws when the text is not a date, which the outer catch reports.
                if (!htbContainAllNewValue.Contains("NGAY_CTU"))
                    htbContainAllNewValue.Add("NGAY_CTU", m_htBienht["NGAY_CTU"]);
                DateTime dt_nam = DateTime.Parse(htbContainAllNewValue["NGAY_CTU"].ToString());
                int nammm = dt_nam.Month;
                // The month is written with two digits: March gives "03", while November stays
                // "11".
                if (nammm.ToString().Length == 2)
                {
                    if (!htbContainAllNewValue.Contains("dvNopthueKythue"))
                    {
                        htbContainAllNewValue.Add("dvNopthueKythue", "" + nammm + "");
                    }
                }
                else
                {

                    if (!htbContainAllNewValue.Contains("dvNopthueKythue"))
                    {
                        htbContainAllNewValue.Add("dvNopthueKythue", "0" + nammm + "");
                    }
                }

                string chu = "";
                // The TONGTIENSO key holds the Dichso.dichso result for the TONGTIENSO field here,
                // while the raw number goes under SOTIENSO below.
                if (!htbContainAllNewValue.Contains("TONGTIENSO"))
                {
                    htbContainAllNewValue.Add("TONGTIENSO", Dichso.dichso(ref chu, TONGTIENSO)
                    );
                }

                // dbthue and dbdvhuong hold the Dichso.dichso results for the tax total and the
                // payment total summed in the loop.
                if (!htbContainAllNewValue.Contains("dbthue"))
                {
                    htbContainAllNewValue.Add("dbthue", Dichso.dichso(ref chu, inopThue)
                    );
                }

                if (!htbContainAllNewValue.Contains("dbdvhuong"))
                {
                    htbContainAllNewValue.Add("dbdvhuong", Dichso.dichso(ref chu, ithanhToan)
                    );
                }
                if (!htbContainAllNewValue.Contains("SOTIENSO"))
                {
                    htbContainAllNewValue.Add("SOTIENSO", TONGTIENSO);
                }

                // ExportXML receives the Hashtable of header values and dtMain as the row data for
                // the named template.
                ExportXML(sFileName, "GUYNHIEMCHI_XML", htbContainAllNewValue, dtMain);
            }
            catch (Exception ex)
            {
                // Any failure, including a bad date or a non-numeric amount in Convert.ToDecimal,
                // ends here, and nothing is exported.
                alert.showDialog(ex.Message, alertStyle.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds numbered rows for the GRutTienMat_XML template and puts the total both as a
        /// number and as its Dichso.dichso result into the header values.
        /// </summary>
        private void ExportGRutTienMat_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            try
            {
                if (!htbContainAllNewValue.Contains("dvNhantienLoai"))
                {
                    htbContainAllNewValue.Add("dvNhantienLoai", 0);
                }
                if (!htbContainAllNewValue.Contains("dvNhantienSotien"))
                {
                    htbContainAllNewValue.Add("dvNhantienSotien", 0);
                }
                if (!htbContainAllNewValue.Contains("dvTratienLoai"))
                {
                    htbContainAllNewValue.Add("dvTratienLoai", 0);
                }
                if (!htbContainAllNewValue.Contains("typeChungTu"))
                {
                    htbContainAllNewValue.Add("typeChungTu", 16);
                }
                if (!htbContainAllNewValue.Contains("gnTaiLieuId"))
                {
                    htbContainAllNewValue.Add("gnTaiLieuId", 320);
                }
                // Unlike the other XML methods, isodongthua is not set here, so the branches read
                // the value left by the last method that set it; the result is still the row count
                // beyond 18, or 0.
                int idInOdaT1 = 17+0;
                numRowAdd = 0;
                int isodongmacdinh = 18;
                DataTable dt = XoaBoBanGhiTrang();
                if (dt.Rows.Count > (isodongmacdinh + isodongthua))
                {
                    numRowAdd = dt.Rows.Count - (isodongmacdinh + isodongthua);
                    numRowAdd += isodongthua;
                }
                else
                    if (dt.Rows.Count > isodongmacdinh)
                    {
                        // For example, with isodongthua 60 and 25 rows: 60 + 18 - 25 = 53, then 60
                        // - 53 = 7, which is 25 - 18.
                        numRowAdd = isodongthua + isodongmacdinh - dt.Rows.Count;
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else
                    {
                        numRowAdd = isodongthua;
                        numRowAdd = 0;
                    }
                // maHang is added before Clone so that dtMain carries the same extra column.
                dt.Columns.Add("maHang", (typeof(String)));

                DataTable dtMain = dt.Clone();

                int masothutu = 0;
                foreach (DataRow row in dt.Rows)
                {
                    ++masothutu;
                    DataRow rownew = dtMain.NewRow();
                    // ItemArray copies every source column first; the explicit assignments after
                    // the PR_KEY checks then set DIEN_GIAI, SO_TIEN and the line number.
                    rownew.ItemArray = row.ItemArray;
                    if (row["PR_KEY"] == DBNull.Value) break;
                    if (row["PR_KEY"] == null) break;
                    if (row["PR_KEY"].ToString().Trim() == "") break;
                    rownew["DIEN_GIAI"] = row["DIEN_GIAI"].ToString();
                    rownew["SO_TIEN"] = row["SO_TIEN"].ToString();
                    rownew["maHang"] = masothutu;

                    idInOdaT1++;
                    dtMain.Rows.Add(rownew);
                }
                if (!htbContainAllNewValue.Contains("NGAY_CTU"))
                    htbContainAllNewValue.Add("NGAY_CTU", m_htBienht["NGAY_CTU"]);

                string chu = "";
                // TONGTIENCHU takes the Dichso.dichso result for the TONGTIENSO field, and the
                // TONGTIENSO key takes the raw field value.
                if (!htbContainAllNewValue.Contains("TONGTIENCHU"))
                {
                    htbContainAllNewValue.Add("TONGTIENCHU", Dichso.dichso(ref chu, TONGTIENSO)
                    );
                }
                if (!htbContainAllNewValue.Contains("TONGTIENSO"))
                {
                    htbContainAllNewValue.Add("TONGTIENSO", TONGTIENSO);
                }

                // The Hashtable and the numbered rows go to ExportXML under this template name,
                // and errors are shown in the alert below.
                ExportXML(sFileName, "GRutTienMat_XML", htbContainAllNewValue, dtMain);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
            finally
            {
            }
        }

        #region export ra excel
        /// <summary>
        /// Fills the open C203 workbook: header cells in rows 5 to 12, data rows from row 17 with a
        /// default block of 13 rows plus isodongthua spare rows, then totals and signature lines
        /// shifted by numRowAdd.
        /// </summary>
        private void ExportGDENGHITHANHTOANC203(string sFileName, Hashtable htbContainAllNewValue)
        {
            // With 60 spare rows the data block before resizing spans 73 rows starting at row 17.
            isodongthua = 60;

            Excel.ApplicationClass oXL = null;
            Excel.Workbook oWB = null;
            Excel._Worksheet oSheet = null;
            try
            {
                // OpenApp fills the three Excel references by ref, and every later cell write goes
                // through them.
                OpenApp(ref oXL, ref oWB, ref oSheet, sFileName);
                // Header cells are written before rows are inserted or deleted; those changes all
                // happen at or below row 17, so the header positions stay fixed.
                oXL.Cells[6, "L"] = SETVALUECELL(oSheet, "L", 6, htbContainAllNewValue["NIENDO"].ToString());
                oXL.Cells[5, "L"] = SETVALUECELL(oSheet, "L", 5, htbContainAllNewValue["SOCT"].ToString());
                oXL.Cells[8, "B"] = SETVALUECELL(oSheet, "B", 8, htbContainAllNewValue["TENDONVI"].ToString());
                oXL.Cells[8, "J"] = SETVALUECELL(oSheet, "J", 8, htbContainAllNewValue["MASODVSDNS"].ToString());
                oXL.Cells[9, "B"] = SETVALUECELL(oSheet, "B", 9, htbContainAllNewValue["SOTAIKHOAN"].ToString());
                oXL.Cells[9, "I"] = SETVALUECELL(oSheet, "I", 9, htbContainAllNewValue["TENKHOBACNN"].ToString());
                oXL.Cells[10, "B"] = SETVALUECELL(oSheet, "B", 10, htbContainAllNewValue["MACAPNS"].ToString());
                oXL.Cells[10, "E"] = SETVALUECELL(oSheet, "E", 10, htbContainAllNewValue["TENCTMT"].ToString());
                oXL.Cells[11, "I"] = SETVALUECELL(oSheet, "I", 11, htbContainAllNewValue["MACTMT"].ToString());
                oXL.Cells[12, "B"] = SETVALUECELL(oSheet, "B", 12, GetFormatDate(htbContainAllNewValue["NGAYCANCU"]));
                oXL.Cells[12, "I"] = SETVALUECELL(oSheet, "I", 12, htbContainAllNewValue["TENKHOBACNN"].ToString());

                // id is the sheet row of the current data line, and masothutu is the sequence
                // number written in column B.
                int id = 17;
                int masothutu = 1;
                double tongsodutamung = 0;

                numRowAdd = 0;
                int isodongmacdinh = 13;
                DataTable dt = XoaBoBanGhiTrang_KB();
                // More than 73 rows: the missing rows are inserted at row 90, and numRowAdd
                // becomes count - 13; for 80 rows, 7 rows are inserted and numRowAdd is 67.
                if (dt.Rows.Count > (isodongmacdinh + isodongthua))
                {
                    numRowAdd = dt.Rows.Count - (isodongmacdinh + isodongthua);
                    INSERTROWEXCEL(oSheet, (id + isodongmacdinh + isodongthua), numRowAdd);
                    numRowAdd += isodongthua;
                }
                else
                    if (dt.Rows.Count > isodongmacdinh)
                    {
                        numRowAdd = isodongthua + isodongmacdinh - dt.Rows.Count;
                        // Between 14 and 73 rows, the unused spare rows are deleted, starting at
                        // the row after the data plus one; for 20 rows, 53 rows are deleted from
                        // row 38, and numRowAdd becomes 7.
                        DELETE_ROWEXCEL(oSheet, (dt.Rows.Count + 1 + id), numRowAdd);
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else
                    {
                        numRowAdd = isodongthua;
                        // With 13 or fewer rows, all 60 spare rows are deleted from the row after
                        // the data plus one, and the footer stays at its default position
                        // (numRowAdd 0).
                        DELETE_ROWEXCEL(oSheet, (dt.Rows.Count + 1 + id), numRowAdd);
                        numRowAdd = 0;
                    }
                // The loop stops at the first null or blank PR_KEY, and any failure inside a row
                // is swallowed; id still advances, so the next row keeps its place.
                foreach (DataRow row in dt.Rows)
                {
                    if (row["PR_KEY"] == DBNull.Value) break;
                    if (row["PR_KEY"] == null) break;
                    if (row["PR_KEY"].ToString().Trim() == "") break;
                    try
                    {
                        // Rows keyed -1 or -2 are still written but get no sequence number in
                        // column B and do not add to the SODUTAMUNG total.
                        if (row["PR_KEY"].ToString() != "-1" && row["PR_KEY"].ToString() != "-2")
                        {
                            oXL.Cells[id, "B"] = masothutu;
                            ++masothutu;
                            if (row["SODUTAMUNG"] != null && row["SODUTAMUNG"] != DBNull.Value && row["SODUTAMUNG"].ToString().Trim() != "" && row["SODUTAMUNG"].ToString().Trim() != "0")
                            {
                                tongsodutamung += Convert.ToDouble(row["SODUTAMUNG"].ToString());
                            }
                        }

                        oXL.Cells[id, "F"] = row["NVON_NO"].ToString();
                        oXL.Cells[id, "D"] = row["CHUONG_NO"].ToString();
                        oXL.Cells[id, "E"] = row["LOAIKHOAN_NO"].ToString();
                        oXL.Cells[id, "C"] = row["KMCP_NO"].ToString();

                        // SODUTAMUNG and SO_TIEN are written only when they are non-empty and not
                        // "0", so zero amounts leave the cell blank.
                        if (row["SODUTAMUNG"] != null && row["SODUTAMUNG"] != DBNull.Value && row["SODUTAMUNG"].ToString().Trim() != "" && row["SODUTAMUNG"].ToString().Trim() != "0")
                        {
                            oXL.Cells[id, "H"] = row["SODUTAMUNG"];
                        }
                        if (row["SO_TIEN"] != null && row["SO_TIEN"] != DBNull.Value && row["SO_TIEN"].ToString().Trim() != "" && row["SO_TIEN"].ToString().Trim() != "0")
                        {
                            oXL.Cells[id, "J"] = row["SO_TIEN"];
                        }
                    }
                    catch (Exception exx)
                    { }
                    id++;
                }
                // Column J of the total row takes the TONGTIENSO field, not a sum of the rows
                // written above; for 20 rows the total lands on row 31 + 7 = 38.
                oXL.Cells[31 + numRowAdd, "J"] = TONGTIENSO;
                if (tongsodutamung != 0)
                {
                    // The SODUTAMUNG total is written only when it is non-zero.
                    oXL.Cells[31 + numRowAdd, "h"] = tongsodutamung;
                }

                string chu = "";
                // The Dichso.dichso result for TONGTIENSO goes two rows below the totals, and the
                // signature labels and names follow at fixed distances from it.
                oXL.Cells[33 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", (33 + numRowAdd), Dichso.dichso(ref chu, TONGTIENSO));
                oXL.Cells[36 + numRowAdd, "B"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oXL.Cells[40 + numRowAdd, "B"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oXL.Cells[40 + numRowAdd, "H"] = htbContainAllNewValue["THUTRUONGDONVI"].ToString();

                // The workbook is made visible and saved in place to sFileName.
                oXL.Visible = true;
                oWB.Save();
            }
            catch (Exception exx)
            {
                // CloseAppWhenErr is handed the Excel objects so far and the exception.
                CloseAppWhenErr(oXL, oWB, oSheet, sFileName, exx);
            }
            finally { }
        }
        #endregion

        #region export xmml
        /// <summary>
        /// Prepares the C203 rows and flag values for the GDENGHITHANHTOANC203_XML template from
        /// the table returned by XoaBoBanGhiTrang_KB.
        /// </summary>
        private void ExportGDENGHITHANHTOANC203_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            isodongthua = 60;

            // These Excel references are never opened in this method, so they are still null when
            // passed to CloseAppWhenErr in the catch.
            Excel.ApplicationClass oXL = null;
            Excel.Workbook oWB = null;
            Excel._Worksheet oSheet = null;
            try
            {
                int idInOdaT1 = 17 +0;
                // chuyenkhoanTienmat is 2 when blIsTienMat is set, 0 for blIsChuyenKhoan, and 3
                // otherwise; blIsTienMat is checked first.
                if (blIsTienMat)//chi tien mat
                {
                    // This key is added without a Contains check, so the caller must not have
                    // supplied it; otherwise Hashtable.Add throws and the outer catch reports the
                    // error.
                    htbContainAllNewValue.Add("chuyenkhoanTienmat", 2);
                }
                else if (blIsChuyenKhoan)//chi chuyen khoa
                {
                    if (!htbContainAllNewValue.Contains("chuyenkhoanTienmat"))
                    {
                        htbContainAllNewValue.Add("chuyenkhoanTienmat", 0);
                    }
                }
                else
                {
                    if (!htbContainAllNewValue.Contains("chuyenkhoanTienmat"))
                    {
                        htbContainAllNewValue.Add("chuyenkhoanTienmat", 3);
                    }
                }

                // thucchiTamung is 1 when either blIsThucChi or blIsTamUng is set, otherwise 0,
                // unless the caller already supplied it.
                if (blIsThucChi || blIsTamUng)
                {
                    if (!htbContainAllNewValue.Contains("thucchiTamung"))
                    {
                        htbContainAllNewValue.Add("thucchiTamung", 1);
                    }
                }
                else
                {
                    if (!htbContainAllNewValue.Contains("thucchiTamung"))
                    {
                        htbContainAllNewValue.Add("thucchiTamung", 0);
                    }
                }

                // The remaining defaults are fixed numbers used only when the caller left the key
                // out.
                if (!htbContainAllNewValue.Contains("typeChungTu"))
                {
                    htbContainAllNewValue.Add("typeChungTu", 2);
                }
                if (!htbContainAllNewValue.Contains("gnTaiLieuId"))
                {
                    htbContainAllNewValue.Add("gnTaiLieuId", 88);
                }
                if (!htbContainAllNewValue.Contains("dvqhnsCancuTuUt"))
                {
                    htbContainAllNewValue.Add("dvqhnsCancuTuUt", 1);
                }

                if (!htbContainAllNewValue.Contains("dvqhnsThanhtoanThanhTcUt"))
                {
                    htbContainAllNewValue.Add("dvqhnsThanhtoanThanhTcUt", 1);
                }

                if (!htbContainAllNewValue.Contains("dvqhnsThanhtoanTuUt"))
                {
                    htbContainAllNewValue.Add("dvqhnsThanhtoanTuUt", 1);
                }
                if (!htbContainAllNewValue.Contains("tuUt"))
                {
                    htbContainAllNewValue.Add("tuUt", 1);
                }

                double tongsodutamung = 0;

                numRowAdd = 0;
                int isodongmacdinh = 13;
                DataTable dt = XoaBoBanGhiTrang_KB();
                // As in the Excel version the thresholds are 13 and 73, but no sheet is changed
                // here; numRowAdd simply ends up as the row count beyond 13, or 0.
                if (dt.Rows.Count > (isodongmacdinh + isodongthua))
                {
                    numRowAdd = dt.Rows.Count - (isodongmacdinh + isodongthua);
                    numRowAdd += isodongthua;
                }
                else
                    if (dt.Rows.Count > isodongmacdinh)
                    {
                        numRowAdd = isodongthua + isodongmacdinh - dt.Rows.Count;
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else
                    {
                        numRowAdd = isodongthua;
                        numRowAdd = 0;
                    }
                // The clone is taken without adding columns, so soPheDuyet and maHang must already
                // exist in the source table.
                DataTable dtMain = dt.Clone();
                int masothutu = 0;
                foreach (DataRow row in dt.Rows)
                {
                    ++masothutu;
                    DataRow rownew = dtMain.NewRow();
                    // Because ItemArray has already copied every column, the guarded SODUTAMUNG
                    // and SO_TIEN assignments below leave the copied value in place when they are
                    // skipped.
                    rownew.ItemArray = row.ItemArray;
                    if (row["PR_KEY"] == DBNull.Value) break;
                    if (row["PR_KEY"] == null) break;
                    if (row["PR_KEY"].ToString().Trim() == "") break;
                    try
                    {
                        // Rows keyed -1 or -2 are kept in the output but left out of
                        // tongsodutamung.
                        if (row["PR_KEY"].ToString() != "-1" && row["PR_KEY"].ToString() != "-2")
                        {
                            if (row["SODUTAMUNG"] != null && row["SODUTAMUNG"] != DBNull.Value && row["SODUTAMUNG"].ToString().Trim() != "" && row["SODUTAMUNG"].ToString().Trim() != "0")
                            {
                                tongsodutamung += Convert.ToDouble(row["SODUTAMUNG"].ToString());
                            }
                        }

                        rownew["NVON_NO"] = row["NVON_NO"];
                        rownew["CHUONG_NO"] = row["CHUONG_NO"].ToString();
                        rownew["LOAIKHOAN_NO"] = row["LOAIKHOAN_NO"].ToString();
                        rownew["KMCP_NO"] = row["KMCP_NO"].ToString();

                        if (row["SODUTAMUNG"] != null && row["SODUTAMUNG"] != DBNull.Value && row["SODUTAMUNG"].ToString().Trim() != "" && row["SODUTAMUNG"].ToString().Trim() != "0")
                        {
                            rownew["SODUTAMUNG"] = row["SODUTAMUNG"];
                        }
                        if (row["SO_TIEN"] != null && row["SO_TIEN"] != DBNull.Value && row["SO_TIEN"].ToString().Trim() != "" && row["SO_TIEN"].ToString().Trim() != "0")
                        {
                            rownew["SO_TIEN"] = row["SO_TIEN"];
                        }
                        // If a column is missing, the inner catch swallows the exception, and the
                        // row is still added after it with the values set so far.
                        rownew["soPheDuyet"] = 0;
                        rownew["maHang"] = masothutu;

                    }
                    catch (Exception exx)
                    { }
                    // dtMain keeps every row up to the first empty PR_KEY, including -1 and -2
                    // rows, numbered by maHang from 1.
                    idInOdaT1++;
                    dtMain.Rows.Add(rownew);
                }
                if (!htbContainAllNewValue.Contains("NGAY_CTU"))
                    htbContainAllNewValue.Add("NGAY_CTU", m_htBienht["NGAY_CTU"]);

                ExportXML(sFileName, "GDENGHITHANHTOANC203_XML", htbContainAllNewValue, dtMain);

            }
            catch (Exception exx)
            {
                // The error is passed both to CloseAppWhenErr and to the alert dialog.
                CloseAppWhenErr(oXL, oWB, oSheet, sFileName, exx);
                alert.showDialog(exx.Message, alertStyle.Error);
            }
            finally { }

        }

        #endregion


        #region export ra excel
        /// <summary>
        /// Fills the C302 workbook: header cells in rows 5 to 15, data rows from row 19 with a
        /// default block of 10 rows plus isodongthua spare rows, then totals and signature lines
        /// shifted by numRowAdd.
        /// </summary>
        private void ExportGDENGHITHANHTOANC302(string sFileName, Hashtable htbContainAllNewValue)
        {
            isodongthua = 60;

            Excel.ApplicationClass oXL = null;
            Excel.Workbook oWB = null;
            Excel._Worksheet oSheet = null;
            try
            {
                OpenApp(ref oXL, ref oWB, ref oSheet, sFileName);
                // Cell L5 joins SOCT and NIENDO into a single text.
                oXL.Cells[5, "L"] = SETVALUECELL(oSheet, "L", 5, htbContainAllNewValue["SOCT"].ToString() + " Năm NS:" + htbContainAllNewValue["NIENDO"].ToString());
                oXL.Cells[8, "B"] = SETVALUECELL(oSheet, "B", 8, htbContainAllNewValue["TENDUAN"].ToString());
                oXL.Cells[8, "I"] = SETVALUECELL(oSheet, "I", 8, htbContainAllNewValue["MADUAN"].ToString());
                oXL.Cells[8, "L"] = SETVALUECELL(oSheet, "L", 8, htbContainAllNewValue["MADIABAN"].ToString());
                oXL.Cells[9, "B"] = SETVALUECELL(oSheet, "B", 9, htbContainAllNewValue["CHUDAUTU"].ToString());
                oXL.Cells[9, "K"] = SETVALUECELL(oSheet, "K", 9, htbContainAllNewValue["MASODVSDNS"].ToString());

                oXL.Cells[10, "B"] = SETVALUECELL(oSheet, "B", 10, htbContainAllNewValue["SOTAIKHOAN"].ToString());

                // This is the only header cell that passes false as the extra SETVALUECELL
                // argument.
                oXL.Cells[11, "I"] = SETVALUECELL(oSheet, "I", 11, htbContainAllNewValue["TENKHOBACNN"].ToString(), false);
                oXL.Cells[11, "B"] = SETVALUECELL(oSheet, "B", 11, htbContainAllNewValue["TENCTMT"].ToString());
                oXL.Cells[12, "H"] = SETVALUECELL(oSheet, "H", 12, htbContainAllNewValue["MACTMT"].ToString());

                oXL.Cells[13, "B"] = SETVALUECELL(oSheet, "B", 13, htbContainAllNewValue["CANCUTAMUNGCHINGANSACH"].ToString());
                oXL.Cells[13, "K"] = SETVALUECELL(oSheet, "K", 13, GetFormatDate(htbContainAllNewValue["NGAYCANCU"]));
                oXL.Cells[14, "B"] = SETVALUECELL(oSheet, "B", 14, htbContainAllNewValue["TENDUAN"].ToString());
                oXL.Cells[15, "B"] = SETVALUECELL(oSheet, "B", 15, htbContainAllNewValue["TENKHOBACNN"].ToString());

                // Data starts at row 19, so the resizing below works on a 70-row block from row 19
                // to row 88.
                int id = 19;
                int masothutu = 1;
                double tongsodutamung = 0;

                numRowAdd = 0;
                int isodongmacdinh = 10;
                DataTable dt = XoaBoBanGhiTrang_KB();
                // For example, with 15 rows: 15 is not above 70, but it is above 10, so 55 rows
                // are deleted from row 35, and numRowAdd becomes 5.
                if (dt.Rows.Count > (isodongmacdinh + isodongthua))
                {
                    numRowAdd = dt.Rows.Count - (isodongmacdinh + isodongthua);
                    INSERTROWEXCEL(oSheet, (id + isodongmacdinh + isodongthua), numRowAdd);
                    numRowAdd += isodongthua;
                }
                else
                    if (dt.Rows.Count > isodongmacdinh)
                    {
                        numRowAdd = isodongthua + isodongmacdinh - dt.Rows.Count;
                        DELETE_ROWEXCEL(oSheet, (dt.Rows.Count + 1 + id), numRowAdd);
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else
                    {
                        numRowAdd = isodongthua;
                        // With 10 or fewer rows, all 60 spare rows are deleted, and the totals
                        // stay on row 29.
                        DELETE_ROWEXCEL(oSheet, (dt.Rows.Count + 1 + id), numRowAdd);
                        numRowAdd = 0;
                    }
                foreach (DataRow row in dt.Rows)
                {
                    if (row["PR_KEY"] == DBNull.Value) break;
                    if (row["PR_KEY"] == null) break;
                    if (row["PR_KEY"].ToString().Trim() == "") break;
                    try
                    {
                        if (row["PR_KEY"].ToString() != "-1" && row["SODUTAMUNG"] != DBNull.Value && row["SODUTAMUNG"].ToString().Trim() != "")
                        {
                            tongsodutamung += Convert.ToDouble(row["SODUTAMUNG"].ToString());
                        }

                        // DIEN_GIAI is written to column B only when the source table has that
                        // column.
                        if (dt.Columns.Contains("DIEN_GIAI"))
                        {
                            oXL.Cells[id, "B"] = row["DIEN_GIAI"].ToString();
                        }
                        // masothutu is counted up but never written to the sheet in this layout.
                        ++masothutu;
                        oXL.Cells[id, "E"] = row["KMCP_NO"].ToString();
                        oXL.Cells[id, "F"] = row["CHUONG_NO"].ToString();
                        oXL.Cells[id, "G"] = row["LOAIKHOAN_NO"].ToString();
                        oXL.Cells[id, "H"] = row["NVON_NO"].ToString();

                        if (row["SODUTAMUNG"] != null && row["SODUTAMUNG"] != DBNull.Value && row["SODUTAMUNG"].ToString().Trim() != "" && row["SODUTAMUNG"].ToString().Trim() != "0")
                        {
                            oXL.Cells[id, "J"] = row["SODUTAMUNG"];
                        }
                        if (row["SO_TIEN"] != null && row["SO_TIEN"] != DBNull.Value && row["SO_TIEN"].ToString().Trim() != "" && row["SO_TIEN"].ToString().Trim() != "0")
                        {
                            oXL.Cells[id, "K"] = row["SO_TIEN"];
                        }
                    }
                    catch (Exception exx)
                    { }
                    id++;
                }
                // The total row is 29 + numRowAdd, so with 15 rows it is row 34; column K takes
                // the TONGTIENSO field.
                oXL.Cells[29 + numRowAdd, "K"] = TONGTIENSO;

                if (tongsodutamung != 0)
                {
                    oXL.Cells[29 + numRowAdd, "J"] = tongsodutamung;
                }

                string chu = "";

                // The Dichso.dichso result for TONGTIENSO goes two rows below the totals, then the
                // signature label and the names at +5 and +8 from the total row.
                oXL.Cells[31 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", (31 + numRowAdd), Dichso.dichso(ref chu, TONGTIENSO));

                oXL.Cells[34 + numRowAdd, "B"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oXL.Cells[37 + numRowAdd, "B"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oXL.Cells[37 + numRowAdd, "H"] = htbContainAllNewValue["THUTRUONGDONVI"].ToString();

                oXL.Visible = true;
                oWB.Save();
            }
            catch (Exception exx)
            {
                CloseAppWhenErr(oXL, oWB, oSheet, sFileName, exx);
            }
            finally { }
        }
        #endregion


        /// <summary>
        /// Builds the C302 rows for the GDENGHITHANHTOANC302_XML template from the table returned
        /// by XoaBoBanGhiTrang, adding the header value KEHOACHNAM to every row.
        /// </summary>
        private void ExportGDENGHITHANHTOANC302_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            // This default is set outside the try block, so the guard must hold even if the rest
            // of the export fails.
            if (!htbContainAllNewValue.Contains("ttTu"))
            {
                htbContainAllNewValue.Add("ttTu", 0);
            }

            try
            {
                int idInOdaT1 = 16+0;

                numRowAdd = 0;
                int isodongmacdinh = 11;
                // isodongthua is read as left by an earlier call; numRowAdd still ends up as the
                // row count beyond 11, or 0.
                DataTable dt = XoaBoBanGhiTrang();
                if (dt.Rows.Count > (isodongmacdinh + isodongthua))
                {
                    numRowAdd = dt.Rows.Count - (isodongmacdinh + isodongthua);
                    numRowAdd += isodongthua;
                }
                else
                    if (dt.Rows.Count > isodongmacdinh)
                    {
                        numRowAdd = isodongthua + isodongmacdinh - dt.Rows.Count;
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else
                    {
                        numRowAdd = isodongthua;
                        numRowAdd = 0;
                    }
                // KEHOACHNAM is added before Clone so that dtMain gets the column; every copied
                // row gets the same Hashtable value.
                dt.Columns.Add("KEHOACHNAM", (typeof(String)));

                DataTable dtMain = dt.Clone();

                int masothutu = 0;
                foreach (DataRow row in dt.Rows)
                {
                    ++masothutu;
                    DataRow rownew = dtMain.NewRow();
                    rownew.ItemArray = row.ItemArray;
                    if (row["PR_KEY"] == DBNull.Value) break;
                    if (row["PR_KEY"] == null) break;
                    if (row["PR_KEY"].ToString().Trim() == "") break;
                    rownew["DIEN_GIAI"] = row["DIEN_GIAI"];
                    rownew["KMCP_CO"] = row["KMCP_CO"].ToString();
                    rownew["CHUONG_CO"] = row["CHUONG_CO"].ToString();
                    // LOAIKHOAN_CO is not copied directly but passed through GetNganhKT_LOAIKHOAN.
                    rownew["LOAIKHOAN_CO"] = GetNganhKT_LOAIKHOAN(row["LOAIKHOAN_CO"]);
                    rownew["NVON_CO"] = row["NVON_CO"].ToString();
                    rownew["KEHOACHNAM"] = htbContainAllNewValue["KEHOACHNAM"];
                    rownew["SO_TIEN"] = row["SO_TIEN"];
                    rownew["SODUTAMUNG"] = row["SODUTAMUNG"];

                    idInOdaT1++;
                    // Unlike the other XML methods, no maHang number is set here; the rows keep
                    // their source order up to the first empty PR_KEY.
                    dtMain.Rows.Add(rownew);

                }

                if (!htbContainAllNewValue.Contains("NGAY_CTU"))
                    htbContainAllNewValue.Add("NGAY_CTU", m_htBienht["NGAY_CTU"]);

                string chu = "";
                // SOTIENCHU takes the Dichso.dichso result for the TONGTIENSO field unless the
                // caller supplied it.
                if (!htbContainAllNewValue.Contains("SOTIENCHU"))
                {
                    htbContainAllNewValue.Add("SOTIENCHU", Dichso.dichso(ref chu, TONGTIENSO));
                }

                // The prepared rows and header values go to ExportXML, and any exception before
                // this point is shown in the alert below.
                ExportXML(sFileName, "GDENGHITHANHTOANC302_XML", htbContainAllNewValue, dtMain);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
            finally
            {
            }
        }
    }
}
