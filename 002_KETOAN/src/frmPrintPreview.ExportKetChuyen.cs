/*
 * Fills three Excel voucher templates from a Hashtable of values: a cash payment slip, and two
 * line-item vouchers that also take their rows from m_dataSource. Each export works the same way.
 * OpenApp opens the file into the app, wb and ws locals. Values are written through app.Cells, and
 * template rows are inserted or deleted where the content needs it. Excel is then made visible and
 * the workbook saved. Any exception sends the partly built objects to CloseAppWhenErr. The two
 * item exports reset the shared fields isodongthua and numRowAdd, and numRowAdd then shifts every
 * footer row below the item block.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using IFS2008_Controls;
using Excel = Microsoft.Office.Interop.Excel;

namespace KETOAN
{
    public partial class frmPrintPreview :IFS2008_Controls.frmParent
    {
        #region 8016: PHIEU CHI
        private void ExportPHIEUCHIINKIM(string sFileName, Hashtable htbContainAllNewValue)
        {
            // Declared null outside the try so the catch can hand CloseAppWhenErr whatever OpenApp
            // had opened before a failure, including nothing.
            Excel.ApplicationClass app = null;
            Excel.Workbook wb = null;
            Excel._Worksheet ws = null;
            try
            {
                // Every later cell write depends on app, wb and ws being set by this call. Any
                // Hashtable key that is absent yields null, and its ToString() throws, which ends
                // the export in the catch.
                OpenApp(ref app, ref wb, ref ws, sFileName);

                // Most header values are routed through SETVALUECELL with the same column and row
                // as the target cell, and its return value is what lands in the cell.
                app.Cells[2, "C"] = SETVALUECELL(ws, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);
                app.Cells[4, "B"] = SETVALUECELL(ws, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                app.Cells[6, "K"] = SETVALUECELL(ws, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                app.Cells[7, "E"] = SETVALUECELL(ws, "E", 7, htbContainAllNewValue["SOCT"].ToString(), true);

                app.Cells[9, "K"] = SETVALUECELL(ws, "K", 9, htbContainAllNewValue["TKDOIUNG"].ToString(), true);
                app.Cells[10, "K"] = SETVALUECELL(ws, "K", 10, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                app.Cells[9, "D"] = SETVALUECELL(ws, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                app.Cells[10, "C"] = SETVALUECELL(ws, "C", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                app.Cells[11, "C"] = SETVALUECELL(ws, "C", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                decimal sTongSotien = 0;
                // The total is computed once and reused for the figure in rows 12 and 21 and for
                // the amount in words in rows 13 and 22, so all four always show the same amount.
                sTongSotien = LayTongSotienTrong_htbContainAllNewValue(htbContainAllNewValue);
                app.Cells[12, "C"] = GetStringTongSotienSo(htbContainAllNewValue, sTongSotien);
                // The amount in words is kept in a local because row 22 may repeat it below.
                string sTienBangChu = DocSo(htbContainAllNewValue, sTongSotien);
                app.Cells[13, "B"] = SETVALUECELL(ws, "B", 13, sTienBangChu, true);
                app.Cells[14, "C"] = SETVALUECELL(ws, "C", 14, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);

                // Signature captions and names are written raw, without passing through
                // SETVALUECELL.
                app.Cells[16, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                app.Cells[16, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                app.Cells[16, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                app.Cells[20, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                app.Cells[20, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                app.Cells[20, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                app.Cells[21, "B"] = SETVALUECELL(ws, "B", 21, GetStringTongSotienSo(htbContainAllNewValue, sTongSotien), true);

                // The blSOTIENCHU field decides whether row 22 repeats the amount in words or
                // shows a dotted blank line for handwriting.
                if (blSOTIENCHU)
                {
                    app.Cells[22, "B"] = SETVALUECELL(ws, "B", 22, sTienBangChu, true);
                }
                else
                {
                    app.Cells[22, "B"] = SETVALUECELL(ws, "B", 22, "…………………………………………………………………………", true);
                }
                // Row 27 gets the recipient's name only when blNHANNOPTIEN is set; otherwise the
                // template content of that cell is left as it is.
                if (blNHANNOPTIEN)
                {
                    app.Cells[27, "H"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                }

                app.Cells[28, "B"] = htbContainAllNewValue["THUQUY"].ToString();

                // object.Equals treats two nulls as equal, so a missing currency and a missing
                // home currency count as the same currency and take the delete branch.
                if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                {
                    // For a foreign currency, the exchange rate and converted amount go both to
                    // rows 29–30 and to rows 59–60, the lower copy of the slip.
                    app.Cells[29, "B"] =app.Cells[59, "B"] = GetStringTygia(htbContainAllNewValue);
                    app.Cells[30, "B"] = app.Cells[60, "B"] = GetStringSoTienQuiDoi(htbContainAllNewValue);
                }
                else
                {
                    // The upper pair is removed first. The second call therefore uses 57 rather
                    // than 59, because the earlier removal has already moved the lower copy up by
                    // two rows.
                    DELETE_ROWEXCEL(ws, 29, 2);
                    DELETE_ROWEXCEL(ws, 57, 2);
                }
                // The workbook stays open and visible for the user after saving. Nothing is closed
                // on the success path.
                app.Visible = true;
                wb.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(app, wb, ws, sFileName, ex);
            }
        }
        #endregion

        #region 6002: CTU KET CHUYEN
        /// <summary>
        /// Lists m_dataSource rows in a template whose item block starts at row 9 with nine preset
        /// rows (9–17). Before the rows are written, it grows the sheet by the overflow and records
        /// that overflow in numRowAdd for the footer rows.
        /// </summary>
        private void ExportChungTuKetChuyen(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass app = null;
            Excel.Workbook wb = null;
            Excel._Worksheet ws = null;
            try
            {
                OpenApp(ref app, ref wb, ref ws, sFileName);
                app.Cells[4, "B"] = htbContainAllNewValue["TEN_PHIEU"].ToString();
                app.Cells[5, "B"] = "Ngày vào sổ: " + GetFormatDate(htbContainAllNewValue["NGAY_CTU"]);
                app.Cells[7, "C"] = htbContainAllNewValue["lbDienGiai"].ToString();
                app.Cells[7, "D"] = htbContainAllNewValue["lbSOTIEN"].ToString();
                app.Cells[7, "E"] = htbContainAllNewValue["lbTKNO"].ToString();
                app.Cells[7, "F"] = htbContainAllNewValue["lbTKCO"].ToString();
                app.Cells[7, "G"] = htbContainAllNewValue["lbMLNS_NO"].ToString();
                app.Cells[7, "H"] = htbContainAllNewValue["lbMLNS_CO"].ToString();
                app.Cells[7, "I"] = htbContainAllNewValue["lbDTTH_NO"].ToString();
                app.Cells[7, "J"] = htbContainAllNewValue["lbDTTH_CO"].ToString();
                app.Cells[7, "K"] = htbContainAllNewValue["lbHMCT_NO"].ToString();
                app.Cells[7, "L"] = htbContainAllNewValue["lbHMCT_CO"].ToString();
                app.Cells[7, "M"] = htbContainAllNewValue["lbDUAN_NO"].ToString();
                app.Cells[7, "N"] = htbContainAllNewValue["lbDUAN_CO"].ToString();

                // isodongthua and numRowAdd are class fields, not locals, so they are reset here.
                // After the export returns, numRowAdd still holds the row shift of this export.
                isodongthua = 0;
                int startRow = 9;
                numRowAdd = 0;
                int defaultTotalRow = 9;
                // Example: 12 data rows exceed 9, so numRowAdd = 3, three rows are inserted at row
                // 18 just below the preset block, and the footer moves down by 3.
                if (m_dataSource.Rows.Count > defaultTotalRow + isodongthua)
                {
                    numRowAdd = m_dataSource.Rows.Count - (defaultTotalRow + isodongthua);
                    INSERTROWEXCEL(ws, startRow + defaultTotalRow+isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else if (m_dataSource.Rows.Count > defaultTotalRow)
                {
                    numRowAdd = isodongthua + defaultTotalRow - m_dataSource.Rows.Count;
                    DELETE_ROWEXCEL(ws, m_dataSource.Rows.Count + 1 + startRow, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    // With nine or fewer rows and isodongthua at 0, the delete count is 0 and
                    // numRowAdd ends at 0, so the footer keeps its template positions. Unused
                    // preset rows stay blank.
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(ws, m_dataSource.Rows.Count + 1 + startRow, numRowAdd);
                    numRowAdd =  0;
                }
                decimal sotien;
                decimal sotienSum=0;
                int stt = 1;
                // startRow advances with each DataRow, so row i of the table lands on sheet row 8
                // + i. stt gives the 1-based sequence number in column B.
                foreach (DataRow item in m_dataSource.Rows)
                {
                    app.Cells[startRow, "B"] = stt;
                    app.Cells[startRow, "C"] = item["DIEN_GIAI"].ToString();
                    // SO_TIEN is passed through ReplaceSotheoHeThong before Convert.ToDecimal. A
                    // value that still fails to parse throws, and the whole export ends in the
                    // catch.
                    sotien = Convert.ToDecimal(IFS2008_TextBoxNumber.ReplaceSotheoHeThong(item["SO_TIEN"].ToString()));
                    app.Cells[startRow, "D"] = sotien;
                    // The grand total is summed here in C# and written as a number, not as a sheet
                    // formula.
                    sotienSum += sotien;
                    app.Cells[startRow, "E"] = item["TK_NO"].ToString();
                    app.Cells[startRow, "F"] = item["TK_CO"].ToString();
                    app.Cells[startRow, "G"] = item["KMCP_NO"].ToString();
                    app.Cells[startRow, "H"] = item["KMCP_CO"].ToString();
                    app.Cells[startRow, "I"] = item["DTTH_NO"].ToString();
                    app.Cells[startRow, "J"] = item["DTTH_CO"].ToString();
                    app.Cells[startRow, "K"] = item["HMCT_NO"].ToString();
                    app.Cells[startRow, "L"] = item["HMCT_CO"].ToString();
                    app.Cells[startRow, "M"] = item["DUAN_NO"].ToString();
                    app.Cells[startRow, "N"] = item["DUAN_CO"].ToString();
                    stt += 1;
                    startRow += 1;
                }
                // With the 12-row example the total lands in F22 (19 + 3), beside the home
                // currency name in column I.
                app.Cells[19 + numRowAdd, "F"] = sotienSum;
                app.Cells[19 + numRowAdd, "I"] = htbContainAllNewValue["TIEN_HT"].ToString();

                app.Cells[22+numRowAdd, "C"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();
                app.Cells[22+numRowAdd, "E"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                app.Cells[22 + numRowAdd, "J"] = htbContainAllNewValue["LBGIAMDOC"].ToString();

                // Names go six rows below their captions. The rows in between are in the template,
                // presumably for signatures.
                app.Cells[28 + numRowAdd, "C"] = htbContainAllNewValue["NGUOILAPBIEU"].ToString();
                app.Cells[28 + numRowAdd, "E"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                app.Cells[28 + numRowAdd, "J"] = htbContainAllNewValue["GIAMDOC"].ToString();

                app.Visible = true;
                wb.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(app, wb, ws, sFileName, ex);
            }
        }
        #endregion

        #region 6001: CTU KHOANMUC
        /// <summary>
        /// Like the transfer voucher, this fills the same 9-row block from row 9 and shifts the
        /// footer by numRowAdd. The footer totals here are Excel SUM formulas over the item block,
        /// not values summed in C#.
        /// </summary>
        private void ExportChungTuKhoanMuc(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass app = null;
            Excel.Workbook wb = null;
            Excel._Worksheet ws = null;
            try
            {
                OpenApp(ref app, ref wb, ref ws, sFileName);
                // String concatenation with the raw object turns a missing key into an empty
                // suffix rather than throwing, unlike the ToString() calls further down.
                app.Cells[2, "B"] = "Đơn vị: " +htbContainAllNewValue["TENDONVI_BOPHAN"];
                app.Cells[3, "B"] = "Địa chỉ: " +htbContainAllNewValue["DIACHI_DONVI"];
                app.Cells[4, "B"] = htbContainAllNewValue["TEN_PHIEU"].ToString();
                
                // Unboxing a null or non-DateTime value throws. The bare catch then writes a
                // dotted date line to be filled in by hand, instead of aborting the export.
                try
                {
                    DateTime dtCTU = (DateTime)htbContainAllNewValue["NGAYCTU"];
                    app.Cells[5, "B"] = "Ngày " + dtCTU.Day + " tháng " + dtCTU.Month + " năm " + dtCTU.Year;
                }
                catch
                {
                    app.Cells[5, "B"] = "Ngày ...... tháng ...... năm .......";
                }
                // The seven column captions are kept in locals because they serve twice: as the
                // headers in row 7 and as the text of the total rows below the items.
                string sKM1 = htbContainAllNewValue["lbKM1"].ToString();
                string sKM2 = htbContainAllNewValue["lbKM2"].ToString();
                string sKM3 = htbContainAllNewValue["lbKM3"].ToString();
                string sKM4 = htbContainAllNewValue["lbKM4"].ToString();
                string sKM5 = htbContainAllNewValue["lbKM5"].ToString();
                string sKM6 = htbContainAllNewValue["lbKM6"].ToString();
                string sKM7 = htbContainAllNewValue["lbKM7"].ToString();

                app.Cells[7, "C"] = htbContainAllNewValue["lbDTPN"].ToString();
                app.Cells[7, "D"] = htbContainAllNewValue["lbTEN_DTPN"].ToString();
                app.Cells[7, "E"] = sKM1;
                app.Cells[7, "F"] = sKM2;
                app.Cells[7, "G"] = sKM3;
                app.Cells[7, "H"] = sKM4;
                app.Cells[7, "I"] = sKM5;
                app.Cells[7, "J"] = sKM6;
                app.Cells[7, "K"] = sKM7;
                app.Cells[7, "L"] = htbContainAllNewValue["lbDTTH"].ToString();

                isodongthua = 0;
                int startRow = 9;
                numRowAdd = 0;
                int defaultTotalRow = 9;
                if (m_dataSource.Rows.Count > defaultTotalRow + isodongthua)
                {
                    numRowAdd = m_dataSource.Rows.Count - (defaultTotalRow + isodongthua);
                    INSERTROWEXCEL(ws, startRow + defaultTotalRow + isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else if (m_dataSource.Rows.Count > defaultTotalRow)
                {
                    numRowAdd = isodongthua + defaultTotalRow - m_dataSource.Rows.Count;
                    DELETE_ROWEXCEL(ws, m_dataSource.Rows.Count + 1 + startRow, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(ws, m_dataSource.Rows.Count + 1 + startRow, numRowAdd);
                    numRowAdd = 0;
                }
                int stt = 1;
                foreach (DataRow item in m_dataSource.Rows)
                {
                    app.Cells[startRow, "B"] = stt;
                    // Cell values are written as the raw DataRow objects, so numeric columns keep
                    // their type in the sheet.
                    app.Cells[startRow, "C"] = item["MA_DTPN"];
                    app.Cells[startRow, "D"] = item["TEN_DTPN"];
                    app.Cells[startRow, "E"] = item["KM1"];
                    app.Cells[startRow, "F"] = item["KM2"];
                    app.Cells[startRow, "G"] = item["KM3"];
                    app.Cells[startRow, "H"] = item["KM4"];
                    app.Cells[startRow, "I"] = item["KM5"];
                    app.Cells[startRow, "J"] = item["KM6"];
                    app.Cells[startRow, "K"] = item["KM7"];
                    app.Cells[startRow, "L"] = item["MA_DTTH"];
                    stt += 1;
                    startRow += 1;
                }
                // Six total rows (21–26, shifted by numRowAdd) each pair "Tổng " plus a caption in
                // G with a sum in J. They cover KM1 to KM6 only, meaning columns E through J.
                string tongVN = "Tổng ";
                app.Cells[21 + numRowAdd, "G"] = tongVN + sKM1;
                app.Cells[22 + numRowAdd, "G"] = tongVN + sKM2;
                app.Cells[23 + numRowAdd, "G"] = tongVN + sKM3;
                app.Cells[24 + numRowAdd, "G"] = tongVN + sKM4;
                app.Cells[25 + numRowAdd, "G"] = tongVN + sKM5;
                app.Cells[26 + numRowAdd, "G"] = tongVN + sKM6;

                // The range end 17 + numRowAdd is the last item row. Example: 12 items give
                // numRowAdd = 3 and E9:E20, and 9 + 12 − 1 = 20. With nine or fewer items it stays
                // E9:E17, and blank preset rows add nothing.
                app.Cells[21 + numRowAdd, "J"] = "=SUM(E9:E" + (17 + numRowAdd) + ")";
                app.Cells[22 + numRowAdd, "J"] = "=SUM(F9:F" + (17 + numRowAdd) + ")";
                app.Cells[23 + numRowAdd, "J"] = "=SUM(G9:G" + (17 + numRowAdd) + ")";
                app.Cells[24 + numRowAdd, "J"] = "=SUM(H9:H" + (17 + numRowAdd) + ")";
                app.Cells[25 + numRowAdd, "J"] = "=SUM(I9:I" + (17 + numRowAdd) + ")";
                app.Cells[26 + numRowAdd, "J"] = "=SUM(J9:J" + (17 + numRowAdd) + ")";

                app.Cells[29 + numRowAdd, "C"] = htbContainAllNewValue["LBNGUOILAPBIEU"];
                // The cashier and accountant captions are fixed text here, while the outer two
                // captions come from the Hashtable.
                app.Cells[29 + numRowAdd, "E"] = "Thủ quỹ";
                app.Cells[29 + numRowAdd, "H"] = "Kế toán";
                app.Cells[29 + numRowAdd, "J"] = htbContainAllNewValue["LBGIAMDOC"];

                // The names sit six rows below their captions, at 35 + numRowAdd.
                app.Cells[35 + numRowAdd, "C"] = htbContainAllNewValue["NGUOILAPBIEU"];
                app.Cells[35 + numRowAdd, "E"] = htbContainAllNewValue["THUQUY"];
                app.Cells[35 + numRowAdd, "H"] = htbContainAllNewValue["KETOAN"];
                app.Cells[35 + numRowAdd, "J"] = htbContainAllNewValue["GIAMDOC"];

                app.Visible = true;
                wb.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(app, wb, ws, sFileName, ex);
            }
        }
        #endregion
    }
}
