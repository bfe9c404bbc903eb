/*
 * Fills Excel payment-form templates, and builds one XML export, from the header values in a
 * Hashtable and the grid rows returned by XoaBoBanGhiTrang. Each Excel method opens the file with
 * OpenApp and writes header cells through SETVALUECELL. It then grows or shrinks the template's
 * detail block with INSERTROWEXCEL or DELETE_ROWEXCEL and writes the detail lines, then the
 * totals, amounts in words from Dichso.dichso and payment checkboxes below them, and saves. The
 * shared field numRowAdd holds how far every footer address shifts, so the resizing step must set
 * it before any footer cell is written. The methods also read shared form state: isodongthua,
 * TONGTIENSO and the blIs payment flags.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using IFS2008_Controls;
using IFS2008_DataAccess;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        #region GRUTDUTOANNSNNTEXLS
        /// <summary>
        /// Fills a foreign-currency template with header cells, cash and transfer detail lines,
        /// foreign and local totals with their amounts in words, bank details and four payment
        /// checkboxes. Each total adds up cash and transfer lines together. On success the workbook
        /// is saved and Excel stays open and visible. On any exception the opened objects go to
        /// CloseAppWhenErr.
        /// </summary>
        private void ExportGRutDuToanNganSachNTE(string sFileName, Hashtable htbContainAllNewValue)
        {
            // Declared before the try so the catch block can pass whatever OpenApp managed to open
            // to CloseAppWhenErr.
            Excel.ApplicationClass xcelApp = null;
            Excel.Workbook xcelWorkBook = null;
            Excel._Worksheet xcelWorkSheet = null;
            try
            {
                // OpenApp fills all three references by ref; the cell writes below go through
                // xcelApp.Cells, while SETVALUECELL receives the worksheet.
                OpenApp(ref xcelApp, ref xcelWorkBook, ref xcelWorkSheet, sFileName);
                /*Thong tin chung*/
                xcelApp.Cells[4, "M"] = SETVALUECELL(xcelWorkSheet, "M", 4, htbContainAllNewValue["NIENDO"].ToString(), true);
                // A missing Hashtable key yields null, so ToString throws NullReferenceException,
                // which ends the export through the catch block.
                xcelApp.Cells[5, "M"] = SETVALUECELL(xcelWorkSheet, "M", 5, htbContainAllNewValue["SOCT"].ToString(), true);
                xcelApp.Cells[8, "D"] = SETVALUECELL(xcelWorkSheet, "D", 8, htbContainAllNewValue["TENDONVI"].ToString(), false);
                xcelApp.Cells[9, "B"] = SETVALUECELL(xcelWorkSheet, "B", 9, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                xcelApp.Cells[10, "C"] = SETVALUECELL(xcelWorkSheet, "C", 10, htbContainAllNewValue["SOTAIKHOAN"].ToString(), false);
                xcelApp.Cells[10, "F"] = SETVALUECELL(xcelWorkSheet, "F", 10, htbContainAllNewValue["TENKHOBACNN"].ToString(), false);
                xcelApp.Cells[11, "B"] = SETVALUECELL(xcelWorkSheet, "B", 11, htbContainAllNewValue["MACAPNS"].ToString(), true);
                xcelApp.Cells[11, "E"] = SETVALUECELL(xcelWorkSheet, "E", 11, htbContainAllNewValue["TENCTMT"].ToString(), true);
                xcelApp.Cells[12, "E"] = SETVALUECELL(xcelWorkSheet, "E", 12, htbContainAllNewValue["MACTMT"].ToString(), true);
                /*Danh sach trong grid*/
                int rowStart = 17;
                // Reset here so a previous export's value never shifts this form's footer.
                numRowAdd = 0;
                // The code treats the rowSample + isodongthua rows from rowStart as the template's
                // existing detail block; the footer addresses used later assume rowSample of them.
                int rowSample = 11;
                DataTable dtbData = XoaBoBanGhiTrang();
                // All three branches leave numRowAdd = max(0, count − rowSample). With rowSample
                // 11 and isodongthua 2: 20 rows insert 7 rows at row 30 and give 9; 12 rows delete
                // 1 row from row 30 and give 1; 5 rows delete 2 rows from row 23 and give 0.
                if (dtbData.Rows.Count > (rowSample + isodongthua))//-> Chen dol.count-(mau) dol
                {
                    numRowAdd = dtbData.Rows.Count - (rowSample + isodongthua);
                    // Inserts the shortfall after the whole block, then adds isodongthua back so
                    // numRowAdd counts every row beyond rowSample.
                    INSERTROWEXCEL(xcelWorkSheet, rowStart + rowSample + isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else
                {
                    if (dtbData.Rows.Count > rowSample)//-> it hon isodongthua (chi can xoa)
                    {
                        numRowAdd = (isodongthua + rowSample) - dtbData.Rows.Count;
                        // Deletion starts at rowStart + count + 1, so the row just after the last
                        // data line stays in place; only the surplus of the isodongthua rows is
                        // removed.
                        DELETE_ROWEXCEL(xcelWorkSheet, dtbData.Rows.Count + 1 + rowStart, numRowAdd);
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else//-> xoa bo ban ghi mau co san
                    {
                        numRowAdd = isodongthua;
                        // With at most rowSample lines all isodongthua rows are removed and the
                        // footer keeps its template position.
                        DELETE_ROWEXCEL(xcelWorkSheet, dtbData.Rows.Count + 1 + rowStart, numRowAdd);
                        numRowAdd = 0;
                    }
                }
                // The exchange-rate label sits two rows above the first detail row.
                xcelApp.Cells[rowStart - 2, "L"] = SETVALUECELL(xcelWorkSheet, "L", rowStart - 2, "Tỷ giá: " + htbContainAllNewValue["TYGIATHUCTE"].ToString(), true);
                // The loop adds the transfer lines to these accumulators too, so they end up
                // holding the grand foreign and local totals.
                decimal dcTOngTienNgtTienMat = 0;
                decimal dcTongSoTienTienMat = 0;
                // Keeps the currency code of the last line processed, cash or transfer; it is
                // appended to the amount in words later.
                string strMANGT = "";
                bool blCount = false;
                // Tracks the row of the last cash line; starting at rowStart means the bank-fee
                // label falls on the row after the first detail row when there are no cash lines.
                int IndexPhiNganHang_CK = rowStart;
                // Written before the loop so the cash label is present even when no cash line
                // follows.
                xcelApp.Cells[rowStart, "B"] = "Tiền mặt:";
                foreach (DataRow dr in dtbData.Rows)
                {
                    // Rows with a non-blank PR_KEY are cash lines; rows without one are read from
                    // the _CK columns as transfer lines. The loop never breaks, so every returned
                    // row is written.
                    if (dr["PR_KEY"] != DBNull.Value && dr["PR_KEY"] != null && (dr["PR_KEY"].ToString().Trim() != ""))
                    {
                        xcelApp.Cells[rowStart, "B"] = "Tiền mặt:";
                        xcelApp.Cells[rowStart, "G"] = dr["NVON"].ToString();
                        xcelApp.Cells[rowStart, "H"] = dr["CHUONG"].ToString();
                        xcelApp.Cells[rowStart, "I"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                        xcelApp.Cells[rowStart, "J"] = dr["KMCP"].ToString();
                        strMANGT = dr["MA_NTE"].ToString();
                        xcelApp.Cells[rowStart, "K"] = strMANGT;
                        xcelApp.Cells[rowStart, "L"] = dr["NGOAI_TE"].ToString();
                        // Convert.ToDecimal throws FormatException on an empty or non-numeric
                        // string, which ends the export through the catch block.
                        dcTOngTienNgtTienMat += Convert.ToDecimal(dr["NGOAI_TE"].ToString());
                        xcelApp.Cells[rowStart, "M"] = dr["SO_TIEN"];
                        dcTongSoTienTienMat += Convert.ToDecimal(dr["SO_TIEN"].ToString());
                        // Updated on each cash line, so after the loop it points at the last one.
                        IndexPhiNganHang_CK = rowStart;
                        rowStart++;
                    }
                    else
                    {
                        // Records that at least one transfer line exists; it picks the label
                        // layout after the loop.
                        blCount = true;
                        // Transfer lines go two rows below the running row, leaving room for the
                        // bank-fee label. rowStart still advances by one, so consecutive transfer
                        // lines land on consecutive rows. Example: cash lines at 17 and 18 put the
                        // first transfer line at 21, with the fee label at 19.
                        xcelApp.Cells[rowStart + 2, "B"] = "Tiền chuyển khoản: ";
                        xcelApp.Cells[rowStart + 2, "G"] = dr["NVON_CK"].ToString();
                        xcelApp.Cells[rowStart + 2, "H"] = dr["CHUONG_CK"].ToString();
                        xcelApp.Cells[rowStart + 2, "I"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN_CK"]);
                        xcelApp.Cells[rowStart + 2, "J"] = dr["KMCP_CK"].ToString();
                        strMANGT = dr["MA_NTE_CK"].ToString();
                        xcelApp.Cells[rowStart + 2, "K"] = strMANGT;
                        xcelApp.Cells[rowStart + 2, "L"] = dr["NGOAI_TE_CK"].ToString();
                        dcTOngTienNgtTienMat += Convert.ToDecimal(dr["NGOAI_TE_CK"].ToString());
                        xcelApp.Cells[rowStart + 2, "M"] = dr["SO_TIEN_CK"];
                        dcTongSoTienTienMat += Convert.ToDecimal(dr["SO_TIEN_CK"].ToString());
                        rowStart++;
                    }
                }


                // The labels follow the last cash line, or the first row when there is none; the
                // account labels follow the last transfer line. When there is no transfer line,
                // the transfer label is written here instead.
                if (blCount)
                {
                    xcelApp.Cells[IndexPhiNganHang_CK + 1, "B"] = "Phí ngân hàng: ";
                    // Moves the anchor to rowStart − 1 so the account labels at +3 to +5 start
                    // just below the last transfer line. Continuing the example, transfer lines at
                    // 21 and 22 leave rowStart at 21, the anchor at 20 and the labels at 23 to 25.
                    IndexPhiNganHang_CK = rowStart - 1;
                }
                else
                {
                    xcelApp.Cells[IndexPhiNganHang_CK + 1, "B"] = "Phí ngân hàng: ";
                    // Here the labels stack from the last cash line: fee at +1, transfer at +2,
                    // account details at +3 to +5.
                    xcelApp.Cells[IndexPhiNganHang_CK + 2, "B"] = "Tiền chuyển khoản: ";
                }

                // The same three account labels are repeated in the footer at rows 44 to 46 plus
                // numRowAdd.
                xcelApp.Cells[IndexPhiNganHang_CK + 3, "B"] = "Số tài khoản: " + htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString();
                xcelApp.Cells[IndexPhiNganHang_CK + 4, "B"] = "Tên tài khoản: " + htbContainAllNewValue["TENDONVI_DOITAC"].ToString();
                xcelApp.Cells[IndexPhiNganHang_CK + 5, "B"] = "Tại ngân hàng: " + htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString();


                // Footer totals sit at row 27 plus numRowAdd; with 20 detail rows and rowSample 11
                // they land on row 36.
                xcelApp.Cells[27 + numRowAdd, "M"] = SETVALUECELL(xcelWorkSheet, "M", 27 + numRowAdd, dcTongSoTienTienMat.ToString(), true);

                xcelApp.Cells[27 + numRowAdd, "L"] = SETVALUECELL(xcelWorkSheet, "L", 27 + numRowAdd, dcTOngTienNgtTienMat.ToString(), true);

                // ss only satisfies the ref parameter of Dichso.dichso and is passed again in the
                // next call.
                string ss = "";

                string strDIENGIAIBANGCHU = IFS2008_Controls.Dichso.dichso(ref ss, dcTOngTienNgtTienMat);
                if (strDIENGIAIBANGCHU.Length > 0)
                {
                    // For a non-empty result the last seven characters are replaced by the last
                    // line's currency code and "./."; a result shorter than seven characters makes
                    // Substring throw, which ends up in the catch block.
                    strDIENGIAIBANGCHU = strDIENGIAIBANGCHU.Substring(0, strDIENGIAIBANGCHU.Length - 7) + strMANGT + "./.";
                }
                xcelApp.Cells[29 + numRowAdd, "E"] = SETVALUECELL(xcelWorkSheet, "E", 29 + numRowAdd, strDIENGIAIBANGCHU, true);
                // The local total goes through the string overload and keeps the words as
                // returned, without the currency substitution.
                xcelApp.Cells[30 + numRowAdd, "E"] = SETVALUECELL(xcelWorkSheet, "E", 30 + numRowAdd, IFS2008_Controls.Dichso.dichso(ref ss, dcTongSoTienTienMat.ToString()), true);

                // The bank rows 34 to 36 shift by numRowAdd so they stay below the resized detail
                // block.
                xcelApp.Cells[34 + numRowAdd, "F"] = SETVALUECELL(xcelWorkSheet, "F", 34 + numRowAdd, htbContainAllNewValue["TENKHOBACNN1"].ToString().ToUpper(), true);
                xcelApp.Cells[35 + numRowAdd, "B"] = SETVALUECELL(xcelWorkSheet, "B", 35 + numRowAdd, htbContainAllNewValue["TENKHOBACNN1"].ToString(), true);
                xcelApp.Cells[36 + numRowAdd, "H"] = SETVALUECELL(xcelWorkSheet, "H", 36 + numRowAdd, htbContainAllNewValue["TENKBNN_NGANHANG"].ToString(), true);
                xcelApp.Cells[36 + numRowAdd, "B"] = SETVALUECELL(xcelWorkSheet, "B", 36 + numRowAdd, htbContainAllNewValue["SOTAIKHOANKHOBACNN"].ToString().ToUpper(), true);

                xcelApp.Cells[44 + numRowAdd, "B"] = "Số tài khoản: " + htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString();
                xcelApp.Cells[45 + numRowAdd, "B"] = "Tên tài khoản: " + htbContainAllNewValue["TENDONVI_DOITAC"].ToString();
                xcelApp.Cells[46 + numRowAdd, "B"] = "Tại ngân hàng: " + htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString();


                // Excel is shown before the checkboxes are drawn and stays open after the save;
                // this method never quits it.
                xcelApp.Visible = true;
                // All checkboxes share firstCol and the 12 by 12 size; only the second argument
                // differs between flags.
                int firstCol = 54;
                int widthCheckBox = 12,
                    heightCheckBox = 12;
                #region THANH TOAN
                // Each flag draws either a ticked or an unticked box, so all four boxes appear
                // whatever the flags are.
                if (blIsThucChi)
                    SetCheckBox(xcelWorkSheet, 188, firstCol, widthCheckBox, heightCheckBox);
                else
                    SetUnCheckBox(xcelWorkSheet, 188, firstCol, widthCheckBox, heightCheckBox);
                if (blIsTamUng)
                    SetCheckBox(xcelWorkSheet, 242, firstCol, widthCheckBox, heightCheckBox);
                else
                    SetUnCheckBox(xcelWorkSheet, 242, firstCol, widthCheckBox, heightCheckBox);
                if (blIsChuyenKhoan)
                    SetCheckBox(xcelWorkSheet, 320, firstCol, widthCheckBox, heightCheckBox);
                else
                    SetUnCheckBox(xcelWorkSheet, 320, firstCol, widthCheckBox, heightCheckBox);
                if (blIsTienMat)
                    SetCheckBox(xcelWorkSheet, 375, firstCol, widthCheckBox, heightCheckBox);
                else
                    SetUnCheckBox(xcelWorkSheet, 375, firstCol, widthCheckBox, heightCheckBox);

                #endregion
                // Runs only when no earlier step threw.
                xcelWorkBook.Save();//<-quan trong
            }
            catch (Exception ex)
            {
                // Receives whatever was opened together with the file name and the exception; this
                // method does not rethrow.
                CloseAppWhenErr(xcelApp, xcelWorkBook, xcelWorkSheet, sFileName, ex);
            }
        }

        private void ExportGRutDuToanNganSachNTE_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            DataTable dtbData = XoaBoBanGhiTrang();
        }

        #endregion
        #region GNOPTRAKINHPHIXLS
        /// <summary>
        /// Fills a payment-return template with header cells, one detail line per grid row up to
        /// the first row without a PR_KEY, the total taken from TONGTIENSO with its amount in
        /// words, and two payment checkboxes. Resizing uses rowStart 23 and rowSample 14, so
        /// numRowAdd ends at max(0, count − 14).
        /// </summary>
        private void ExportGNOPTRAKINHPHI(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass xcelApp = null;
            Excel.Workbook xcelWorkBook = null;
            Excel._Worksheet xcelWorkSheet = null;
            try
            {
                OpenApp(ref xcelApp, ref xcelWorkBook, ref xcelWorkSheet, sFileName);
                /*Thong tin chung*/

                xcelApp.Cells[5, "K"] = SETVALUECELL(xcelWorkSheet, "K", 5, htbContainAllNewValue["SOCT"].ToString() + " Năm NS:" + htbContainAllNewValue["NIENDO"].ToString(), true);
                xcelApp.Cells[9, "B"] = SETVALUECELL(xcelWorkSheet, "B", 9, htbContainAllNewValue["TENDONVI"].ToString(), true);
                xcelApp.Cells[10, "H"] = SETVALUECELL(xcelWorkSheet, "H", 10, htbContainAllNewValue["SOTAIKHOAN"].ToString(), true);
                xcelApp.Cells[10, "B"] = SETVALUECELL(xcelWorkSheet, "B", 10, htbContainAllNewValue["TENKHOBACNN"].ToString(), true);
                xcelApp.Cells[19, "B"] = SETVALUECELL(xcelWorkSheet, "B", 19, htbContainAllNewValue["TENCTMT"].ToString(), true);
                xcelApp.Cells[20, "B"] = SETVALUECELL(xcelWorkSheet, "B", 20, htbContainAllNewValue["MACTMT"].ToString(), true);
                /*xoa mau*/
                /*Danh sach trong grid*/
                int rowStart = 23;
                // Example with isodongthua 2 and 18 rows: 18 exceeds 16, so 2 rows are inserted at
                // row 39 and numRowAdd becomes 4.
                numRowAdd = 0;
                int rowSample = 14;
                DataTable dtbData = XoaBoBanGhiTrang();
                if (dtbData.Rows.Count > (rowSample + isodongthua))//-> Chen dol.count-(mau) dol
                {
                    numRowAdd = dtbData.Rows.Count - (rowSample + isodongthua);
                    INSERTROWEXCEL(xcelWorkSheet, rowStart + rowSample + isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else
                {
                    if (dtbData.Rows.Count > rowSample)//-> it hon isodongthua (chi can xoa)
                    {
                        numRowAdd = (isodongthua + rowSample) - dtbData.Rows.Count;
                        DELETE_ROWEXCEL(xcelWorkSheet, dtbData.Rows.Count + 1 + rowStart, numRowAdd);
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else//-> xoa bo ban ghi mau co san
                    {
                        numRowAdd = isodongthua;
                        DELETE_ROWEXCEL(xcelWorkSheet, dtbData.Rows.Count + 1 + rowStart, numRowAdd);
                        numRowAdd = 0;
                    }
                }
                /*nap du lieu*/
                foreach (DataRow dr in dtbData.Rows)
                {

                    // Stops at the first row without a PR_KEY; any rows after it are not written,
                    // whereas the foreign-currency form writes such rows as transfer lines.
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || (dr["PR_KEY"].ToString().Trim() == ""))
                    {
                        break;
                    }
                    // GetNoidung receives the SHOWNOIDUNG setting with both DIEN_GIAI and TEN_KMCP
                    // and returns the text for column B.
                    string noidung = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(), dr["DIEN_GIAI"], dr["TEN_KMCP"]);
                    xcelApp.Cells[rowStart, "B"] = noidung;
                    xcelApp.Cells[rowStart, "J"] = dr["NVON"].ToString();
                    xcelApp.Cells[rowStart, "H"] = dr["CHUONG"].ToString();
                    xcelApp.Cells[rowStart, "I"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                    xcelApp.Cells[rowStart, "G"] = dr["KMCP"].ToString();
                    // The amount goes in as a string; the total below comes from TONGTIENSO, not
                    // from summing these cells.
                    xcelApp.Cells[rowStart, "K"] = dr["SO_TIEN"].ToString();
                    rowStart++;
                }

                // Total at row 37 plus numRowAdd; its amount in words goes two rows lower.
                xcelApp.Cells[37 + numRowAdd, "K"] = TONGTIENSO;

                string ss = "";
                xcelApp.Cells[39 + numRowAdd, "B"] = SETVALUECELL(xcelWorkSheet, "B", 39 + numRowAdd, IFS2008_Controls.Dichso.dichso(ref ss, TONGTIENSO), true);

                xcelApp.Visible = true;

                // Only the transfer and cash boxes are drawn on this form.
                int firstCol = 53;
                int widthCheckBox = 12,
                    heightCheckBox = 12;
                #region THANH TOAN
                if (blIsChuyenKhoan)
                    SetCheckBox(xcelWorkSheet, 234, firstCol, widthCheckBox, heightCheckBox);
                else
                    SetUnCheckBox(xcelWorkSheet, 234, firstCol, widthCheckBox, heightCheckBox);
                if (blIsTienMat)
                    SetCheckBox(xcelWorkSheet, 286, firstCol, widthCheckBox, heightCheckBox);
                else
                    SetUnCheckBox(xcelWorkSheet, 286, firstCol, widthCheckBox, heightCheckBox);
                #endregion
                xcelWorkBook.Save();//<-quan trong
            }
            catch (Exception ex)
            {
                // Any failure after OpenApp goes to CloseAppWhenErr with the open objects.
                CloseAppWhenErr(xcelApp, xcelWorkBook, xcelWorkSheet, sFileName, ex);
            }
        }

        /// <summary>
        /// Builds the XML version of the payment-return form. It adds default keys to
        /// htbContainAllNewValue and copies the grid rows into a table with a 1-based maHang
        /// column. Both go to ExportXML under the template name GNOPTRAKINHPHI_XML. The Hashtable
        /// is changed in place, so the caller sees the added keys.
        /// </summary>
        private void ExportGNOPTRAKINHPHI_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            // tmCk becomes 2 for cash, otherwise 0 for transfer, otherwise 3; cash wins when both
            // flags are set. The cash branch calls Add without a Contains check, so a Hashtable
            // that already holds tmCk makes Add throw ArgumentException before the try block is
            // reached.
            if (blIsTienMat)
            {
                htbContainAllNewValue.Add("tmCk", 2);
            }
            else if (blIsChuyenKhoan)
            {
                if (!htbContainAllNewValue.Contains("tmCk"))
                {
                    htbContainAllNewValue.Add("tmCk", 0);
                }
            }
            else
            {
                if (!htbContainAllNewValue.Contains("tmCk"))
                {
                    htbContainAllNewValue.Add("tmCk", 3);
                }
            }
            // dvNopSotkLoai is 1 when either blIsThucChi or blIsTamUng is set, else 0; a value the
            // caller already supplied is kept.
            if (blIsThucChi || blIsTamUng)
            {
                if (!htbContainAllNewValue.Contains("dvNopSotkLoai"))
                {
                    htbContainAllNewValue.Add("dvNopSotkLoai", 1);
                }
            }
            else
            {
                if (!htbContainAllNewValue.Contains("dvNopSotkLoai"))
                {
                    htbContainAllNewValue.Add("dvNopSotkLoai", 0);
                }
            }
            try
            {
                int rowStart = 16;
                // No sheet is edited here; only numRowAdd is computed, by the same arithmetic,
                // ending at max(0, count − 11).
                numRowAdd = 0;
                int rowSample = 11;
                DataTable dtbData = XoaBoBanGhiTrang();
                if (dtbData.Rows.Count > (rowSample + isodongthua))//-> Chen dol.count-(mau) dol
                {
                    numRowAdd = dtbData.Rows.Count - (rowSample + isodongthua);
                    numRowAdd += isodongthua;
                }
                else
                {
                    if (dtbData.Rows.Count > rowSample)//-> it hon isodongthua (chi can xoa)
                    {
                        numRowAdd = (isodongthua + rowSample) - dtbData.Rows.Count;
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else//-> xoa bo ban ghi mau co san
                    {
                        numRowAdd = isodongthua;
                        numRowAdd = 0;
                    }
                }
                // The column is added before Clone so the copy's schema includes maHang; the table
                // returned by XoaBoBanGhiTrang gains the column too.
                dtbData.Columns.Add("maHang", typeof(string));
                DataTable dtbData1 = dtbData.Clone();
                int indexgrid = 0;
                foreach (DataRow dr in dtbData.Rows)
                {
                    // Incremented before the PR_KEY check, but the loop breaks at the first blank
                    // key, so the added rows are numbered 1, 2, 3 without gaps.
                    indexgrid++;
                    DataRow dr1 = dtbData1.NewRow();
                    // Copies every column first, then overwrites the ones that need formatting.
                    dr1.ItemArray = dr.ItemArray;
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || (dr["PR_KEY"].ToString().Trim() == ""))
                    {
                        break;
                    }
                    string noidung = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(), dr["DIEN_GIAI"], dr["TEN_KMCP"]);
                    // The chosen line text replaces TEN_KMCP in the copy.
                    dr1["TEN_KMCP"] = noidung;
                    dr1["NVON"] = dr["NVON"].ToString();
                    dr1["CHUONG"] = dr["CHUONG"].ToString();
                    dr1["LOAIKHOAN"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                    dr1["KMCP"] = dr["KMCP"].ToString();
                    dr1["SO_TIEN"] = dr["SO_TIEN"];
                    dr1["maHang"] = indexgrid;
                    rowStart++;
                    dtbData1.Rows.Add(dr1);
                }

                #region dichso
                // Values already supplied are kept; NGAY_CTU falls back to the shared m_htBienht
                // table and SOTIENCHU to TONGTIENSO in words.
                if (!htbContainAllNewValue.Contains("NGAY_CTU"))
                {
                    htbContainAllNewValue.Add("NGAY_CTU", frmParent.m_htBienht["NGAY_CTU"]);
                }
                string ss = "";
                if (!htbContainAllNewValue.Contains("SOTIENCHU"))
                {
                    htbContainAllNewValue.Add("SOTIENCHU", IFS2008_Controls.Dichso.dichso(ref ss, TONGTIENSO));
                }
                #endregion
                ExportXML(sFileName, "GNOPTRAKINHPHI_XML", htbContainAllNewValue, dtbData1);
            }
            catch (Exception ex)
            {
                // No Excel objects are open in this method, so failures are only reported in a
                // dialog.
                alert.showDialog(ex.Message, alertStyle.Error);
            }

        }
        #endregion
        #region GNOPTRAKINHPHIXLS
        /// <summary>
        /// Fills a project-based payment-return template: project name and code, owner, and the
        /// partner's code, account, bank and program fields. It then runs the same resizing and
        /// detail loop as ExportGNOPTRAKINHPHI, with rowStart 24, rowSample 14 and amounts in
        /// column L.
        /// </summary>
        private void ExportGNOPTRAVONDAUTU(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass xcelApp = null;
            Excel.Workbook xcelWorkBook = null;
            Excel._Worksheet xcelWorkSheet = null;
            try
            {
                OpenApp(ref xcelApp, ref xcelWorkBook, ref xcelWorkSheet, sFileName);
                /*Thong tin chung*/
                xcelApp.Cells[5, "K"] = SETVALUECELL(xcelWorkSheet, "K", 5, htbContainAllNewValue["SOCT"].ToString() + " Năm NS:" + htbContainAllNewValue["NIENDO"].ToString(), true);
                xcelApp.Cells[17, "B"] = SETVALUECELL(xcelWorkSheet, "B", 17, htbContainAllNewValue["TENDUAN"].ToString(), true);
                string strMADIABAN = htbContainAllNewValue["MADUAN"].ToString() == "" ? "" : "-" + htbContainAllNewValue["MADUAN"].ToString();
                xcelApp.Cells[17, "J"] = SETVALUECELL(xcelWorkSheet, "J", 17, htbContainAllNewValue["MADUAN"].ToString(), true);
                string strMADIABAN_DOITAC = htbContainAllNewValue["MADIABAN_DOITAC"].ToString() == "" ? "" : "-" + htbContainAllNewValue["MADIABAN_DOITAC"].ToString();
                xcelApp.Cells[18, "B"] = SETVALUECELL(xcelWorkSheet, "B", 18, htbContainAllNewValue["CHUDAUTU"].ToString(), true);
                xcelApp.Cells[18, "J"] = SETVALUECELL(xcelWorkSheet, "J", 18, htbContainAllNewValue["MASODVSDNS_DOITAC"].ToString(), true);
                xcelApp.Cells[19, "B"] = SETVALUECELL(xcelWorkSheet, "B", 19, htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString(), true);
                xcelApp.Cells[19, "E"] = SETVALUECELL(xcelWorkSheet, "E", 19, htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString(), true);
                xcelApp.Cells[19, "J"] = SETVALUECELL(xcelWorkSheet, "J", 19, htbContainAllNewValue["MACAPNS"].ToString(), true);
                xcelApp.Cells[20, "B"] = SETVALUECELL(xcelWorkSheet, "B", 20, htbContainAllNewValue["TENCTMT_DOITAC"].ToString(), true);
                xcelApp.Cells[20, "J"] = SETVALUECELL(xcelWorkSheet, "J", 20, htbContainAllNewValue["MACTMT_DOITAC"].ToString(), true);
                /*xoa mau*/
                /*Danh sach trong grid*/
                int rowStart = 24;
                // numRowAdd again ends at max(0, count − 14); with 10 rows it is 0 after
                // isodongthua rows are deleted from row 35.
                numRowAdd = 0;
                int rowSample = 14;
                DataTable dtbData = XoaBoBanGhiTrang();
                if (dtbData.Rows.Count > (rowSample + isodongthua))//-> Chen dol.count-(mau) dol
                {
                    numRowAdd = dtbData.Rows.Count - (rowSample + isodongthua);
                    INSERTROWEXCEL(xcelWorkSheet, rowStart + rowSample + isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else
                {
                    if (dtbData.Rows.Count > rowSample)//-> it hon isodongthua (chi can xoa)
                    {
                        numRowAdd = (isodongthua + rowSample) - dtbData.Rows.Count;
                        DELETE_ROWEXCEL(xcelWorkSheet, dtbData.Rows.Count + 1 + rowStart, numRowAdd);
                        numRowAdd = isodongthua - numRowAdd;
                    }
                    else//-> xoa bo ban ghi mau co san
                    {
                        numRowAdd = isodongthua;
                        DELETE_ROWEXCEL(xcelWorkSheet, dtbData.Rows.Count + 1 + rowStart, numRowAdd);
                        numRowAdd = 0;
                    }
                }
                /*nap du lieu*/
                foreach (DataRow dr in dtbData.Rows)
                {
                    // Stops at the first row without a PR_KEY, leaving later rows unwritten.
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || (dr["PR_KEY"].ToString().Trim() == ""))
                    {
                        break;
                    }
                    string noidung = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(), dr["DIEN_GIAI"], dr["TEN_KMCP"]);
                    xcelApp.Cells[rowStart, "B"] = noidung;
                    xcelApp.Cells[rowStart, "J"] = dr["NVON"].ToString();
                    xcelApp.Cells[rowStart, "H"] = dr["CHUONG"].ToString();
                    xcelApp.Cells[rowStart, "I"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                    xcelApp.Cells[rowStart, "G"] = dr["KMCP"].ToString();
                    xcelApp.Cells[rowStart, "L"] = dr["SO_TIEN"].ToString();
                    rowStart++;
                }
                // Total at row 38 plus numRowAdd, with its amount in words at row 40 plus
                // numRowAdd.
                xcelApp.Cells[38 + numRowAdd, "L"] = TONGTIENSO;
                string ss = "";
                xcelApp.Cells[40 + numRowAdd, "B"] = SETVALUECELL(xcelWorkSheet, "B", 40 + numRowAdd, IFS2008_Controls.Dichso.dichso(ref ss, TONGTIENSO), true);

                xcelApp.Visible = true;

                // This layout places its boxes at firstCol 50 with its own positions for transfer
                // and cash.
                int firstCol = 50;
                int widthCheckBox = 12,
                    heightCheckBox = 12;
                #region THANH TOAN
                if (blIsChuyenKhoan)
                    SetCheckBox(xcelWorkSheet, 230, firstCol, widthCheckBox, heightCheckBox);
                else
                    SetUnCheckBox(xcelWorkSheet, 230, firstCol, widthCheckBox, heightCheckBox);
                if (blIsTienMat)
                    SetCheckBox(xcelWorkSheet, 285, firstCol, widthCheckBox, heightCheckBox);
                else
                    SetUnCheckBox(xcelWorkSheet, 285, firstCol, widthCheckBox, heightCheckBox);
                #endregion
                xcelWorkBook.Save();//<-quan trong
            }
            catch (Exception ex)
            {
                // Any failure after OpenApp goes to CloseAppWhenErr with the open objects.
                CloseAppWhenErr(xcelApp, xcelWorkBook, xcelWorkSheet, sFileName, ex);
            }
        }
        #endregion
    }
}
