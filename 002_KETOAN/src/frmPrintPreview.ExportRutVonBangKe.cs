/*
 * Fills two payment documents from the preview's data rows, each either into an Excel workbook
 * through Office interop or into XML through ExportXML: a withdrawal form whose lines split
 * amounts into tax and payee columns, and a statement of payment vouchers. The Excel paths call
 * OpenApp first, then grow or shrink the template's detail block by inserting or deleting rows.
 * Every footer cell is then shifted by numRowAdd, which in each branch ends up as the row count
 * above the template's base count, or zero. All four methods share form fields such as numRowAdd,
 * isodongthua, TONGTIENSO and the check flags, so a method that sets isodongthua changes it for
 * later calls too. Detail rows come from XoaBoBanGhiTrang or XoaBoBanGhiTrang_KB, and every loop
 * stops at the first row whose PR_KEY is empty.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using IFS2008_Controls;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;
using IFS2008_DataAccess;
using IFS2008_Util;
namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        /// <summary>
        /// Writes the withdrawal form into the workbook at sFileName, using header values from the
        /// hashtable and detail lines from XoaBoBanGhiTrang, then saves. A missing hashtable key
        /// yields null, so its ToString throws and the export ends in CloseAppWhenErr.
        /// </summary>
        private void ExportGRUTVONDAUTU(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.Workbook mbook = null;
            Excel._Worksheet msheet = null;
            Excel.ApplicationClass oXL = null;
            try
            {
                // OpenApp must run first: it fills oXL, mbook and msheet by ref, and every later
                // write and the final Save use them.
                OpenApp(ref oXL, ref mbook, ref msheet, sFileName);

                Excel.COMAddIns comAddIns = oXL.COMAddIns;

                // Header fields go through SETVALUECELL with the sheet, column and row, and its
                // result is written back into that same cell.
                oXL.Cells[13, "M"] = SETVALUECELL(msheet, "M", 13, htbContainAllNewValue["NIENDO"].ToString(), true);
                oXL.Cells[5, "O"] = SETVALUECELL(msheet, "O", 5, htbContainAllNewValue["SOCT"].ToString(), true);

                oXL.Cells[9, "B"] = SETVALUECELL(msheet, "B", 9, htbContainAllNewValue["TENDUAN"].ToString() + " Năm NS:…………", true);
                oXL.Cells[11, "B"] = SETVALUECELL(msheet, "B", 11, htbContainAllNewValue["CHUDAUTU"].ToString(), true);
                oXL.Cells[11, "N"] = SETVALUECELL(msheet, "N", 11, htbContainAllNewValue["MASODVSDNS_DOITAC"].ToString(), true);
                oXL.Cells[12, "B"] = SETVALUECELL(msheet, "B", 12, htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString(), true);
                oXL.Cells[12, "E"] = SETVALUECELL(msheet, "E", 12, htbContainAllNewValue["TENKHOBACNN"].ToString(), true);
                oXL.Cells[13, "B"] = SETVALUECELL(msheet, "B", 13, htbContainAllNewValue["TENCTMT_DOITAC"].ToString(), true);
                oXL.Cells[14, "B"] = SETVALUECELL(msheet, "B", 14, htbContainAllNewValue["MACTMT"].ToString(), true);
                oXL.Cells[15, "I"] = SETVALUECELL(msheet, "I", 15, htbContainAllNewValue["CANCUTHONGTRIDUYETSO"].ToString(), true);
                oXL.Cells[15, "O"] = SETVALUECELL(msheet, "O", 15, GetFormatDate(htbContainAllNewValue["NGAYCANCU"]), true);
                // Detail lines start at row 18, and iSt moves down one row per written line.
                int iSt = 18;
                numRowAdd = 0;

                // The footer offsets assume 10 detail rows: the totals row 28 is 18 plus 10.
                int iRowDel = 10;                
                DataTable dtTableData = XoaBoBanGhiTrang();


                // Trace with isodongthua 5. With 20 rows, 5 rows are inserted at row 33 and
                // numRowAdd becomes 10. With 12 rows, 3 rows are deleted from row 31 and numRowAdd
                // becomes 2. With 4 rows, 5 rows are deleted from row 23 and numRowAdd is 0. Each
                // branch gives rows minus 10, floored at 0.
                if (dtTableData.Rows.Count > iRowDel + isodongthua)
                {
                    numRowAdd = dtTableData.Rows.Count - (iRowDel + isodongthua);
                    INSERTROWEXCEL(msheet, iSt + iRowDel + isodongthua, numRowAdd);
                    numRowAdd = numRowAdd + isodongthua;
                }
                else if (dtTableData.Rows.Count > iRowDel)
                {
                    numRowAdd = isodongthua + iRowDel - dtTableData.Rows.Count;                    
                    DELETE_ROWEXCEL(msheet, dtTableData.Rows.Count + 1 + iSt, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(msheet, dtTableData.Rows.Count + 1 + iSt, numRowAdd);
                    numRowAdd = 0;
                }

                // Running totals for the tax column (O) and the payee column (P). They feed the
                // totals row and two of the amounts in words.
                decimal Thuec = 0;
                decimal Thanhtoanc = 0;
                foreach (DataRow dr in dtTableData.Rows)
                {
                    // This is a break, not a skip: rows after the first blank key are neither
                    // written nor added to the totals.
                    if ((dr["PR_KEY"] == DBNull.Value) || (dr["PR_KEY"] == null) || (dr["PR_KEY"].ToString().Trim() == ""))
                        break;

                    string Noidung = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(), dr["DIEN_GIAI"], dr["TEN_KMCP"]);
                    oXL.Cells[iSt, "B"] = Noidung;
                    oXL.Cells[iSt, "L"] = dr["NVON"].ToString();
                    oXL.Cells[iSt, "J"] = dr["CHUONG"].ToString();
                    oXL.Cells[iSt, "K"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                    oXL.Cells[iSt, "I"] = dr["KMCP"].ToString();
                    // Column N always gets the amount. The test below only chooses whether it also
                    // goes to O or to P.
                    oXL.Cells[iSt, "N"] = dr["SO_TIEN"];
                    // An account starting with 333 puts the amount in the tax column (O). Anything
                    // else goes to the payee column (P). An account value shorter than three
                    // characters never matches 333.
                    if (dr["TK_DOI_UNG"].ToString().StartsWith("333")||(dtTableData.Columns.Contains("TK_NO") && dr["TK_NO"].ToString().StartsWith("333")))
                    {
                        oXL.Cells[iSt, "O"] = dr["SO_TIEN"].ToString();
                        // Convert.ToDecimal throws on DBNull or non-numeric text, which aborts the
                        // export through the catch.
                        Thuec += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    else
                    {
                        oXL.Cells[iSt, "P"] = dr["SO_TIEN"].ToString();
                        Thanhtoanc += Convert.ToDecimal(dr["SO_TIEN"]);
                    }

                    iSt++;
                }
                // The total in N is the TONGTIENSO field, not a sum of the lines, while O and P
                // get the loop's own sums.
                oXL.Cells[28 + numRowAdd, "N"] = TONGTIENSO;
                oXL.Cells[28 + numRowAdd, "O"] = Thuec;
                oXL.Cells[28 + numRowAdd, "P"] = Thanhtoanc;

                string bangchu = "";
                // Dichso.dichso takes a ref string and an amount, and its return value is the
                // amount in words. Each call here gets its own empty buffer.
                oXL.Cells[30 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 30 + numRowAdd, Dichso.dichso(ref bangchu, TONGTIENSO), true);

                // All footer rows from 34 to 55 shift down by the same numRowAdd as the totals
                // row.
                oXL.Cells[34 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 34 + numRowAdd, htbContainAllNewValue["TEN_DONVI_NT"].ToString(), true);
                oXL.Cells[35 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 35 + numRowAdd, htbContainAllNewValue["MA_THUE_DVNT"].ToString(), true);
                oXL.Cells[35 + numRowAdd, "E"] = SETVALUECELL(msheet, "E", 35 + numRowAdd, htbContainAllNewValue["MA_KMCP_NT"].ToString(), true);
                oXL.Cells[35 + numRowAdd, "L"] = SETVALUECELL(msheet, "L", 35 + numRowAdd, htbContainAllNewValue["MA_CHUONG_NT"].ToString(), true);
                oXL.Cells[36 + numRowAdd, "L"] = SETVALUECELL(msheet, "L", 36 + numRowAdd, htbContainAllNewValue["MA_DTPN_NT_CQT"].ToString(), true); ;
                oXL.Cells[36 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 36 + numRowAdd, htbContainAllNewValue["TEN_DONVI_NT_CQT"].ToString(), true); ;
                oXL.Cells[37 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 37 + numRowAdd, htbContainAllNewValue["TEN_DONVI_NT_KHOBAC"].ToString(), true); ;
                string bangchu1 = "";
                oXL.Cells[38 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 38 + numRowAdd, Dichso.dichso(ref bangchu1, Thuec), true); ;
                oXL.Cells[41 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 41 + numRowAdd, htbContainAllNewValue["TENDONVI_DOITAC"].ToString(), true);
                oXL.Cells[41 + numRowAdd, "M"] = SETVALUECELL(msheet, "M", 41 + numRowAdd, htbContainAllNewValue["MASODVSDNS"].ToString(), true);
                oXL.Cells[42 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 42 + numRowAdd, htbContainAllNewValue["DIACHI_DOITAC"].ToString(), true);
                oXL.Cells[43 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 43 + numRowAdd, htbContainAllNewValue["SOTAIKHOAN"].ToString(), true);
                oXL.Cells[43 + numRowAdd, "I"] = SETVALUECELL(msheet, "I", 43 + numRowAdd, htbContainAllNewValue["MACTMT_DOITAC"].ToString(), true);

                oXL.Cells[44 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 44 + numRowAdd, htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString(), true);

                oXL.Cells[45 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 45 + numRowAdd, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                oXL.Cells[46 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 46 + numRowAdd, htbContainAllNewValue["SOCMTND"].ToString(), true);
                oXL.Cells[46 + numRowAdd, "H"] = SETVALUECELL(msheet, "H", 46 + numRowAdd, GetFormatDate(htbContainAllNewValue["NGAYCAP"]), true);
                oXL.Cells[46 + numRowAdd, "L"] = SETVALUECELL(msheet, "L", 46 + numRowAdd, htbContainAllNewValue["NOICAP"].ToString(), true);
                string bangchu2 = "";
                oXL.Cells[47 + numRowAdd, "B"] = SETVALUECELL(msheet, "B", 47 + numRowAdd,  Dichso.dichso(ref bangchu2, Thanhtoanc), true); ;

                // The two signature names pass false as SETVALUECELL's last argument, unlike the
                // other fields.
                oXL.Cells[55 + numRowAdd, "L"] = SETVALUECELL(msheet, "L", 55 + numRowAdd, htbContainAllNewValue["KETOANTRUONG"].ToString(), false);
                oXL.Cells[55 + numRowAdd, "O"] = SETVALUECELL(msheet, "O", 55 + numRowAdd, htbContainAllNewValue["THUTRUONGDONVI"].ToString(), false);

                #region Check-Uncheck VND-status
                oXL.Visible = true;
                // The four option boxes share vertical position 66 and size 12, each at its own
                // horizontal position. These positions do not use numRowAdd, so they stay put when
                // rows are inserted or deleted.
                int iSt1 = 66;
                int size = 12;
                if (blIsThucChi)
                    SetCheckBox(msheet, 164, iSt1, size, size);
                else
                    SetUnCheckBox(msheet, 164, iSt1, size, size);

                if (blIsTamUng)
                    SetCheckBox(msheet, 218, iSt1, size, size);
                else
                    SetUnCheckBox(msheet, 218, iSt1, size, size);

                if (blIsChuyenKhoan)
                    SetCheckBox(msheet, 296, iSt1, size, size);
                else
                    SetUnCheckBox(msheet, 296, iSt1, size, size);

                if (blIsTienMat)
                    SetCheckBox(msheet, 347, iSt1, size, size);
                else
                    SetUnCheckBox(msheet, 347, iSt1, size, size);
                #endregion

                // Save is reached only when every write succeeded. It writes back to the file
                // OpenApp opened.
                mbook.Save();
            }
            catch (Exception ex)
            {

                // Any failure above, including a missing hashtable key or a bad amount, is handed
                // over with the open objects and the file name.
                CloseAppWhenErr(oXL, mbook, msheet, sFileName, ex);
            }
        }

        /// <summary>
        /// XML form of the withdrawal document. It fills default header keys, builds a copy of the
        /// detail table with a tax or payee amount per line, adds amounts in words, and passes both
        /// to ExportXML. Any failure only shows an error dialog.
        /// </summary>
        private void ExportGRUTVONDAUTU_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            try
            {
                // Defaults are added only when a key is absent, so caller values for the three
                // text keys survive. ttTu and ckTm are overwritten just below anyway.
                if (!htbContainAllNewValue.Contains("ttTu")) htbContainAllNewValue.Add("ttTu", 0);
                if (!htbContainAllNewValue.Contains("ckTm")) htbContainAllNewValue.Add("ckTm", 0);
                if (!htbContainAllNewValue.Contains("daCkcHdk")) htbContainAllNewValue.Add("daCkcHdk", "");
                if (!htbContainAllNewValue.Contains("daCkcHdth")) htbContainAllNewValue.Add("daCkcHdth", "");
                if (!htbContainAllNewValue.Contains("daCancuDhSo")) htbContainAllNewValue.Add("daCancuDhSo", "");
                // ttTu is 0 when blIsThucChi is set and 1 otherwise. ckTm is 1 only when
                // blIsTienMat is set.
                if (blIsThucChi) htbContainAllNewValue["ttTu"] = 0; else htbContainAllNewValue["ttTu"] = 1;
                if (blIsTienMat) htbContainAllNewValue["ckTm"] = 1; else htbContainAllNewValue["ckTm"] = 0;
                int iSt = 16;
                numRowAdd = 0;
                // With no sheet to resize, this block only sets numRowAdd, to rows minus 11
                // floored at 0. For example, 15 rows give 4.
                int iRowDel = 11;
                
                DataTable dtTableData = XoaBoBanGhiTrang();

                if (dtTableData.Rows.Count > iRowDel + isodongthua)
                {
                    numRowAdd = dtTableData.Rows.Count - (iRowDel + isodongthua);
                    numRowAdd = numRowAdd + isodongthua;
                }
                else if (dtTableData.Rows.Count > iRowDel)
                {
                    numRowAdd = isodongthua + iRowDel - dtTableData.Rows.Count;
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    numRowAdd = 0;
                }
                decimal Thue = 0;
                decimal Thanhtoan = 0;
                
                // The columns are added to the source before Clone so that the new table has them
                // too. Add throws DuplicateNameException if the source already holds one of these
                // names.
                dtTableData.Columns.Add("KEHOACHNAM", typeof(String));
                dtTableData.Columns.Add("thanhToan", typeof(Decimal));
                dtTableData.Columns.Add("nopThue", typeof(Decimal));
                DataTable dtTableDataNew = dtTableData.Clone();

                int iLop = 0;
                foreach (DataRow dr in dtTableData.Rows)
                {

                    iLop = iLop + 1;
                    DataRow drNew = dtTableDataNew.NewRow();
                    // Copying ItemArray fills every column, so any field not overwritten below
                    // keeps the source value.
                    drNew.ItemArray = dr.ItemArray;

                    // The blank-key row has been built, but the break comes before Rows.Add, so
                    // neither it nor any later row is exported.
                    if ((dr["PR_KEY"] == DBNull.Value) || (dr["PR_KEY"] == null) || (dr["PR_KEY"].ToString().Trim() == ""))
                        break;

                    string Noidung = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(), dr["DIEN_GIAI"], dr["TEN_KMCP"]);
                    drNew["DIEN_GIAI"] = Noidung;
                    drNew["KMCP"] = dr["KMCP"].ToString();

                    drNew["CHUONG_CO"] = dr["CHUONG_CO"].ToString();
                    drNew["LOAIKHOAN"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                    drNew["NVON"] = dr["NVON"].ToString();
                    drNew["KEHOACHNAM"] = htbContainAllNewValue["KEHOACHNAM"];
                    drNew["SO_TIEN"] = dr["SO_TIEN"];

                    // Unlike the Excel version, TK_CO is also checked. Because && binds tighter
                    // than ||, each Contains guards only the column read beside it.
                    if (dr["TK_DOI_UNG"].ToString().StartsWith("333") || (dtTableData.Columns.Contains("TK_NO") && dr["TK_NO"].ToString().StartsWith("333") || dtTableData.Columns.Contains("TK_CO") && dr["TK_CO"].ToString().StartsWith("333")))
                    {
                        // "nopthue" differs only in case from the added "nopThue"; DataRow name
                        // lookup falls back to a case-insensitive match, so it lands in that
                        // column. The other amount column is set to 0, so both are filled on every
                        // exported line.
                        drNew["nopthue"] = dr["SO_TIEN"].ToString();
                        drNew["thanhToan"] = 0;
                        Thue += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    else
                    {
                        drNew["thanhToan"] = dr["SO_TIEN"].ToString();
                        Thanhtoan += Convert.ToDecimal(dr["SO_TIEN"]);
                        drNew["nopthue"] = 0;
                    }

                    iSt++;

                    dtTableDataNew.Rows.Add(drNew);

                }

                // These keys are added only when missing. NGAY_CTU falls back to the shared
                // frmParent.m_htBienht table.
                if (!htbContainAllNewValue.Contains("NGAY_CTU")) htbContainAllNewValue.Add("NGAY_CTU", frmParent.m_htBienht["NGAY_CTU"]);
                string sSoTien = "";
                // SOTIENCHU spells out TONGTIENSO, dbthue spells out the tax sum, and dbdvhuong
                // spells out the payee sum.
                if (!htbContainAllNewValue.Contains("SOTIENCHU")) htbContainAllNewValue.Add("SOTIENCHU", Dichso.dichso(ref sSoTien, TONGTIENSO));
                if (!htbContainAllNewValue.Contains("dbthue")) htbContainAllNewValue.Add("dbthue", Dichso.dichso(ref sSoTien, Thue));
                if (!htbContainAllNewValue.Contains("dbdvhuong")) htbContainAllNewValue.Add("dbdvhuong", Dichso.dichso(ref sSoTien, Thanhtoan));

                // ExportXML gets the template key, the hashtable for header values and the rebuilt
                // table for the lines.
                ExportXML(sFileName, "GRUTVONDAUTU_XML", htbContainAllNewValue, dtTableDataNew);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
        }

        /// <summary>
        /// Writes the statement of payment vouchers into the workbook. It sets the shared
        /// isodongthua to 180, which stays in force for later exports.
        /// </summary>
        private void ExportGBANGKECHUNGTUTHANHTOAN(string sFileName, Hashtable htbContainAllNewValue)
        {
            isodongthua = 180;
            Excel.ApplicationClass oXL = null;
            Excel.Workbook mbook = null;
            Excel._Worksheet msheet = null;
            try
            {
                OpenApp(ref oXL, ref mbook, ref msheet, sFileName);

                // DONVI is written directly, without going through SETVALUECELL like the other
                // header fields.
                oXL.Cells[3, "I"] = htbContainAllNewValue["DONVI"].ToString(); 
                oXL.Cells[4, "H"] = SETVALUECELL(msheet, "H", 4, htbContainAllNewValue["MASODVQHNS"].ToString(), true); 
                oXL.Cells[5, "H"] = SETVALUECELL(msheet, "H", 5, htbContainAllNewValue["MANGUONNS"].ToString(), true); 
                oXL.Cells[6, "H"] = SETVALUECELL(msheet, "H", 6, htbContainAllNewValue["MACTMTDA"].ToString(), true); 
                int iSt =17; 
                int iYNo = 1;
                numRowAdd = 0;
                // Detail lines start at row 17, and the footer assumes 19 of them: the total sits
                // at row 36.
                int iRowDel = 19; 
                DataTable dtTableData = XoaBoBanGhiTrang_KB();


                // Trace with isodongthua 180. With 250 rows, 51 rows are inserted at row 216 and
                // numRowAdd becomes 231. With 25 rows, 174 rows are deleted from row 43 and
                // numRowAdd becomes 6. With 10 rows, 180 rows are deleted from row 28 and
                // numRowAdd is 0.
                if (dtTableData.Rows.Count > iRowDel + isodongthua)
                {
                    numRowAdd = dtTableData.Rows.Count - (iRowDel + isodongthua);
                    INSERTROWEXCEL(msheet, iSt + iRowDel + isodongthua, numRowAdd);
                    numRowAdd = numRowAdd + isodongthua;
                }
                else if (dtTableData.Rows.Count > iRowDel)
                {
                    numRowAdd = isodongthua + iRowDel - dtTableData.Rows.Count;                   
                    DELETE_ROWEXCEL(msheet, dtTableData.Rows.Count + 1 + iSt, numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(msheet, dtTableData.Rows.Count + 1 + iSt, numRowAdd);
                    numRowAdd = 0;
                }


                foreach (DataRow dr in dtTableData.Rows)
                {
                    if ((dr["PR_KEY"] == DBNull.Value) || (dr["PR_KEY"] == null) || (dr["PR_KEY"].ToString().Trim() == ""))
                        break;

                    // A failure on one line is swallowed. The line keeps its row anyway, because
                    // iSt advances outside the try.
                    try
                    {
                        // Rows keyed -1 or -2 get no sequence number, invoice or voucher data, but
                        // still write code, description and amounts. iYNo counts only the other
                        // rows, so the numbering has no gaps.
                        if ((dr["PR_KEY"].ToString() != "-1") && (dr["PR_KEY"].ToString() != "-2"))
                        {
                            oXL.Cells[iSt, "B"] = iYNo;
                            iYNo++;
                            // The invoice check looks at m_dataSource's columns, not
                            // dtTableData's. The invoice date is written only alongside a
                            // non-blank invoice number.
                            if (m_dataSource.Columns.Contains("SO_HDON") && dr["SO_HDON"] != null && dr["SO_HDON"] != DBNull.Value && dr["SO_HDON"].ToString().Trim() != "")
                            {
                                oXL.Cells[iSt, "C"] = dr["SO_HDON"].ToString();
                                oXL.Cells[iSt, "D"] = GetFormatDate(dr["NGAY_HDON"]);
                            }
                            oXL.Cells[iSt, "E"] = dr["SO_CTU"].ToString();
                            oXL.Cells[iSt, "F"] = GetFormatDate(dr["NGAY_CTU"]);
                        }

                        // KMCP_NO wins over MA_KMCP. If neither column exists, column G stays as
                        // the template has it.
                        if (dtTableData.Columns.Contains("KMCP_NO"))
                        {
                            oXL.Cells[iSt, "G"] = dr["KMCP_NO"].ToString();
                        }
                        else if (dtTableData.Columns.Contains("MA_KMCP"))
                        {
                            oXL.Cells[iSt, "G"] = dr["MA_KMCP"].ToString();
                        }
                        oXL.Cells[iSt, "H"] = dr["DIEN_GIAI"].ToString();
                        // Amount, quantity and unit price are left blank when null, empty or the
                        // text "0". A value whose text is "0.00" is still written.
                        if (dr["SO_TIEN"] != null && dr["SO_TIEN"] != DBNull.Value && dr["SO_TIEN"].ToString().Trim() != "" && dr["SO_TIEN"].ToString().Trim() != "0")
                        {
                            oXL.Cells[iSt, "L"] = dr["SO_TIEN"];
                        }
                        if (dr["SO_LUONG"] != null && dr["SO_LUONG"] != DBNull.Value && dr["SO_LUONG"].ToString().Trim() != "" && dr["SO_LUONG"].ToString().Trim() != "0")
                        {
                            oXL.Cells[iSt, "J"] = dr["SO_LUONG"];
                        }
                        if (dr["DGIA_HANG"] != null && dr["DGIA_HANG"] != DBNull.Value && dr["DGIA_HANG"].ToString().Trim() != "" && dr["DGIA_HANG"].ToString().Trim() != "0")
                        {
                            oXL.Cells[iSt, "K"] = dr["DGIA_HANG"];

                        }
                    }
                    catch (Exception ex) { }

                    iSt++;
                }


                // The total and the amount in words are taken from TONGTIENSO and shift with
                // numRowAdd like the signature rows.
                oXL.Cells[36 + numRowAdd, "L"] = TONGTIENSO;
                string bangchu = "";
                oXL.Cells[38 + numRowAdd, "E"] = SETVALUECELL(msheet, "E", 38 + numRowAdd, Dichso.dichso(ref bangchu, TONGTIENSO), true);
                oXL.Cells[41 + numRowAdd, "C"] = SETVALUECELL(msheet, "C", 41 + numRowAdd, htbContainAllNewValue["LBKETOANTRUONG"].ToString(), false);
                oXL.Cells[45 + numRowAdd, "C"] = SETVALUECELL(msheet, "C", 45 + numRowAdd, htbContainAllNewValue["KETOANTRUONG"].ToString(), false);
                oXL.Cells[45 + numRowAdd, "J"] = SETVALUECELL(msheet, "J", 45 + numRowAdd, htbContainAllNewValue["THUTRUONGDONVI"].ToString(), false);

                #region Tù XU lai nguoi ky
                // The place and date line falls back to dotted placeholders when NOIKY or NGAYKY
                // is missing or yields empty text. The two parts are then joined with a comma and
                // written at row 40 plus the offset.
                string chung1 = "..……", chung2 = ", Ngày………tháng…….năm……";
                if (htbContainAllNewValue.Contains("NOIKY"))
                {
                    chung1 = htbContainAllNewValue["NOIKY"].ToString();
                }
                if (htbContainAllNewValue.Contains("NGAYKY"))
                {
                    // NGAYKY is read as text and passed to GetFormatDatebangchu for the written
                    // form of the date.
                    chung2 = GetFormatDatebangchu(htbContainAllNewValue["NGAYKY"].ToString());
                }
                if (chung1.Length == 0) chung1 = "..……";
                if (chung2.Length == 0) chung2 = " Ngày………tháng…….năm……";
                string chung = chung1 + "," + chung2;

                if (chung.Length > 0)
                {
                    oXL.Cells[40 + numRowAdd, "J"] = SETVALUECELL(msheet, "J", 40 + numRowAdd, chung, false);
                }
                #endregion

                #region Check-Uncheck VND-status
                oXL.Visible = true;
                // Boxes sit at vertical positions 122, 137 and 152 with size 12, independent of
                // numRowAdd.
                int iSt1 = 117; int size = 12;
                if (blCheckTHUCCHI)
                    SetCheckBox(msheet, 318, iSt1+5, size, size);
                else
                    SetUnCheckBox(msheet, 318, iSt1+5, size, size);

                // The advance flag has two boxes, and m_blSuDungPhieuMoi chooses which one may be
                // checked; the other is always cleared. When blCheckTAMUNG is false, both are
                // cleared.
                if (blCheckTAMUNG && !m_blSuDungPhieuMoi)
                    SetCheckBox(msheet, 316, iSt1+20, size, size);
                else
                    SetUnCheckBox(msheet, 316, iSt1+20, size, size);

                if (blCheckTAMUNG && m_blSuDungPhieuMoi)
                    SetCheckBox(msheet, 270, iSt1 + 35, size, size);
                else
                    SetUnCheckBox(msheet, 270, iSt1 + 35, size, size);
                #endregion

                // Save runs only when all writes above succeeded.
                mbook.Save();
            }
            catch (Exception ex)
            {
                CloseAppWhenErr(oXL, mbook, msheet, sFileName, ex);
            }
        }

        /// <summary>
        /// XML form of the statement. It fills default header keys, builds a copy table with
        /// invoice data and a code per line, leaves out rows keyed -1 or -2, and passes everything
        /// to ExportXML. The default keys are added before the try block, and only when absent.
        /// </summary>
        private void ExportGBANGKECHUNGTUTHANHTOAN_XML(string sFileName, Hashtable htbContainAllNewValue)
        {
            if (!htbContainAllNewValue.Contains("dvqhnsCapns")) htbContainAllNewValue.Add("dvqhnsCapns", "");
            if (!htbContainAllNewValue.Contains("dvqhnsTen")) htbContainAllNewValue.Add("dvqhnsTen", "");
            if (!htbContainAllNewValue.Contains("soChungTu")) htbContainAllNewValue.Add("soChungTu", "M01");
            if (!htbContainAllNewValue.Contains("typeChungTu")) htbContainAllNewValue.Add("typeChungTu", 15);
            if (!htbContainAllNewValue.Contains("gnTaiLieuId")) htbContainAllNewValue.Add("gnTaiLieuId", 99);
            if (!htbContainAllNewValue.Contains("thanhToan")) htbContainAllNewValue.Add("thanhToan", 2);
            // Sets the shared isodongthua to 180, matching the Excel version.
            isodongthua = 180;
            try
            {
                int iSt = 17;
                int iYNo = 1;
                numRowAdd = 0;
                int iRowDel = 19;
                DataTable dtTableData = XoaBoBanGhiTrang_KB();


                // Nothing is resized here. numRowAdd is only stored, as rows minus 19 floored at
                // 0.
                if (dtTableData.Rows.Count > iRowDel + isodongthua)
                {
                    numRowAdd = dtTableData.Rows.Count - (iRowDel + isodongthua);                    
                    numRowAdd = numRowAdd + isodongthua;
                }
                else if (dtTableData.Rows.Count > iRowDel)
                {
                    numRowAdd = isodongthua + iRowDel - dtTableData.Rows.Count;                  
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    numRowAdd = 0;
                }

                // MA_KMCP is added before Clone so both tables have it. When KMCP_NO is absent,
                // the else-if below therefore always runs.
                if (!dtTableData.Columns.Contains("MA_KMCP"))
                {
                    dtTableData.Columns.Add("MA_KMCP", typeof(String));
                }

                DataTable dtTableDataNew = dtTableData.Clone();


                foreach (DataRow dr in dtTableData.Rows)
                {
                    if ((dr["PR_KEY"] == DBNull.Value) || (dr["PR_KEY"] == null) || (dr["PR_KEY"].ToString().Trim() == ""))
                        break;

                    DataRow drNew = dtTableDataNew.NewRow();
                    // The copy already holds every source value, so the guarded assignments below
                    // only rewrite fields. A zero or blank SO_TIEN stays as copied rather than
                    // being cleared.
                    drNew.ItemArray = dr.ItemArray;                    
                    
                    // If a step inside fails, drNew keeps the copied values plus whatever was
                    // assigned before the failure, and it is still added below.
                    try
                    {
                        if ((dr["PR_KEY"].ToString() != "-1") && (dr["PR_KEY"].ToString() != "-2"))
                        {
                            iYNo++;
                            // Without an invoice number, SO_HDON and NGAY_HDON take the voucher
                            // number and voucher date instead.
                            if (m_dataSource.Columns.Contains("SO_HDON") && dr["SO_HDON"] != null && dr["SO_HDON"] != DBNull.Value && dr["SO_HDON"].ToString().Trim() != "")
                            {
                                drNew["SO_HDON"] = dr["SO_HDON"].ToString();
                                drNew["NGAY_HDON"] = GetFormatDate(dr["NGAY_HDON"]);
                            }
                            else
                            {
                                drNew["SO_HDON"] = dr["SO_CTU"].ToString();
                                drNew["NGAY_HDON"] = GetFormatDate(dr["NGAY_CTU"]);
                            }
                        }

                        if (dtTableData.Columns.Contains("KMCP_NO"))
                        {
                            drNew["MA_KMCP"] = dr["KMCP_NO"];
                        }
                        else if (dtTableData.Columns.Contains("MA_KMCP"))
                        {
                            drNew["MA_KMCP"] = dr["MA_KMCP"];
                        }
                        drNew["DIEN_GIAI"] = dr["DIEN_GIAI"].ToString();
                        if (dr["SO_TIEN"] != null && dr["SO_TIEN"] != DBNull.Value && dr["SO_TIEN"].ToString().Trim() != "" && dr["SO_TIEN"].ToString().Trim() != "0")
                        {
                            drNew["SO_TIEN"] = dr["SO_TIEN"];
                        }
                        if (dr["SO_LUONG"] != null && dr["SO_LUONG"] != DBNull.Value && dr["SO_LUONG"].ToString().Trim() != "" && dr["SO_LUONG"].ToString().Trim() != "0")
                        {
                            drNew["SO_LUONG"] = dr["SO_LUONG"];
                        }
                        if (dr["DGIA_HANG"] != null && dr["DGIA_HANG"] != DBNull.Value && dr["DGIA_HANG"].ToString().Trim() != "" && dr["DGIA_HANG"].ToString().Trim() != "0")
                        {
                            drNew["DGIA_HANG"] = dr["DGIA_HANG"];
                        }
                    }
                    catch (Exception ex) { }

                    iSt++;

                    //KIEM TRA DONG TRANG
                    if ((dr["PR_KEY"].ToString() != "-1") && (dr["PR_KEY"].ToString() != "-2"))
                    {
                        // Rows keyed -1 or -2 are left out of the XML entirely. The Excel version
                        // still writes their description and amounts.
                        dtTableDataNew.Rows.Add(drNew);
                    }
                }
                string sSoTienChu = "";
                // The spelled-out total and the numeric total both come from TONGTIENSO. NGAY_CTU
                // falls back to frmParent.m_htBienht when the caller gave none.
                if (!htbContainAllNewValue.Contains("TONGTIENCHU")) htbContainAllNewValue.Add("TONGTIENCHU", Dichso.dichso(ref sSoTienChu, TONGTIENSO));
                if (!htbContainAllNewValue.Contains("SOTIENSO")) htbContainAllNewValue.Add("SOTIENSO", TONGTIENSO);
                if (!htbContainAllNewValue.Contains("NGAY_CTU")) htbContainAllNewValue.Add("NGAY_CTU", frmParent.m_htBienht["NGAY_CTU"]);
                ExportXML(sFileName, "BANGKECHUNGTUTHANHTOAN_XML", htbContainAllNewValue, dtTableDataNew);
            }
            catch (Exception ex)
            {
                // Failures here only show a dialog with the exception message. Nothing further is
                // done with the file.
                alert.showDialog(ex.Message, alertStyle.Error);
            }
        }
    }

}
