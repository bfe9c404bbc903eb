/*
 * Fills preset Excel templates for accounting printouts from m_dataSource or from the table
 * XoaBoBanGhiTrang returns, plus a Hashtable of header and footer values. One method instead
 * builds a DataTable and passes it to ExportXML. Each Excel export opens the template through
 * OpenApp and writes the header cells. It then grows or shrinks the detail block by inserting or
 * deleting sheet rows so the footer sits under the data, and writes one sheet row per data row.
 * Footer cells go at positions shifted by numRowAdd or by the final row counter, then Excel is
 * shown and the book saved. The shared fields isodongthua and numRowAdd feed the row arithmetic,
 * so a method that does not set isodongthua itself uses whatever value an earlier call left.
 */
using System;
using System.Data;
using IFS2008_Controls;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;

namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        /// <summary>
        /// Writes a detail list from m_dataSource starting at sheet row 10, filling columns B to S
        /// per row. The row arithmetic treats the template as 17 detail rows plus 40 spare rows
        /// (isodongthua). After the branch below, numRowAdd equals the row count minus 17 when
        /// there are more than 17 rows, else 0. The footer cells are shifted down by that amount.
        /// </summary>
        private void ExportGBANGKECHITIETCHUNGTUKETOAN(string sFileName, Hashtable htbContainAllNewValue)
        {
            // Stored in the shared field, so a later ExportGKETOAN call, which does not set it,
            // uses 40 unless another export changed it in between.
            isodongthua = 40;
            // The three references are declared outside the try and start as null, so the catch
            // block can pass CloseAppWhenErr whatever OpenApp managed to set before a failure.
            Excel.ApplicationClass excelApp = null;
            Excel.Workbook book = null;
            Excel._Worksheet sheet = null;
            try
            {
                OpenApp(ref excelApp, ref book, ref sheet, sFileName);
                // A Hashtable indexer returns null for a missing key, so any absent key makes
                // ToString throw. Control then goes to the catch block and book.Save is not
                // reached.
                excelApp.Cells[2, "B"] = htbContainAllNewValue["DONVICHUQUAN"].ToString();
                excelApp.Cells[3, "B"] = htbContainAllNewValue["TENDONVI_BOPHAN"].ToString();
                // Both calls target cell B6 in order. The first result is stored in the cell
                // before the second call receives the sheet, so the second call sees the first
                // one's output.
                excelApp.Cells[6, "B"] = SETVALUECELLByReplace(sheet, "B", 6, GetFormatDate(htbContainAllNewValue["TUNGAY"]), "@1");
                excelApp.Cells[6, "B"] = SETVALUECELLByReplace(sheet, "B", 6, GetFormatDate(htbContainAllNewValue["DENNGAY"]), "@2");
                // Row 8 holds captions from the lb* keys, one per column B to S, matching the
                // columns the loop writes for each data row.
                excelApp.Cells[8, "B"] = htbContainAllNewValue["lbMactu"].ToString();
                excelApp.Cells[8, "C"] = htbContainAllNewValue["lbNgayCTU"].ToString();
                excelApp.Cells[8, "D"] = htbContainAllNewValue["lbSoCTU"].ToString();
                excelApp.Cells[8, "E"] = htbContainAllNewValue["lbDienGiai"].ToString();
                excelApp.Cells[8, "F"] = htbContainAllNewValue["lbTKNO"].ToString();
                excelApp.Cells[8, "G"] = htbContainAllNewValue["lbTKCO"].ToString();
                excelApp.Cells[8, "H"] = htbContainAllNewValue["lbSOTIEN"].ToString();
                excelApp.Cells[8, "I"] = htbContainAllNewValue["lbChuong"].ToString();
                excelApp.Cells[8, "J"] = htbContainAllNewValue["lbLoaiKhoan"].ToString();
                excelApp.Cells[8, "K"] = htbContainAllNewValue["lbMLNS"].ToString();
                excelApp.Cells[8, "L"] = htbContainAllNewValue["lbNKP"].ToString();
                excelApp.Cells[8, "M"] = htbContainAllNewValue["lbDTPN"].ToString();
                excelApp.Cells[8, "N"] = htbContainAllNewValue["lbDTTH"].ToString();
                excelApp.Cells[8, "O"] = htbContainAllNewValue["lbDUAN"].ToString();
                excelApp.Cells[8, "P"] = htbContainAllNewValue["lbHMCT"].ToString();
                excelApp.Cells[8, "Q"] = htbContainAllNewValue["lbCacKhoanChiPhi"].ToString();
                excelApp.Cells[8, "R"] = htbContainAllNewValue["lbHDKT"].ToString();
                excelApp.Cells[8, "S"] = htbContainAllNewValue["lbNGHIEPVU"].ToString();
                // m_rowAdd is the sheet row for the next data row and grows by one per written
                // row. rowPast is the number of detail rows the row arithmetic counts in the
                // template.
                int m_rowAdd = 10;
                numRowAdd = 0;
                int rowPast = 17;
                // More rows than 17 + 40: the surplus is inserted after the last spare row.
                // Example: 60 rows insert 3 rows at row 67 (10 + 17 + 40), then numRowAdd = 3 + 40
                // = 43, so the total goes to row 71.
                if (m_dataSource.Rows.Count > rowPast + isodongthua)
                {
                    numRowAdd = m_dataSource.Rows.Count - (rowPast + isodongthua);
                    INSERTROWEXCEL(sheet, m_rowAdd + rowPast + isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else if (m_dataSource.Rows.Count > rowPast)
                {
                    // Between 18 and 57 rows: the unneeded spare rows are deleted. Example: 30
                    // rows delete 27 rows from row 41 (30 + 1 + 10), leaving row 40 after data
                    // rows 10 to 39. Then numRowAdd = 40 − 27 = 13, so the total goes to row 41.
                    numRowAdd = isodongthua + rowPast - m_dataSource.Rows.Count;
                    DELETE_ROWEXCEL(sheet, m_dataSource.Rows.Count + 1 + m_rowAdd, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    // 17 rows or fewer: all 40 spare rows are deleted from one row past the data,
                    // and numRowAdd is 0. The footer is written at template rows and pulled up by
                    // the deletion after the loop.
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(sheet, m_dataSource.Rows.Count + 1 + m_rowAdd, numRowAdd);
                    numRowAdd = 0;
                }
                // Every row of m_dataSource is written, with no stop on an empty key as in the
                // other exports in this file.
                foreach (DataRow dr in m_dataSource.Rows)
                {
                    excelApp.Cells[m_rowAdd, "B"] = dr["MA_CTU"].ToString();
                    // When the table has a SO_HDON column and the row holds a non-blank value
                    // there, columns C and D take NGAY_HDON and SO_HDON. Otherwise they take
                    // NGAY_CTU and SO_CTU.
                    if (m_dataSource.Columns.Contains("SO_HDON") && dr["SO_HDON"] != null && dr["SO_HDON"] != DBNull.Value && dr["SO_HDON"].ToString().Trim() != "")
                    {
                        excelApp.Cells[m_rowAdd, "C"] = GetFormatDate(dr["NGAY_HDON"]);
                        excelApp.Cells[m_rowAdd, "D"] = dr["SO_HDON"].ToString();
                    }
                    else
                    {
                        excelApp.Cells[m_rowAdd, "C"] = GetFormatDate(dr["NGAY_CTU"]);
                        excelApp.Cells[m_rowAdd, "D"] = dr["SO_CTU"].ToString();
                    }
                    excelApp.Cells[m_rowAdd, "E"] = dr["DIEN_GIAI"].ToString();
                    excelApp.Cells[m_rowAdd, "F"] = dr["TK_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "G"] = dr["TK_CO"].ToString();
                    // Only the amount goes through IFS2008_TextBoxNumber.ReplaceSotheoHeThong. The
                    // other columns are written as plain ToString text.
                    excelApp.Cells[m_rowAdd, "H"] = IFS2008_TextBoxNumber.ReplaceSotheoHeThong(dr["SO_TIEN"].ToString());
                    excelApp.Cells[m_rowAdd, "I"] = dr["CHUONG_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "J"] = dr["LOAIKHOAN_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "K"] = dr["KMCP_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "L"] = dr["NVON_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "M"] = dr["DTPN_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "N"] = dr["DTTH_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "O"] = dr["DUAN_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "P"] = dr["HMCT_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "Q"] = dr["CPXD_NO"].ToString();

                    excelApp.Cells[m_rowAdd, "R"] = dr["HDKT_NO"].ToString();
                    excelApp.Cells[m_rowAdd, "S"] = dr["MA_NVU"].ToString();

                    m_rowAdd++;

                }
                // Footer cells are written before the final deletion below, so that deletion moves
                // them up together with the rows under it.
                excelApp.Cells[28 + numRowAdd, "F"] = htbContainAllNewValue["TongTien"].ToString();
                excelApp.Cells[28 + numRowAdd, "I"] = htbContainAllNewValue["TIEN_HT"].ToString();

                excelApp.Cells[31 + numRowAdd, "C"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();
                excelApp.Cells[31 + numRowAdd, "G"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();

                // With fewer than 17 data rows, the template rows between the data and row 26 are
                // removed. Example: 5 rows leave m_rowAdd at 15, so rows 15 to 26 are deleted (12
                // rows). The footer written at rows 28 and 31 ends up at rows 16 and 19.
                if (m_rowAdd < 27)
                {
                    int numRow = 27 - m_rowAdd;
                    DELETE_ROWEXCEL(sheet, m_rowAdd, numRow);
                }
                // Reached only when every earlier write succeeded, so a failing export never makes
                // it to book.Save here.
                excelApp.Visible = true;
                book.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(excelApp, book, sheet, sFileName, ex);
            }
        }
        //Thuc hien xuat bao cao trang ket toan
        private void ExportGKETOAN(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass excelApp = null;
            Excel.Workbook book = null;
            Excel._Worksheet sheet = null;
            try
            {
                OpenApp(ref excelApp, ref book, ref sheet, sFileName);
                excelApp.Cells[2, "C"] = SETVALUECELL(sheet, "C", 2, htbContainAllNewValue["TENDONVI"].ToString(), false); //tên đơn vị 
                excelApp.Cells[3, "C"] = SETVALUECELL(sheet, "C", 3, htbContainAllNewValue["DIACHI"].ToString(), true); //tên địa chỉ
                excelApp.Cells[7, "G"] = SETVALUECELL(sheet, "G", 7, htbContainAllNewValue["SOCT"].ToString(), true);
                excelApp.Cells[8, "G"] = SETVALUECELL(sheet, "G", 8, GetFormatDate(htbContainAllNewValue["NGAYLAP"]), false);
                // Only the exact value "N" selects the debit caption. Any other value, including
                // an empty one, gives the credit caption.
                excelApp.Cells[9, "F"] = (htbContainAllNewValue["GHINO_CO"].ToString() == "N" ? "Ghi nợ:" : "Ghi có:");
                excelApp.Cells[9, "G"] = SETVALUECELL(sheet, "G", 9, htbContainAllNewValue["TKNO_CO"].ToString(), false);
                excelApp.Cells[11, "C"] = SETVALUECELL(sheet, "C", 11, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                excelApp.Cells[12, "C"] = SETVALUECELL(sheet, "C", 12, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                int m_rowAdd = 16;
                numRowAdd = 0;
                int rowPast = 21;
                // The row count of this table drives the insert/delete branch. As above, numRowAdd
                // ends as the count minus 21 above 21 rows, else 0.
                DataTable data = XoaBoBanGhiTrang();
                if (data.Rows.Count > rowPast + isodongthua)
                {
                    numRowAdd = data.Rows.Count - (rowPast + isodongthua);
                    INSERTROWEXCEL(sheet, m_rowAdd + rowPast + isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else if (data.Rows.Count > rowPast)
                {
                    numRowAdd = isodongthua + rowPast - data.Rows.Count;
                    DELETE_ROWEXCEL(sheet, data.Rows.Count + 1 + m_rowAdd, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(sheet, data.Rows.Count + 1 + m_rowAdd, numRowAdd);
                    numRowAdd = 0;
                }
                foreach (DataRow dr in data.Rows)
                {
                    // The loop stops at the first row whose PR_KEY is null, DBNull or blank, so
                    // later rows are not written. The row arithmetic above still counted them.
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                        break;
                    excelApp.Cells[m_rowAdd, "B"] = m_rowAdd - 15;
                    excelApp.Cells[m_rowAdd, "C"] = dr["DIEN_GIAI"].ToString();
                    excelApp.Cells[m_rowAdd, "H"] = dr["TK_DOI_UNG"].ToString();
                    excelApp.Cells[m_rowAdd, "J"] = dr["SO_TIEN"].ToString();
                    m_rowAdd++;

                }
                // TONGTIENSO is a field not computed in this method, so this total shows whatever
                // it holds rather than a sum of the rows just written.
                excelApp.Cells[37 + numRowAdd, "J"] = TONGTIENSO;
                string chuoitho = "";
                // Dichso.dichso gets a fresh empty string by reference and TONGTIENSO, and its
                // return value fills the line two rows below the total.
                excelApp.Cells[39 + numRowAdd, "C"] = Dichso.dichso(ref chuoitho, TONGTIENSO);
                excelApp.Cells[40 + numRowAdd, "C"] = htbContainAllNewValue["CHUNGTUKEMTHEO"].ToString();

                excelApp.Cells[43 + numRowAdd, "B"] = htbContainAllNewValue["LBNGUOILAPBIEU"].ToString();
                excelApp.Cells[43 + numRowAdd, "G"] = htbContainAllNewValue["LBKETOANTRUONG"].ToString();
                excelApp.Cells[45 + numRowAdd, "B"] = htbContainAllNewValue["NGUOILAP"].ToString();
                excelApp.Cells[45 + numRowAdd, "G"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                excelApp.Visible = true;
                book.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(excelApp, book, sheet, sFileName, ex);
            }
        }
        /// <summary>
        /// Fills the payment-order template: header in rows 3 to 11, then detail rows from row 14
        /// with each amount in a tax column F or a payment column K. A totals row follows the last
        /// written row, then amount-text lines, recipient and counterpart blocks, and signers.
        /// Positions after the detail block are offsets from m_rowAdd, the row after the last
        /// written detail row, not from numRowAdd.
        /// </summary>
        private void ExportGUYNHIEMCHI(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass excelApp = null;
            Excel.Workbook book = null;
            Excel._Worksheet sheet = null;
            try
            {
                OpenApp(ref excelApp, ref book, ref sheet, sFileName);
                excelApp.Cells[3, "K"] = SETVALUECELL(sheet, "K", 3, htbContainAllNewValue["SOCT"].ToString(), true);
                excelApp.Cells[8, "B"] = SETVALUECELL(sheet, "B", 8, htbContainAllNewValue["TENDONVI"].ToString(), true);
                excelApp.Cells[11, "D"] = SETVALUECELL(sheet, "D", 11, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                excelApp.Cells[9, "B"] = SETVALUECELL(sheet, "B", 9, htbContainAllNewValue["DIACHI"].ToString(), true);
                excelApp.Cells[11, "C"] = SETVALUECELL(sheet, "C", 11, htbContainAllNewValue["SOTAIKHOAN"].ToString(), true);
                excelApp.Cells[10, "B"] = SETVALUECELL(sheet, "B", 10, htbContainAllNewValue["TENKHOBACNN"].ToString(), true);
                isodongthua = 0;
                int m_rowAdd = 14;
                numRowAdd = 0;
                int rowPast = 29;
                DataTable data = XoaBoBanGhiTrang();
                // Above 29 rows, the surplus is inserted at row 43 (14 + 29 + 0). Example: 32 rows
                // insert 3 rows and leave numRowAdd at 3.
                if (data.Rows.Count > rowPast + isodongthua)
                {
                    numRowAdd = data.Rows.Count - (rowPast + isodongthua);
                    INSERTROWEXCEL(sheet, m_rowAdd + rowPast + isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else if (data.Rows.Count > rowPast)
                {
                    numRowAdd = isodongthua + rowPast - data.Rows.Count;
                    DELETE_ROWEXCEL(sheet, data.Rows.Count + 1 + m_rowAdd, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;

                }
                else
                {
                    numRowAdd = isodongthua;
                    // At 29 rows or fewer, this deletes rowPast − count rows, not isodongthua,
                    // starting two rows past the data. Example: 3 rows fill rows 14 to 16, 26 rows
                    // are deleted from row 18, and row 17 stays for the totals written at
                    // m_rowAdd.
                    DELETE_ROWEXCEL(sheet, data.Rows.Count + 1 + m_rowAdd, rowPast - data.Rows.Count);
                    numRowAdd = 0;
                }
                // Convert.ToDecimal throws on a DBNull or non-numeric SO_TIEN, which ends the
                // export in the catch block with no totals written.
                decimal sum_thue = 0, sum_thanhtoan = 0;
                foreach (DataRow dr in data.Rows)
                {
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                        break;
                    excelApp.Cells[m_rowAdd, "B"] = dr["DIEN_GIAI"].ToString();
                    excelApp.Cells[m_rowAdd, "D"] = dr["SO_TIEN"].ToString();
                    // Rows whose contra or debit account starts with 333 count as tax payment
                    // (column F). All others count as payment (column K). An account code shorter
                    // than 3 characters never matches 333.
                    if (dr["TK_DOI_UNG"].ToString().StartsWith("333") || (data.Columns.Contains("TK_NO") && dr["TK_NO"].ToString().StartsWith("333")))
                    {
                        excelApp.Cells[m_rowAdd, "F"] = dr["SO_TIEN"].ToString(); //tiền nộp thuế
                        sum_thue += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    else
                    {
                        excelApp.Cells[m_rowAdd, "K"] = dr["SO_TIEN"].ToString(); //tiền thanh toán
                        sum_thanhtoan += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    m_rowAdd++;
                }
                // m_rowAdd now points just past the last written row. That is the row the deletion
                // above kept, as long as every counted row had a PR_KEY.
                excelApp.Cells[m_rowAdd, "D"] = "Tổng cộng: " + TONGTIENSO;
                excelApp.Cells[m_rowAdd, "F"] = sum_thue;
                excelApp.Cells[m_rowAdd, "K"] = sum_thanhtoan;

                string chuoitongsotienbangchu = "";
                // Amount text goes to three offsets: +1 from TONGTIENSO, +9 from sum_thue and +14
                // from sum_thanhtoan, each built by Dichso.dichso with its own empty string.
                excelApp.Cells[m_rowAdd + 1, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 1, Dichso.dichso(ref chuoitongsotienbangchu, TONGTIENSO), true);


                string chuoisotienthuebangchu = "";
                excelApp.Cells[m_rowAdd + 9, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 9, Dichso.dichso(ref chuoisotienthuebangchu, sum_thue), true);

                string chuoitienthanhtoanbangchu = "";
                excelApp.Cells[m_rowAdd + 14, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 14, Dichso.dichso(ref chuoitienthanhtoanbangchu, sum_thanhtoan), true);

                //Trường hợp GNT nhưng ko có mã phụ lục
                excelApp.Cells[m_rowAdd + 5, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 5, htbContainAllNewValue["TEN_DONVI_NT"].ToString(), true);
                // These cells are written again further down. SETVALUECELL adds each write after
                // the cell's text, so a cell written twice holds both values.
                excelApp.Cells[m_rowAdd + 6, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 6, htbContainAllNewValue["MA_THUE_DVNT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 6, "D"] = SETVALUECELL(sheet, "D", m_rowAdd + 6, htbContainAllNewValue["MA_KMCP_NT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 6, "F"] = SETVALUECELL(sheet, "F", m_rowAdd + 6, htbContainAllNewValue["MA_CHUONG_NT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 7, "F"] = SETVALUECELL(sheet, "F", m_rowAdd + 7, htbContainAllNewValue["MA_DTPN_NT_CQT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 7, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 7, htbContainAllNewValue["TEN_DONVI_NT_CQT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 8, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 8, htbContainAllNewValue["TEN_DONVI_NT_KHOBAC"].ToString(), true);

                //Các trường hợp khác
                excelApp.Cells[m_rowAdd + 5, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 5, htbContainAllNewValue["TEN_DONVI_NT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 6, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 6, htbContainAllNewValue["MA_THUE_DVNT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 6, "D"] = SETVALUECELL(sheet, "D", m_rowAdd + 6, htbContainAllNewValue["MA_KMCP_NT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 6, "F"] = SETVALUECELL(sheet, "F", m_rowAdd + 6, htbContainAllNewValue["MA_CHUONG_NT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 9, "F"] = SETVALUECELL(sheet, "F", m_rowAdd + 9, htbContainAllNewValue["MA_DTPN_NT_CQT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 9, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 9, htbContainAllNewValue["TEN_DONVI_NT_CQT"].ToString(), true);
                excelApp.Cells[m_rowAdd + 10, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 10, htbContainAllNewValue["TEN_DONVI_NT_KHOBAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 11, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 11, htbContainAllNewValue["TENDONVI_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 12, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 12, htbContainAllNewValue["MASODVSDNS_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 12, "D"] = SETVALUECELL(sheet, "D", m_rowAdd + 12, htbContainAllNewValue["DIACHI_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 13, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 13, htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 13, "H"] = SETVALUECELL(sheet, "H", m_rowAdd + 13, htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString(), true);


                // With the writes above, B at +13 receives SOTAIKHOAN_DOITAC and then
                // TENDONVI_DOITAC. B at +14 receives the payment amount text and then
                // MASODVSDNS_DOITAC.
                excelApp.Cells[m_rowAdd + 13, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 13, htbContainAllNewValue["TENDONVI_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 14, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 14, htbContainAllNewValue["MASODVSDNS_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 14, "D"] = SETVALUECELL(sheet, "D", m_rowAdd + 14, htbContainAllNewValue["DIACHI_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 15, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 15, htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 15, "D"] = SETVALUECELL(sheet, "D", m_rowAdd + 15, htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString(), true);

                // Signer names sit 24 rows below the totals row, so they follow the data block
                // wherever it ends.
                excelApp.Cells[m_rowAdd + 24, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 24, htbContainAllNewValue["KETOANTRUONG"].ToString(), false);
                excelApp.Cells[m_rowAdd + 24, "C"] = SETVALUECELL(sheet, "C", m_rowAdd + 24, htbContainAllNewValue["THUTRUONGDONVI"].ToString(), false);
                excelApp.Visible = true;
                book.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(excelApp, book, sheet, sFileName, ex);
            }
        }

        /// <summary>
        /// Uses the same header cells and row arithmetic as ExportGUYNHIEMCHI, but every amount
        /// goes to column K and into one sum. The block after the totals holds only the counterpart
        /// at offsets +4 to +7 and the signers at +16.
        /// </summary>
        private void ExportGUYNHIEMCHI_A(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass excelApp = null;
            Excel.Workbook book = null;
            Excel._Worksheet sheet = null;
            try
            {
                OpenApp(ref excelApp, ref book, ref sheet, sFileName);
                excelApp.Cells[3, "K"] = SETVALUECELL(sheet, "K", 3, htbContainAllNewValue["SOCT"].ToString(), true);
                excelApp.Cells[8, "B"] = SETVALUECELL(sheet, "B", 8, htbContainAllNewValue["TENDONVI"].ToString(), true);
                excelApp.Cells[11, "D"] = SETVALUECELL(sheet, "D", 11, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                excelApp.Cells[9, "B"] = SETVALUECELL(sheet, "B", 9, htbContainAllNewValue["DIACHI"].ToString(), true);
                excelApp.Cells[11, "C"] = SETVALUECELL(sheet, "C", 11, htbContainAllNewValue["SOTAIKHOAN"].ToString(), true);
                excelApp.Cells[10, "B"] = SETVALUECELL(sheet, "B", 10, htbContainAllNewValue["TENKHOBACNN"].ToString(), true);
                isodongthua = 0;
                int m_rowAdd = 14;
                numRowAdd = 0;
                int rowPast = 29;
                DataTable data = XoaBoBanGhiTrang();
                if (data.Rows.Count > rowPast + isodongthua)
                {
                    numRowAdd = data.Rows.Count - (rowPast + isodongthua);
                    INSERTROWEXCEL(sheet, m_rowAdd + rowPast + isodongthua, numRowAdd);
                    numRowAdd += isodongthua;
                }
                else if (data.Rows.Count > rowPast)
                {
                    numRowAdd = isodongthua + rowPast - data.Rows.Count;
                    DELETE_ROWEXCEL(sheet, data.Rows.Count + 1 + m_rowAdd, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;

                }
                else
                {
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(sheet, data.Rows.Count + 1 + m_rowAdd, rowPast - data.Rows.Count);
                    numRowAdd = 0;
                }
                decimal sum_thue = 0;
                foreach (DataRow dr in data.Rows)
                {
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                        break;
                    excelApp.Cells[m_rowAdd, "B"] = dr["DIEN_GIAI"].ToString();
                    excelApp.Cells[m_rowAdd, "K"] = dr["SO_TIEN"].ToString();
                    // With no account split here, sum_thue adds every written amount.
                    sum_thue += Convert.ToDecimal(dr["SO_TIEN"]);
                    m_rowAdd++;
                }
                excelApp.Cells[m_rowAdd, "B"] = "Tổng cộng: ";
                // The total cell shows sum_thue, the sum of the written rows, while the amount
                // text below is built from TONGTIENSO.
                excelApp.Cells[m_rowAdd, "K"] = sum_thue;

                string chuoitongsotienbangchu = "";
                excelApp.Cells[m_rowAdd + 1, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 1, Dichso.dichso(ref chuoitongsotienbangchu, TONGTIENSO), true);

                excelApp.Cells[m_rowAdd + 4, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 4, htbContainAllNewValue["TENDONVI_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 5, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 5, htbContainAllNewValue["DIACHI_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 6, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 6, htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 7, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 7, htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString(), true);
                excelApp.Cells[m_rowAdd + 16, "B"] = SETVALUECELL(sheet, "B", m_rowAdd + 16, htbContainAllNewValue["KETOANTRUONG"].ToString(), false);
                excelApp.Cells[m_rowAdd + 16, "C"] = SETVALUECELL(sheet, "C", m_rowAdd + 16, htbContainAllNewValue["THUTRUONGDONVI"].ToString(), false);
                excelApp.Visible = true;
                book.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(excelApp, book, sheet, sFileName, ex);
            }
        }
        /// <summary>
        /// GNT tien mat ma ket toan dẩy qua
        /// </summary>
        private void ExportGUYNHIEMCHI_A_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            try
            {
                // Defaults are added only for absent keys. The Hashtable is a reference, so the
                // caller's table keeps these entries after the call.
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
                    htbContainAllNewValue.Add("gnTaiLieuId", 425);
                }
                // Mirrors the Excel row arithmetic without touching any sheet. Only the shared
                // field numRowAdd changes, to the count minus 29 above 29 rows, else 0.
                isodongthua = 0;
                int m_rowAdd = 14;
                numRowAdd = 0;
                int rowPast = 29;
                DataTable data = XoaBoBanGhiTrang();
                if (data.Rows.Count > rowPast + isodongthua)
                {
                    numRowAdd = data.Rows.Count - (rowPast + isodongthua);
                    numRowAdd += isodongthua;
                }
                else if (data.Rows.Count > rowPast)
                {
                    numRowAdd = isodongthua + rowPast - data.Rows.Count;
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    numRowAdd = 0;
                }
                decimal sum_thue = 0;
                
                // The columns are added before Clone so the clone has the same schema, which lets
                // drN.ItemArray take dr.ItemArray whole. The table from XoaBoBanGhiTrang itself
                // also gains the three columns, and a name already present makes Columns.Add
                // throw.
                data.Columns.Add(new DataColumn("nopThue", typeof(double)));
                data.Columns.Add(new DataColumn("thanhToan", typeof(double)));
                data.Columns.Add(new DataColumn("maHang", typeof(string)));
                DataTable m_data = data.Clone();
                int i = 0;
               
                    foreach (DataRow dr in data.Rows)
                {
                    // i is counted before the PR_KEY check, so consecutive keyed rows get maHang
                    // 1, 2, 3. The blank row that stops the loop is never added to m_data.
                    i++;
                    DataRow drN = m_data.NewRow();
                    // ItemArray copies every value first. The lines below then set DIEN_GIAI and
                    // SO_TIEN from their text and nopThue and thanhToan to zero.
                    drN.ItemArray = dr.ItemArray;
                    if (dr["PR_KEY"] == DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                        break;
                    drN["DIEN_GIAI"] = dr["DIEN_GIAI"].ToString();
                    drN["SO_TIEN"] = dr["SO_TIEN"].ToString();
                    drN["nopThue"] = 0;
                    drN["thanhToan"] = 0;
                    sum_thue += Convert.ToDecimal(dr["SO_TIEN"]);
                    // maHang is a string column, so the counter is stored as its text.
                    drN["maHang"] = i;
                    m_rowAdd++;
                    m_data.Rows.Add(drN);
                }
                    if (!htbContainAllNewValue.Contains("NGAY_CTU"))
                    {
                        // NGAY_CTU is taken from frmParent.m_htBienht only when the caller
                        // supplied none.
                        htbContainAllNewValue.Add("NGAY_CTU", frmParent.m_htBienht["NGAY_CTU"]);
                    }
                    ExportXML(sFileName, "GUYNHIEMCHI_A_XML", htbContainAllNewValue, m_data);
                
            }
            catch(Exception ex)
            {
                // Any failure, including a failed Convert.ToDecimal, only shows the message in an
                // alert. No Excel objects exist in this path, so there is nothing to close.
                alert.showDialog(ex.Message, alertStyle.Error);
            }
        }
        
    }
}
