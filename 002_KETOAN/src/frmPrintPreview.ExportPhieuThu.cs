/*
 * Fills five Excel receipt templates through Office interop using values from a Hashtable and form
 * fields. Each method follows the same order: OpenApp binds the application, workbook and sheet to
 * sFileName; cells are written, most of them through SETVALUECELL; the total is computed and
 * passed to DocSo; then Excel is made visible and the workbook is saved. Four of the methods write
 * the form twice on one sheet, an upper copy and a lower copy a fixed number of rows below. The
 * detailed method instead resizes a block of line rows and shifts its footer by the shared field
 * numRowAdd. The fields blSOTIENCHU and blNHANNOPTIEN switch optional cells, and any exception
 * goes to CloseAppWhenErr.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using DANHMUC;
using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;

using ICSharpCode.SharpZipLib.Zip;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Excel = Microsoft.Office.Interop.Excel;


namespace KETOAN
{
#pragma warning disable 1591

    public partial class frmPrintPreview : frmParent
    {
#region export excel 5 thú
        //PT2_KHO_A4
        private void ExportPHIEUTHU2KHO_A4(string sFileName, Hashtable htbContainAllNewValue)
        {
            // The three COM handles start as null so the catch block can pass CloseAppWhenErr
            // whatever OpenApp managed to set before a failure.
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook m_objBook = null;
            Excel._Worksheet m_objSheet = null;
            try
            {
                // OpenApp fills all three handles by ref and must run before any write. Writes go
                // through oExcel.Cells, which targets the active sheet, while m_objSheet is what
                // the helpers receive.
                OpenApp(ref oExcel, ref m_objBook, ref m_objSheet, sFileName);

                // Each SETVALUECELL call is given the same column letter and row as the cell being
                // assigned, and its return value is what lands in the cell. The last argument is
                // false for TENDONVI and true for the other fields.
                oExcel.Cells[2, "C"] = SETVALUECELL(m_objSheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);
                oExcel.Cells[4, "B"] = SETVALUECELL(m_objSheet, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[6, "K"] = SETVALUECELL(m_objSheet, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[7, "E"] = SETVALUECELL(m_objSheet, "E", 7, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[9, "K"] = SETVALUECELL(m_objSheet, "K", 9, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[10, "K"] = SETVALUECELL(m_objSheet, "K", 10, htbContainAllNewValue["TKDOIUNG"].ToString(), true);

                oExcel.Cells[9, "D"] = SETVALUECELL(m_objSheet, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[10, "C"] = SETVALUECELL(m_objSheet, "C", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[11, "C"] = SETVALUECELL(m_objSheet, "C", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                // The total here comes from the Hashtable through
                // LayTongSotienTrong_htbContainAllNewValue, not from detail rows. The same
                // decTongTien feeds the numeric string at rows 12 and 23 and its lower-copy twins
                // at 59 and 70.
                Decimal decTongTien = 0;
                decTongTien = LayTongSotienTrong_htbContainAllNewValue(htbContainAllNewValue);
                oExcel.Cells[12, "C"] = GetStringTongSotienSo(htbContainAllNewValue, decTongTien);

                // The spelled-out amount is computed once and reused at rows 13, 24, 60 and 71, so
                // every copy shows the same text.
                string sBangChu = DocSo(htbContainAllNewValue, decTongTien);
                oExcel.Cells[13, "B"] = SETVALUECELL(m_objSheet, "B", 13, sBangChu, true);

                oExcel.Cells[15, "C"] = SETVALUECELL(m_objSheet, "C", 15, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);

                // These label cells are assigned directly, without SETVALUECELL. The Hashtable
                // indexer returns null for a missing key, so ToString throws, and the exception
                // ends in CloseAppWhenErr. Every key read here must be present.
                oExcel.Cells[17, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[17, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[17, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[22, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();

                oExcel.Cells[23, "B"] = SETVALUECELL(m_objSheet, "B", 23, GetStringTongSotienSo(htbContainAllNewValue, decTongTien), true);
                // blSOTIENCHU chooses between the spelled-out amount and a dotted blank line in
                // row 24. The same choice is repeated for row 71 of the lower copy.
                if (blSOTIENCHU)
                    oExcel.Cells[24, "B"] = SETVALUECELL(m_objSheet, "B", 24, sBangChu, true);
                else
                    oExcel.Cells[24, "B"] = SETVALUECELL(m_objSheet, "B", 24, "…………………………………………………………………………", true);

                oExcel.Cells[22, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[22, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                // When blNHANNOPTIEN is false, row 29 column C is not written and keeps whatever
                // the template holds.
                if(blNHANNOPTIEN) oExcel.Cells[29, "C"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                oExcel.Cells[31, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                //thông tin phần 2 khổ A5 bên dưới của phiếu pt
                oExcel.Cells[49, "C"] = SETVALUECELL(m_objSheet, "C", 49, htbContainAllNewValue["TENDONVI"].ToString(), false);
                // The lower copy repeats the upper one 47 rows further down. For example,
                // MASODVSDNS moves from row 4 to 51, the total from row 12 to 59 and THUQUY from
                // row 31 to 78. A layout change must keep both offsets in step.
                oExcel.Cells[51, "B"] = SETVALUECELL(m_objSheet, "B", 51, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                
                oExcel.Cells[53, "K"] = SETVALUECELL(m_objSheet, "K", 53, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[54, "E"] = SETVALUECELL(m_objSheet, "E", 54, htbContainAllNewValue["SOCT"].ToString(), true);
                
                oExcel.Cells[56, "K"] = SETVALUECELL(m_objSheet, "K", 56, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[57, "K"] = SETVALUECELL(m_objSheet, "K", 57, htbContainAllNewValue["TKDOIUNG"].ToString(), true);

                oExcel.Cells[56, "D"] = SETVALUECELL(m_objSheet, "D", 56, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[57, "C"] = SETVALUECELL(m_objSheet, "C", 57, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[58, "C"] = SETVALUECELL(m_objSheet, "C", 58, htbContainAllNewValue["LIDO"].ToString(), true);

                oExcel.Cells[59, "C"] = GetStringTongSotienSo(htbContainAllNewValue, decTongTien);

                oExcel.Cells[60, "B"] = SETVALUECELL(m_objSheet, "B", 60, sBangChu, true);

                oExcel.Cells[62, "C"] = SETVALUECELL(m_objSheet, "C", 62, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);

                oExcel.Cells[64, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[64, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[64, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[69, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[69, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[69, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                // Row 70 mirrors row 23 of the upper copy, and row 71 below mirrors row 24 under
                // the same blSOTIENCHU switch.
                oExcel.Cells[70, "B"] = SETVALUECELL(m_objSheet, "B", 70, GetStringTongSotienSo(htbContainAllNewValue, decTongTien), true);

                if (blSOTIENCHU)
                    oExcel.Cells[71, "B"] = SETVALUECELL(m_objSheet, "B", 71, sBangChu, true);
                else
                    oExcel.Cells[71, "B"] = SETVALUECELL(m_objSheet, "B", 71, "…………………………………………………………………………", true);

                if (blNHANNOPTIEN) oExcel.Cells[76, "C"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                oExcel.Cells[78, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                //TRƯỜNG HỢP ngoại tệ

                if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                {
                    // object.Equals on the two Hashtable values is true when both are null or are
                    // equal values of the same type. Only when they differ are the rate and
                    // converted amount written. The chained assignment puts the same string in
                    // both copies, rows 32 and 79, and 33 and 80.
                    oExcel.Cells[32, "B"] = oExcel.Cells[79, "B"] = GetStringTygia(htbContainAllNewValue);
                    oExcel.Cells[33, "B"] = oExcel.Cells[80, "B"] = GetStringSoTienQuiDoi(htbContainAllNewValue);
                }
                else
                {
                    // The upper pair is removed at row 32 first. That moves the lower copy up two
                    // rows, so its pair, once at rows 79 and 80, now sits at 77 and 78. That is
                    // why the second call uses 77, and swapping the two calls would remove the
                    // wrong rows.
                    DELETE_ROWEXCEL(m_objSheet, 32, +2);
                    DELETE_ROWEXCEL(m_objSheet, 77, +2);
                }

                // Excel is shown before saving, so the workbook stays open for the user after the
                // method returns.
                oExcel.Visible = true;
                m_objBook.Save();
            }
            catch (System.Exception exc)
            {
                // Any failure after OpenApp, including a missing Hashtable key, reaches this point
                // with whatever handles were set.
                CloseAppWhenErr(oExcel, m_objBook, m_objSheet, sFileName, exc);
            }
        }
        //PT_CHITIET
        private void ExportPHIEUTHU_CHITIET(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook m_objBook = null;
            Excel._Worksheet m_objSheet = null;
            try
            {
                OpenApp(ref oExcel, ref m_objBook, ref m_objSheet, sFileName);

                oExcel.Cells[2, "C"] = SETVALUECELL(m_objSheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);
                oExcel.Cells[4, "B"] = SETVALUECELL(m_objSheet, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[6, "K"] = SETVALUECELL(m_objSheet, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                // This form differs from the two-copy forms: SOCT is in row 8 rather than 7,
                // TKDOIUNG and TKNO_CO swap rows 9 and 10, and DIACHI_NGUOINHAN sits in column D.
                oExcel.Cells[8, "E"] = SETVALUECELL(m_objSheet, "E", 8, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[9, "K"] = SETVALUECELL(m_objSheet, "K", 9, htbContainAllNewValue["TKDOIUNG"].ToString(), true);
                oExcel.Cells[10, "K"] = SETVALUECELL(m_objSheet, "K", 10, htbContainAllNewValue["TKNO_CO"].ToString(), true);

                oExcel.Cells[9, "D"] = SETVALUECELL(m_objSheet, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[10, "D"] = SETVALUECELL(m_objSheet, "D", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[11, "C"] = SETVALUECELL(m_objSheet, "C", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                // The total here is summed from the detail rows in the loop, not read from the
                // Hashtable.
                Decimal decTongTien = 0;

                // Detail lines start at row 16 and iSTT numbers them from 1. iDongGoc is the line
                // count at which the footer starts to move.
                int iRow = 16, iSTT = 1;
                // numRowAdd is a form field reset here. After the branch below it always holds
                // max(rows − 11, 0), the distance every footer row moves down.
                numRowAdd = 0;
                int iDongGoc = 11;

                // The row count used for resizing is taken from this table before the loop runs.
                // If the loop stops early at an empty PR_KEY, the rows reserved for the remaining
                // lines stay blank.
                System.Data.DataTable tbDuLieu = XoaBoBanGhiTrang();

                // Given isodongthua = 4, here are three cases. With 20 rows, 20 > 15, so 5 rows
                // are inserted at row 31 and numRowAdd becomes 5 + 4 = 9. With 13 rows, 15 − 13 =
                // 2 rows are deleted at row 30 and numRowAdd becomes 4 − 2 = 2. With 5 rows, 4
                // rows are deleted at row 22 and numRowAdd becomes 0.
                if (tbDuLieu.Rows.Count > iDongGoc + isodongthua)
                {
                    numRowAdd = tbDuLieu.Rows.Count - (iDongGoc + isodongthua);
                    INSERTROWEXCEL(m_objSheet, iRow + iDongGoc + isodongthua, numRowAdd);
                    numRowAdd = numRowAdd + isodongthua;
                }
                else
                {
                    if (tbDuLieu.Rows.Count > iDongGoc)
                    {
                        numRowAdd = isodongthua + iDongGoc - tbDuLieu.Rows.Count;
                        // Deletion starts one row after the last data row, at rows + 1 + 16. One
                        // blank line is left under the data before the removed rows.
                        DELETE_ROWEXCEL(m_objSheet, tbDuLieu.Rows.Count + 1 + iRow, numRowAdd);

                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else
                    {
                        numRowAdd = isodongthua;
                        DELETE_ROWEXCEL(m_objSheet, tbDuLieu.Rows.Count + 1 + iRow, numRowAdd);
                        numRowAdd = 0;
                    }
                }

                // Each row writes its description to column C and its amount to column K, then
                // moves iRow down one line.
                foreach (System.Data.DataRow dataRow in tbDuLieu.Rows)
                {

                    // The loop stops at the first row whose PR_KEY is DBNull, null or blank. Rows
                    // after it are neither written nor added to the total.
                    if ((dataRow["PR_KEY"] == System.DBNull.Value) || (dataRow["PR_KEY"] == null) || (dataRow["PR_KEY"].ToString().Trim() == ""))
                        break;

                    // Rows with PR_KEY "-1" or "-2" get no number in column B and do not advance
                    // iSTT. Their description and amount are still written and counted in the
                    // total.
                    if ((dataRow["PR_KEY"].ToString() != "-1") && (dataRow["PR_KEY"].ToString() != "-2"))
                    {
                        oExcel.Cells[iRow, "B"] = iSTT;
                        iSTT++;
                    }

                    oExcel.Cells[iRow, "C"] = dataRow["DIEN_GIAI"].ToString();

                    // LaySoTien picks each row's amount using the Hashtable. The same value goes
                    // into the running total and column K, so the footer total always equals the
                    // sum of the written amounts.
                    Decimal decTien = LaySoTien(htbContainAllNewValue, dataRow);
                    decTongTien += decTien;
                    oExcel.Cells[iRow, "K"] = decTien;

                    iRow++;
                }

                // Footer rows are template positions plus numRowAdd. With 20 detail rows and
                // numRowAdd = 9, the total lands in row 37 and the spelled-out amount in row 39.
                oExcel.Cells[(28 + numRowAdd), "K"] = decTongTien;
                string sBangChu = DocSo(htbContainAllNewValue, decTongTien);
                oExcel.Cells[(30 + numRowAdd), "B"] = SETVALUECELL(m_objSheet, "B", (30 + numRowAdd), sBangChu, true);
                oExcel.Cells[(32 + numRowAdd), "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();// chỗ lbl_tengiamdoc;
                oExcel.Cells[(32 + numRowAdd), "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();// chỗ lbl_tenketoantruong;
                oExcel.Cells[(32 + numRowAdd), "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[(37 + numRowAdd), "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[(37 + numRowAdd), "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[(37 + numRowAdd), "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                oExcel.Cells[(46 + numRowAdd), "G"] = htbContainAllNewValue["THUQUY"].ToString();
                // No rows are inserted or deleted after resizing, so the order of these footer
                // writes does not affect their positions.
                if (blNHANNOPTIEN) oExcel.Cells[(44 + numRowAdd), "C"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();

                //TRƯỜNG HỢP ngoại tệ
                if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                {
                    // Unlike the two-copy forms, this form blanks rows 47 and 48 (plus numRowAdd)
                    // instead of deleting them, so the footer keeps its height.
                    oExcel.Cells[(47 + numRowAdd), "B"] = GetStringTygia(htbContainAllNewValue);
                    oExcel.Cells[(48 + numRowAdd), "B"] = GetStringSoTienQuiDoi(htbContainAllNewValue);
                }
                else
                {
                    oExcel.Cells[(47 + numRowAdd), "B"] = "";
                    oExcel.Cells[(48 + numRowAdd), "B"] = "";
                }

                oExcel.Visible = true;
                // The save happens only if every write above succeeded. Otherwise control passes
                // to the catch block.
                m_objBook.Save();

            }
            catch (System.Exception exc)
            {

                CloseAppWhenErr(oExcel, m_objBook, m_objSheet, sFileName, exc);
            }
        }
        //PT2_KHO_A5
        private void ExportPHIEUTHU2KHO_A5(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook m_objBook = null;
            Excel._Worksheet m_objSheet = null;
            try
            {
                OpenApp(ref oExcel, ref m_objBook, ref m_objSheet, sFileName);

                // This A5 form places the lower copy 30 rows below the upper one. For example,
                // TENDONVI goes in rows 2 and 32, the total in rows 12 and 42, and THUQUY in rows
                // 28 and 58.
                oExcel.Cells[2, "C"] = SETVALUECELL(m_objSheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);
                oExcel.Cells[4, "B"] = SETVALUECELL(m_objSheet, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[6, "K"] = SETVALUECELL(m_objSheet, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[7, "E"] = SETVALUECELL(m_objSheet, "E", 7, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[9, "K"] = SETVALUECELL(m_objSheet, "K", 9, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[10, "K"] = SETVALUECELL(m_objSheet, "K", 10, htbContainAllNewValue["TKDOIUNG"].ToString(), true);

                oExcel.Cells[9, "D"] = SETVALUECELL(m_objSheet, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[10, "C"] = SETVALUECELL(m_objSheet, "C", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[11, "C"] = SETVALUECELL(m_objSheet, "C", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                Decimal decTongTien = 0;
                decTongTien = LayTongSotienTrong_htbContainAllNewValue(htbContainAllNewValue);
                oExcel.Cells[12, "C"] = GetStringTongSotienSo(htbContainAllNewValue, decTongTien);

                string sBangChu = DocSo(htbContainAllNewValue, decTongTien);
                oExcel.Cells[13, "B"] = SETVALUECELL(m_objSheet, "B", 13, sBangChu, true);

                // CHUNGTUKEMTHEO sits in row 14 here, one row higher than in the A4 form, and the
                // signature block follows at rows 16 and 20.
                oExcel.Cells[14, "C"] = SETVALUECELL(m_objSheet, "C", 14, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);

                oExcel.Cells[16, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[16, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[16, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[20, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[20, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[20, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                oExcel.Cells[21, "B"] = SETVALUECELL(m_objSheet, "B", 21, GetStringTongSotienSo(htbContainAllNewValue, decTongTien), true);

                if (blSOTIENCHU)
                    oExcel.Cells[22, "B"] = SETVALUECELL(m_objSheet, "B", 22, sBangChu, true);
                else
                    oExcel.Cells[22, "B"] = SETVALUECELL(m_objSheet, "B", 22, "…………………………………………………………………………", true);

                // blNHANNOPTIEN gates only the payer cell. The THUQUY cell on the next line is
                // always written.
                if (blNHANNOPTIEN) oExcel.Cells[27, "C"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                oExcel.Cells[28, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                // The lower copy starts here, with the same cells and flags as the upper copy
                // shifted by 30 rows.
                oExcel.Cells[32, "C"] = SETVALUECELL(m_objSheet, "C", 32, htbContainAllNewValue["TENDONVI"].ToString(), false);
                oExcel.Cells[34, "B"] = SETVALUECELL(m_objSheet, "B", 34, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[36, "K"] = SETVALUECELL(m_objSheet, "K", 36, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[37, "E"] = SETVALUECELL(m_objSheet, "E", 37, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[39, "K"] = SETVALUECELL(m_objSheet, "K", 39, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[40, "K"] = SETVALUECELL(m_objSheet, "K", 40, htbContainAllNewValue["TKDOIUNG"].ToString(), true);

                oExcel.Cells[39, "D"] = SETVALUECELL(m_objSheet, "D", 39, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[40, "C"] = SETVALUECELL(m_objSheet, "C", 40, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[41, "C"] = SETVALUECELL(m_objSheet, "C", 41, htbContainAllNewValue["LIDO"].ToString(), true);

                oExcel.Cells[42, "C"] = GetStringTongSotienSo(htbContainAllNewValue, decTongTien);

                oExcel.Cells[43, "B"] = SETVALUECELL(m_objSheet, "B", 43, sBangChu, true);

                oExcel.Cells[44, "C"] = SETVALUECELL(m_objSheet, "C", 44, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);

                oExcel.Cells[46, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[46, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[46, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[50, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[50, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[50, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                oExcel.Cells[51, "B"] = SETVALUECELL(m_objSheet, "B", 51, GetStringTongSotienSo(htbContainAllNewValue, decTongTien), true);

                // blSOTIENCHU again chooses between the spelled-out amount and a dotted line, this
                // time for row 52 of the lower copy.
                if (blSOTIENCHU)
                    oExcel.Cells[52, "B"] = SETVALUECELL(m_objSheet, "B", 52, sBangChu, true);
                else
                    oExcel.Cells[52, "B"] = SETVALUECELL(m_objSheet, "B", 52, "…………………………………………………………………………", true);

                if (blNHANNOPTIEN) oExcel.Cells[57, "C"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                oExcel.Cells[58, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                //TRƯỜNG HỢP ngoại tệ

                if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                {
                    // The foreign-currency rows are 29–30 in the upper copy and 59–60 in the lower
                    // copy, again 30 apart. Both copies receive the same strings.
                    oExcel.Cells[29, "B"] = oExcel.Cells[59, "B"] = GetStringTygia(htbContainAllNewValue);
                    oExcel.Cells[30, "B"] = oExcel.Cells[60, "B"] = GetStringSoTienQuiDoi(htbContainAllNewValue);
                }
                else
                {
                    // After the upper pair at row 29 is removed, the lower pair moves from rows
                    // 59–60 up to 57–58, so the second deletion starts at 57.
                    DELETE_ROWEXCEL(m_objSheet, 29, +2);
                    DELETE_ROWEXCEL(m_objSheet, 57, +2);
                }

                oExcel.Visible = true;
                m_objBook.Save();
            }
            catch (System.Exception exc)
            {
                CloseAppWhenErr(oExcel, m_objBook, m_objSheet, sFileName, exc);
            }
        }
        //BLTHU2KHO
        private void ExportBIENLAITHU2KHO_A5(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook m_objBook = null;
            Excel._Worksheet m_objSheet = null;
            try
            {
                OpenApp(ref oExcel, ref m_objBook, ref m_objSheet, sFileName);

                // This form has no signature labels and no foreign-currency rows, so no rows are
                // deleted and every cell position is fixed.
                oExcel.Cells[2, "C"] = SETVALUECELL(m_objSheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);

                oExcel.Cells[4, "B"] = SETVALUECELL(m_objSheet, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);//mvQHNS

                oExcel.Cells[6, "K"] = SETVALUECELL(m_objSheet, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                // SOCT goes in column K row 8 here, not column E as in the receipt forms, and LIDO
                // starts in column B.
                oExcel.Cells[8, "K"] = SETVALUECELL(m_objSheet, "K", 8, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[9, "D"] = SETVALUECELL(m_objSheet, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[10, "C"] = SETVALUECELL(m_objSheet, "C", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[11, "B"] = SETVALUECELL(m_objSheet, "B", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                Decimal decTongTien = 0;
                decTongTien = LayTongSotienTrong_htbContainAllNewValue(htbContainAllNewValue);
                oExcel.Cells[12, "C"] = GetStringTongSotienSo(htbContainAllNewValue, decTongTien);

                string sBangChu = DocSo(htbContainAllNewValue, decTongTien);
                oExcel.Cells[13, "B"] = SETVALUECELL(m_objSheet, "B", 13, sBangChu, true);

                //nguoi nap tien;


                if (blNHANNOPTIEN) oExcel.Cells[28, "B"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                // When blNHANNOPTIEN is set, the payer name is written in column B of row 28,
                // beside THUQUY in column G of the same row.
                oExcel.Cells[28, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                // The lower copy repeats the upper one 30 rows down. For example, QUYENSO goes in
                // rows 6 and 36, and the spelled-out amount in rows 13 and 43.
                oExcel.Cells[32, "C"] = SETVALUECELL(m_objSheet, "C", 32, htbContainAllNewValue["TENDONVI"].ToString(), false);

                oExcel.Cells[34, "B"] = SETVALUECELL(m_objSheet, "B", 34, htbContainAllNewValue["MASODVSDNS"].ToString(), true);//mvQHNS

                oExcel.Cells[36, "K"] = SETVALUECELL(m_objSheet, "K", 36, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[38, "K"] = SETVALUECELL(m_objSheet, "K", 38, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[39, "D"] = SETVALUECELL(m_objSheet, "D", 39, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[40, "C"] = SETVALUECELL(m_objSheet, "C", 40, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[41, "B"] = SETVALUECELL(m_objSheet, "B", 41, htbContainAllNewValue["LIDO"].ToString(), true);

                oExcel.Cells[42, "C"] = GetStringTongSotienSo(htbContainAllNewValue, decTongTien);

                oExcel.Cells[43, "B"] = SETVALUECELL(m_objSheet, "B", 43, sBangChu, true);

                //nguoi nap tien;
                if (blNHANNOPTIEN) oExcel.Cells[58, "B"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                // Row 58 mirrors row 28: the payer cell is optional and the THUQUY cell is always
                // written.
                oExcel.Cells[58, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                oExcel.Visible = true;
                m_objBook.Save();
            }
            catch (System.Exception exc)
            {
                CloseAppWhenErr(oExcel, m_objBook, m_objSheet, sFileName, exc);
            }
        }
        //BLTHUPHILEPHI2KHO_A5
        private void ExportBIENLAITHUPHILEPHI2KHO_A5(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook m_objBook = null;
            Excel._Worksheet m_objSheet = null;
            try
            {
                OpenApp(ref oExcel, ref m_objBook, ref m_objSheet, sFileName);

                // The upper copy writes TENDONVI to column B of row 3 with the flag true. The
                // lower copy uses column C of row 34 with false, so the two copies pass
                // SETVALUECELL different arguments.
                oExcel.Cells[3, "B"] = SETVALUECELL(m_objSheet, "B", 3, htbContainAllNewValue["TENDONVI"].ToString(), true);

                oExcel.Cells[5, "B"] = SETVALUECELL(m_objSheet, "B", 5, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                // MASODVSDNS and SOCT share row 5, in columns B and H.
                oExcel.Cells[5, "H"] = SETVALUECELL(m_objSheet, "H", 5, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[10, "B"] = SETVALUECELL(m_objSheet, "B", 10, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[11, "B"] = SETVALUECELL(m_objSheet, "B", 11, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[12, "B"] = SETVALUECELL(m_objSheet, "B", 12, htbContainAllNewValue["LIDO"].ToString(), true);

                Decimal decTongTien = 0;
                decTongTien = LayTongSotienTrong_htbContainAllNewValue(htbContainAllNewValue);
                oExcel.Cells[13, "C"] = GetStringTongSotienSo(htbContainAllNewValue, decTongTien);

                string sBangChu = DocSo(htbContainAllNewValue, decTongTien);
                oExcel.Cells[14, "B"] = SETVALUECELL(m_objSheet, "B", 14, sBangChu, true);

                // HINHTHUCTT is read only by this form. Like every other key, it must exist in the
                // Hashtable.
                oExcel.Cells[16, "B"] = SETVALUECELL(m_objSheet, "B", 16, htbContainAllNewValue["HINHTHUCTT"].ToString(), true);

                // This form has no payer cell and no blNHANNOPTIEN switch. Only THUQUY is written
                // in the upper copy's signature area.
                oExcel.Cells[29, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                // Lower-copy rows are 31 below the upper ones for most fields (5→36, 10→41, 14→45,
                // 29→60). HINHTHUCTT is the exception, moving from row 16 to 48.
                oExcel.Cells[34, "C"] = SETVALUECELL(m_objSheet, "C", 34, htbContainAllNewValue["TENDONVI"].ToString(), false);

                oExcel.Cells[36, "B"] = SETVALUECELL(m_objSheet, "B", 36, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[36, "H"] = SETVALUECELL(m_objSheet, "H", 36, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[41, "B"] = SETVALUECELL(m_objSheet, "B", 41, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[42, "B"] = SETVALUECELL(m_objSheet, "B", 42, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[43, "B"] = SETVALUECELL(m_objSheet, "B", 43, htbContainAllNewValue["LIDO"].ToString(), true);

                oExcel.Cells[44, "C"] = GetStringTongSotienSo(htbContainAllNewValue, decTongTien);

                oExcel.Cells[45, "B"] = SETVALUECELL(m_objSheet, "B", 45, sBangChu, true);

                oExcel.Cells[48, "B"] = SETVALUECELL(m_objSheet, "B", 48, htbContainAllNewValue["HINHTHUCTT"].ToString(), true);

                // The lower copy's THUQUY cell is row 60, and this is the last cell written before
                // the workbook is shown and saved.
                oExcel.Cells[60, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                oExcel.Visible = true;
                m_objBook.Save();
            }
            catch (System.Exception exc)
            {
                CloseAppWhenErr(oExcel, m_objBook, m_objSheet, sFileName, exc);
            }
        }
#endregion
    }
}
