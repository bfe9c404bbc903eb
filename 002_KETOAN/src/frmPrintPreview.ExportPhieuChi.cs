/*
 * Fills voucher-style Excel templates from a Hashtable of field values keyed by upper-case names,
 * in four layouts: a single-copy form, a form printed twice on one sheet at two spacings, and a
 * detail form with one row per line item. Each method opens the workbook through OpenApp and
 * writes values into fixed cells, mostly through SETVALUECELL. It computes a total amount and its
 * words form through DocSo, then shows Excel and saves the workbook in place. The form fields
 * blSOTIENCHU and blNHANNOPTIEN decide whether the words text and the recipient name appear in the
 * signature block, and comparing TIEN_HT with DONVITIENTE decides whether exchange-rate lines are
 * filled. The detail layout also sets the shared field numRowAdd, which shifts every footer cell
 * below its item rows; any exception, including a NullReferenceException from ToString on a key
 * absent from the Hashtable, goes to CloseAppWhenErr.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using System.Data;
using DANHMUC;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Excel = Microsoft.Office.Interop.Excel;

namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        #region Print

        #region print-export phieu thu
        #region ExportPHIEUTHUINKIM
        /// <summary>
        /// Single-copy layout: header fields in rows 2 to 14, signature labels in row 16, names in
        /// row 20, the amount in figures and optionally in words in rows 21 and 22, the recipient
        /// and THUQUY in rows 27 and 28, and the currency lines last.
        /// </summary>
        private void ExportPHIEUTHUINKIM(string sFileName, Hashtable htbContainAllNewValue)
        {
            // Declared null before the try so the catch can hand CloseAppWhenErr whatever OpenApp
            // managed to assign, even when opening failed partway.
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook oBook = null;
            Excel._Worksheet oSheet = null;

            try
            {
                //Khai báo đối tượng Excel

                //Mở một file Excel mới
                OpenApp(ref oExcel, ref oBook, ref oSheet, sFileName);

                // TENDONVI is the only field passed with false; SETVALUECELL receives the sheet,
                // column letter and row along with the text, and its return value is what gets
                // assigned to the cell.
                oExcel.Cells[2, "C"] = SETVALUECELL(oSheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);
                oExcel.Cells[4, "B"] = SETVALUECELL(oSheet, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[6, "K"] = SETVALUECELL(oSheet, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[7, "E"] = SETVALUECELL(oSheet, "E", 7, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[9, "K"] = SETVALUECELL(oSheet, "K", 9, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[10, "K"] = SETVALUECELL(oSheet, "K", 10, htbContainAllNewValue["TKDOIUNG"].ToString(), true);
                oExcel.Cells[9, "D"] = SETVALUECELL(oSheet, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[10, "C"] = SETVALUECELL(oSheet, "C", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[11, "C"] = SETVALUECELL(oSheet, "C", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                decimal SOTIEN = decimal.Zero;
                // The total is taken from the Hashtable through
                // LayTongSotienTrong_htbContainAllNewValue rather than summed from detail lines;
                // the same value feeds the figures text in rows 12 and 21 and the words text.
                SOTIEN = LayTongSotienTrong_htbContainAllNewValue(htbContainAllNewValue);
                oExcel.Cells[12, "C"] = GetStringTongSotienSo(htbContainAllNewValue, SOTIEN);
                // Computed once and reused for row 13 and, when blSOTIENCHU is set, for row 22.
                String strBangChu = DocSo(htbContainAllNewValue, SOTIEN);
                oExcel.Cells[13, "B"] = SETVALUECELL(oSheet, "B", 13, strBangChu, true);

                oExcel.Cells[14, "C"] = SETVALUECELL(oSheet, "C", 14, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);

                // Signature labels and names are written as raw strings, without SETVALUECELL.
                oExcel.Cells[16, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[16, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[16, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();
                oExcel.Cells[20, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[20, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[20, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();
                oExcel.Cells[21, "B"] = SETVALUECELL(oSheet, "B", 21, GetStringTongSotienSo(htbContainAllNewValue, SOTIEN), true);

                // When blSOTIENCHU is false the words line in the signature block gets a dotted
                // placeholder instead of the amount in words.
                if (blSOTIENCHU)
                {
                    oExcel.Cells[22, "B"] = SETVALUECELL(oSheet, "B", 22, strBangChu, true);
                }
                else
                {
                    oExcel.Cells[22, "B"] = SETVALUECELL(oSheet, "B", 22, "…………………………………………………………………………", true);
                }

                // With blNHANNOPTIEN false, cell C27 keeps whatever the template holds.
                if (blNHANNOPTIEN)
                {
                    oExcel.Cells[27, "C"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                }

                oExcel.Cells[28, "G"] = htbContainAllNewValue["THUQUY"].ToString();

                // object.Equals defers to the first value's own Equals, so two equal strings
                // match, and if both keys are missing both lookups return null and count as equal,
                // taking the else branch.
                if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                {
                    // The chained assignment puts the same rate string in B29 and B59; the next
                    // line does the same for the converted amount in B30 and B60.
                    oExcel.Cells[29, "B"] = oExcel.Cells[59, "B"] = GetStringTygia(htbContainAllNewValue);
                    oExcel.Cells[30, "B"] = oExcel.Cells[60, "B"] = GetStringSoTienQuiDoi(htbContainAllNewValue);
                }
                else
                {
                    // In the same-currency case the two-row blocks starting at rows 29 and 57 are
                    // removed through DELETE_ROWEXCEL rather than left blank.
                    DELETE_ROWEXCEL(oSheet, 29, 2);
                    DELETE_ROWEXCEL(oSheet, 57, 2);
                }

                //Hiển thị Excel
                oExcel.Visible = true;
                //Lưu lại sheet

                oBook.Save();
            }
            catch (Exception ex)
            {
                // Save sits inside the try, so on this path the workbook is not saved by this
                // method; the partially set objects and the exception go to CloseAppWhenErr.
                CloseAppWhenErr(oExcel, oBook, oSheet, sFileName, ex);
            }
        }
        #endregion
        #region  ExportPHIEUCHI2KHO_A4
        /// <summary>
        /// Two copies of the voucher on one sheet: the bottom copy repeats each top-copy cell 47
        /// rows lower, for example SOCT at E8 and E55, the words text at B13 and B60, THUQUY at B31
        /// and B78.
        /// </summary>
        private void ExportPHIEUCHI2KHO_A4(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook oBook = null;
            Excel._Worksheet oSheet = null;

            try
            {
                //Khai báo đối tượng Excel

                //Mở một file Excel mới
                OpenApp(ref oExcel, ref oBook, ref oSheet, sFileName);

                Excel.COMAddIns addins = oExcel.COMAddIns;
                //upload file sang Excel
                oExcel.Cells[2, "C"] = SETVALUECELL(oSheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);

                oExcel.Cells[4, "B"] = SETVALUECELL(oSheet, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[6, "K"] = SETVALUECELL(oSheet, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                // SOCT sits in row 8 and the attachments line in row 15, one row lower than in the
                // single-copy and A5 layouts, so the label, name and amount rows below also sit
                // one to two rows lower.
                oExcel.Cells[8, "E"] = SETVALUECELL(oSheet, "E", 8, htbContainAllNewValue["SOCT"].ToString(), true);

                // Here TKDOIUNG goes to K9 and TKNO_CO to K10, the reverse of ExportPHIEUTHUINKIM.
                oExcel.Cells[9, "K"] = SETVALUECELL(oSheet, "K", 9, htbContainAllNewValue["TKDOIUNG"].ToString(), true);
                oExcel.Cells[10, "K"] = SETVALUECELL(oSheet, "K", 10, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[9, "D"] = SETVALUECELL(oSheet, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[10, "C"] = SETVALUECELL(oSheet, "C", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[11, "C"] = SETVALUECELL(oSheet, "C", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                decimal SOTIEN = decimal.Zero;
                SOTIEN = LayTongSotienTrong_htbContainAllNewValue(htbContainAllNewValue);
                oExcel.Cells[12, "C"] = GetStringTongSotienSo(htbContainAllNewValue, SOTIEN);
                String strBangChu = DocSo(htbContainAllNewValue, SOTIEN);
                oExcel.Cells[13, "B"] = SETVALUECELL(oSheet, "B", 13, strBangChu, true);

                oExcel.Cells[15, "C"] = SETVALUECELL(oSheet, "C", 15, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);
                //----------------------------
                oExcel.Cells[17, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[17, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[17, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[22, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[22, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[22, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                // Figures text again in the signature block, row 23, followed by the words line in
                // row 24.
                oExcel.Cells[23, "B"] = SETVALUECELL(oSheet, "B", 23, GetStringTongSotienSo(htbContainAllNewValue, SOTIEN), true);

                if (blSOTIENCHU)
                {
                    oExcel.Cells[24, "B"] = SETVALUECELL(oSheet, "B", 24, strBangChu, true);
                }
                else
                {
                    oExcel.Cells[24, "B"] = SETVALUECELL(oSheet, "B", 24, "…………………………………………………………………………", true);
                }

                // The recipient name goes to column H here, where the single-copy layout uses
                // column C.
                if (blNHANNOPTIEN)
                {
                    oExcel.Cells[29, "H"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                }

                oExcel.Cells[31, "B"] = htbContainAllNewValue["THUQUY"].ToString();

                // Start of the bottom copy; every row number from here on is the top copy's row
                // plus 47.
                oExcel.Cells[49, "C"] = SETVALUECELL(oSheet, "C", 49, htbContainAllNewValue["TENDONVI"].ToString(), false);
                oExcel.Cells[51, "B"] = SETVALUECELL(oSheet, "B", 51, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[53, "K"] = SETVALUECELL(oSheet, "K", 53, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[55, "E"] = SETVALUECELL(oSheet, "E", 55, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[56, "K"] = SETVALUECELL(oSheet, "K", 56, htbContainAllNewValue["TKDOIUNG"].ToString(), true);
                oExcel.Cells[57, "K"] = SETVALUECELL(oSheet, "K", 57, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[56, "D"] = SETVALUECELL(oSheet, "D", 56, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[57, "C"] = SETVALUECELL(oSheet, "C", 57, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[58, "C"] = SETVALUECELL(oSheet, "C", 58, htbContainAllNewValue["LIDO"].ToString(), true);

                // The bottom copy writes the words text in row 60 regardless of flags, while its
                // signature-block words line in row 71 still follows blSOTIENCHU.
                oExcel.Cells[59, "C"] = GetStringTongSotienSo(htbContainAllNewValue, SOTIEN);
                oExcel.Cells[60, "B"] = SETVALUECELL(oSheet, "B", 60, strBangChu, true);

                oExcel.Cells[62, "C"] = SETVALUECELL(oSheet, "C", 62, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);
                //----------------------------
                oExcel.Cells[64, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[64, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[64, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[69, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[69, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[69, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                oExcel.Cells[70, "B"] = SETVALUECELL(oSheet, "B", 70, GetStringTongSotienSo(htbContainAllNewValue, SOTIEN), true);

                if (blSOTIENCHU)
                {
                    oExcel.Cells[71, "B"] = SETVALUECELL(oSheet, "B", 71, strBangChu, true);
                }
                else
                {
                    oExcel.Cells[71, "B"] = SETVALUECELL(oSheet, "B", 71, "…………………………………………………………………………", true);
                }

                if (blNHANNOPTIEN)
                {
                    oExcel.Cells[76, "H"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                }

                oExcel.Cells[78, "B"] = htbContainAllNewValue["THUQUY"].ToString();

                // Rate and converted amount go to rows 32 and 33 of the top copy and 79 and 80 of
                // the bottom copy; in the same-currency case the blocks starting at rows 32 and 77
                // are deleted.
                if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                {
                    oExcel.Cells[32, "B"] = oExcel.Cells[79, "B"] = GetStringTygia(htbContainAllNewValue);
                    oExcel.Cells[33, "B"] = oExcel.Cells[80, "B"] = GetStringSoTienQuiDoi(htbContainAllNewValue);
                }
                else
                {
                    DELETE_ROWEXCEL(oSheet, 32, 2);
                    DELETE_ROWEXCEL(oSheet, 77, 2);
                }

                //Hiển thị Excel
                oExcel.Visible = true;
                //Lưu lại sheet
                oBook.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(oExcel, oBook, oSheet, sFileName, ex);
            }
        }
        #endregion

        #region ExportPHIEUCHI_CHITIET
        /// <summary>
        /// Detail layout whose item table starts at row 16: rows are inserted or deleted so the
        /// table fits the line count, each line gets its own row, and numRowAdd records how far the
        /// footer cells below moved.
        /// </summary>
        private void ExportPHIEUCHI_CHITIET(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook oBook = null;
            Excel._Worksheet oSheet = null;

            try
            {
                //Khai báo đối tượng Excel
                //Mở một file Excel mới
                OpenApp(ref oExcel, ref oBook, ref oSheet, sFileName);

                //upload file sang Excel
                oExcel.Cells[2, "C"] = SETVALUECELL(oSheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);

                oExcel.Cells[4, "B"] = SETVALUECELL(oSheet, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[6, "K"] = SETVALUECELL(oSheet, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[7, "E"] = SETVALUECELL(oSheet, "E", 7, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[9, "K"] = SETVALUECELL(oSheet, "K", 9, htbContainAllNewValue["TKDOIUNG"].ToString(), true);
                oExcel.Cells[10, "K"] = SETVALUECELL(oSheet, "K", 10, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[9, "D"] = SETVALUECELL(oSheet, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[10, "D"] = SETVALUECELL(oSheet, "C", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[11, "C"] = SETVALUECELL(oSheet, "C", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                // Starts at zero and accumulates per line in the loop, unlike the other layouts,
                // which take the total from the Hashtable.
                decimal SOTIEN = decimal.Zero;

                oExcel.Cells[12, "C"] = SETVALUECELL(oSheet, "C", 15, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);
                //----------------------------
                int iDongbatdau = 16;
                int iSTT = 1;
                // numRowAdd is a class field, reset here and read below as the footer offset;
                // after the branches it equals the line count minus 11, or 0 when there are 11
                // lines or fewer.
                numRowAdd = 0;
                // Insertion below happens at row 16 + 11 + isodongthua, just past 11 item rows
                // plus isodongthua further rows.
                int dongsaninphieuchitiet = 11;
                // The row count of this table decides the insert or delete below before any line
                // is written.
                DataTable tbl = XoaBoBanGhiTrang();
                // Example with isodongthua at 2 and 15 lines: 15 > 13, so 2 rows are inserted at
                // row 29 and numRowAdd becomes 2 + 2 = 4, putting the total at K32.
                if (tbl.Rows.Count > (dongsaninphieuchitiet + isodongthua))
                {
                    numRowAdd = tbl.Rows.Count - (dongsaninphieuchitiet + isodongthua);
                    INSERTROWEXCEL(oSheet, iDongbatdau + dongsaninphieuchitiet + isodongthua, numRowAdd);
                    numRowAdd = numRowAdd + isodongthua;
                }
                else if (tbl.Rows.Count > dongsaninphieuchitiet)
                {
                    // Example with isodongthua at 2 and 12 lines: numRowAdd first holds 2 + 11 −
                    // 12 = 1 row to delete at row 29, then becomes 2 − 1 = 1.
                    numRowAdd = isodongthua + dongsaninphieuchitiet - tbl.Rows.Count;
                    DELETE_ROWEXCEL(oSheet, tbl.Rows.Count + 1 + iDongbatdau, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    // Example with 5 lines written to rows 16 to 20: isodongthua rows are deleted
                    // starting at row 22 and numRowAdd ends at 0, so the footer stays at its
                    // template rows.
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(oSheet, tbl.Rows.Count + 1 + iDongbatdau, numRowAdd);
                    numRowAdd = 0;
                }

                // Each line fills row iDongbatdau: sequence number in column B, description in C,
                // amount in K.
                foreach (DataRow R in tbl.Rows)
                {
                    // The loop stops at the first row whose PR_KEY is DBNull, null or blank after
                    // trimming; later rows are neither written nor added to the total.
                    if (R["PR_KEY"] == DBNull.Value || R["PR_KEY"]==null || R["PR_KEY"].ToString().Trim()=="")
                        break;
                        // Rows keyed -1 or -2 get no sequence number and do not advance iSTT, but
                        // their description and amount are still written and summed.
                        if (R["PR_KEY"].ToString() != "-1" && R["PR_KEY"].ToString() != "-2")
                        {
                            oExcel.Cells[iDongbatdau, "B"] = iSTT;
                            iSTT = iSTT + 1;
                        }

                        oExcel.Cells[iDongbatdau, "C"] = R["DIEN_GIAI"].ToString();
                        // LaySoTien produces the line amount from the row, with the Hashtable
                        // passed alongside.
                        decimal iSotienTungDong = LaySoTien(htbContainAllNewValue, R);
                        SOTIEN = SOTIEN + iSotienTungDong;
                        oExcel.Cells[iDongbatdau, "K"] = iSotienTungDong;
                        iDongbatdau = iDongbatdau + 1;
                    
                }
                // Footer cells are fixed rows plus numRowAdd; with 15 lines and numRowAdd at 4,
                // the total lands at K32, the words text at B34 and the names at row 41.
                oExcel.Cells[28 + numRowAdd, "K"] = SOTIEN;
                // No blSOTIENCHU check in this layout: the words text is always written.
                String strBangChu = DocSo(htbContainAllNewValue, SOTIEN);
                oExcel.Cells[30 + numRowAdd, "B"] = SETVALUECELL(oSheet, "B", 30 + numRowAdd, strBangChu, true);

                oExcel.Cells[32 + numRowAdd, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[32 + numRowAdd, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[32 + numRowAdd, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[37 + numRowAdd, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[37 + numRowAdd, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[37 + numRowAdd, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();
                oExcel.Cells[46 + numRowAdd, "B"] = htbContainAllNewValue["THUQUY"].ToString();

                // The recipient name goes to H44 plus the offset, and only when blNHANNOPTIEN is
                // set.
                if (blNHANNOPTIEN)
                {
                    oExcel.Cells[44 + numRowAdd, "H"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                }

                // In the same-currency case the rate rows are blanked with empty strings rather
                // than deleted, leaving row positions unchanged.
                if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                {
                    oExcel.Cells[47 + numRowAdd, "B"] = GetStringTygia(htbContainAllNewValue);
                    oExcel.Cells[48 + numRowAdd, "B"] = GetStringSoTienQuiDoi(htbContainAllNewValue);
                }
                else
                {
                    oExcel.Cells[47 + numRowAdd, "B"] = "";
                    oExcel.Cells[48 + numRowAdd, "B"] = "";
                }

                //Hiển thị Excel
                oExcel.Visible = true;
                //Lưu lại sheet
                oBook.Save();
            }
            catch (Exception ex)
            {
                // Reached on any failure, including a missing Hashtable key or an item table
                // without a PR_KEY column; Save is skipped.
                CloseAppWhenErr(oExcel, oBook, oSheet, sFileName, ex);
            }
        }
        #endregion
        #region  ExportPHIEUCHI2KHO_A5
        /// <summary>
        /// Two copies on one sheet at tighter spacing: the bottom copy repeats each top-copy cell
        /// 30 rows lower, for example TENDONVI at C2 and C32, THUQUY at B28 and B58.
        /// </summary>
        private void ExportPHIEUCHI2KHO_A5(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass oExcel = null;
            Excel.Workbook oBook = null;
            Excel._Worksheet oSheet = null;

            try
            {
                //Khai báo đối tượng Excel

                //Mở một file Excel mới
                OpenApp(ref oExcel, ref oBook, ref oSheet, sFileName);

                oExcel.Cells[2, "C"] = SETVALUECELL(oSheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false);

                oExcel.Cells[4, "B"] = SETVALUECELL(oSheet, "B", 4, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[6, "K"] = SETVALUECELL(oSheet, "K", 6, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[7, "E"] = SETVALUECELL(oSheet, "E", 7, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[9, "K"] = SETVALUECELL(oSheet, "K", 9, htbContainAllNewValue["TKDOIUNG"].ToString(), true);
                oExcel.Cells[10, "K"] = SETVALUECELL(oSheet, "K", 10, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[9, "D"] = SETVALUECELL(oSheet, "D", 9, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[10, "C"] = SETVALUECELL(oSheet, "C", 10, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[11, "C"] = SETVALUECELL(oSheet, "C", 11, htbContainAllNewValue["LIDO"].ToString(), true);

                decimal SOTIEN = decimal.Zero;
                SOTIEN = LayTongSotienTrong_htbContainAllNewValue(htbContainAllNewValue);
                oExcel.Cells[12, "C"] = GetStringTongSotienSo(htbContainAllNewValue, SOTIEN);
                String strBangChu = DocSo(htbContainAllNewValue, SOTIEN);
                oExcel.Cells[13, "B"] = SETVALUECELL(oSheet, "B", 13, strBangChu, true);

                oExcel.Cells[14, "C"] = SETVALUECELL(oSheet, "C", 14, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);
                //----------------------------
                oExcel.Cells[16, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[16, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[16, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[20, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[20, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[20, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                // Figures text in the signature block of the top copy, row 21.
                oExcel.Cells[21, "B"] = SETVALUECELL(oSheet, "B", 21, GetStringTongSotienSo(htbContainAllNewValue, SOTIEN), true);

                if (blSOTIENCHU)
                {
                    oExcel.Cells[22, "B"] = SETVALUECELL(oSheet, "B", 22, strBangChu, true);
                }
                else
                {
                    oExcel.Cells[22, "B"] = SETVALUECELL(oSheet, "B", 22, "…………………………………………………………………………", true);
                }

                if (blNHANNOPTIEN)
                {
                    oExcel.Cells[27, "H"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                }

                oExcel.Cells[28, "B"] = htbContainAllNewValue["THUQUY"].ToString();

                // Start of the bottom copy; row numbers from here on are the top copy's plus 30.
                oExcel.Cells[32, "C"] = SETVALUECELL(oSheet, "C", 32, htbContainAllNewValue["TENDONVI"].ToString(), false);

                oExcel.Cells[34, "B"] = SETVALUECELL(oSheet, "B", 34, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oExcel.Cells[36, "K"] = SETVALUECELL(oSheet, "K", 36, htbContainAllNewValue["QUYENSO"].ToString(), true);
                oExcel.Cells[37, "E"] = SETVALUECELL(oSheet, "E", 37, htbContainAllNewValue["SOCT"].ToString(), true);

                oExcel.Cells[39, "K"] = SETVALUECELL(oSheet, "K", 39, htbContainAllNewValue["TKDOIUNG"].ToString(), true);
                oExcel.Cells[40, "K"] = SETVALUECELL(oSheet, "K", 40, htbContainAllNewValue["TKNO_CO"].ToString(), true);
                oExcel.Cells[39, "D"] = SETVALUECELL(oSheet, "D", 39, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oExcel.Cells[40, "C"] = SETVALUECELL(oSheet, "C", 40, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                oExcel.Cells[41, "C"] = SETVALUECELL(oSheet, "C", 41, htbContainAllNewValue["LIDO"].ToString(), true);

                // The bottom copy's words text in row 43 is written regardless of blSOTIENCHU,
                // while its signature-block line in row 52 follows the flag.
                oExcel.Cells[42, "C"] = GetStringTongSotienSo(htbContainAllNewValue, SOTIEN);
                oExcel.Cells[43, "B"] = SETVALUECELL(oSheet, "B", 43, strBangChu, true);

                oExcel.Cells[44, "C"] = SETVALUECELL(oSheet, "C", 44, htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString(), true);
                //----------------------------
                oExcel.Cells[46, "B"] = htbContainAllNewValue["LBGIAMDOC"].ToString();
                oExcel.Cells[46, "F"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                oExcel.Cells[46, "J"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();

                oExcel.Cells[50, "B"] = htbContainAllNewValue["CHUTAIKHOAN"].ToString();
                oExcel.Cells[50, "F"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                oExcel.Cells[50, "J"] = htbContainAllNewValue["NGUOILAP"].ToString();

                oExcel.Cells[51, "B"] = SETVALUECELL(oSheet, "B", 51, GetStringTongSotienSo(htbContainAllNewValue, SOTIEN), true);

                if (blSOTIENCHU)
                {
                    oExcel.Cells[52, "B"] = SETVALUECELL(oSheet, "B", 52, strBangChu, true);
                }
                else
                {
                    oExcel.Cells[52, "B"] = SETVALUECELL(oSheet, "B", 52, "…………………………………………………………………………", true);
                }

                if (blNHANNOPTIEN)
                {
                    oExcel.Cells[57, "H"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();
                }

                oExcel.Cells[58, "B"] = htbContainAllNewValue["THUQUY"].ToString();

                // Same rate rows (29 to 30 and 59 to 60) and same delete positions (29 and 57) as
                // ExportPHIEUTHUINKIM.
                if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                {
                    oExcel.Cells[29, "B"] = oExcel.Cells[59, "B"] =GetStringTygia(htbContainAllNewValue);
                    oExcel.Cells[30, "B"] = oExcel.Cells[60, "B"] = GetStringSoTienQuiDoi(htbContainAllNewValue);
                }
                else
                {
                    DELETE_ROWEXCEL(oSheet, 29, 2);
                    DELETE_ROWEXCEL(oSheet, 57, 2);
                }
                //Hiển thị Excel
                oExcel.Visible = true;
                //Lưu lại sheet
                oBook.Save();
            }
            catch (Exception ex)
            {
                // Same error path as the other layouts; Save is skipped.
                CloseAppWhenErr(oExcel, oBook, oSheet,sFileName,  ex);
            }
        }
        #endregion
        #endregion


        #endregion
    }

}
