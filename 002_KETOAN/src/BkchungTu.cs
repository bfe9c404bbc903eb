/*
 * Merges, offsets and subtotals rows held in DataTables. CongDon and CONG2Table add up the amount
 * column of rows whose key columns match; codes in any key column whose name contains KMCP are
 * compared on their first four characters. CoTruNo, CoTruNoUuTienTieuMucKhac and CoDCtruNo
 * subtract matching NO rows from CO rows and return the reduced CO copy. They leave the leftover
 * NO rows in the public tbThieuTM and tbThieuTMKChung fields, which each call overwrites. RunToTal
 * and RunToTalbk sort a table, then insert one subtotal row per group, which the GetTotal helpers
 * fill by walking forward from a row index and reporting where the group ends. Subtotal rows carry
 * PR_KEY -1 or -2 so the helpers skip them on later passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using IFS2008_DataAccess;
using IFS2008_Controls;
using System.Windows.Forms;
namespace KETOAN
{
    public class BKchungTu
    {
        /// <summary>
        /// Each call to CoTruNo, CoTruNoUuTienTieuMucKhac or CoDCtruNo refills this with the
        /// matched NO rows whose amount exceeded what was left on the CO row, each holding the
        /// excess in the amount column.
        /// </summary>
        public DataTable tbThieuTM;
        /// <summary>
        /// The NO rows left after the same calls: unmatched NO rows first, then the rows of
        /// tbThieuTM, with the columns of the NO input.
        /// </summary>
        public DataTable tbThieuTMKChung;

        /// <summary>
        /// Supplies the code-keyed Hashtables htbMuc, htbChuong and htbKhoan_Loai that fill
        /// DIEN_GIAI on subtotal rows.
        /// </summary>
        public GetChuongLoaiKhoanMuc getclk;

        public BKchungTu()
        {
            getclk = new GetChuongLoaiKhoanMuc();
        }
        /// <summary>
        /// Returns true only if every listed column is equal in both rows. It writes truncated KMCP
        /// codes back into both rows, so the rows are changed even when the result is false.
        /// </summary>
        private bool SS(string[] arcol, DataRow IR1, DataRow IR2)
        {
            foreach (string cot in arcol)
            {
                // For a KMCP column where both cells have a value, codes are compared on at most
                // four trimmed characters: "600112" and "6001" both become "6001" and count as
                // equal.
                if (cot.Contains("KMCP") && IR1[cot] != null && IR1[cot] != DBNull.Value && IR2[cot] != null && IR2[cot] != DBNull.Value)
                {
                    string ma1 = IR1[cot].ToString().Trim();
                    string ma2 = IR2[cot].ToString().Trim();
                    if (ma1.Length > 4)
                    {
                        ma1 = ma1.Substring(0, 4);
                        IR1[cot] = ma1;
                    }
                    if (ma2.Length > 4)
                    {
                        ma2 = ma2.Substring(0, 4);
                        IR2[cot] = ma2;
                    }
                    if (ma1 == ma2)
                    {
                        continue;
                    }
                }
                // Non-KMCP columns, KMCP cells with a null, and KMCP codes that still differ after
                // truncation fall to an exact Equals on the stored values.
                if (!IR1[cot].Equals(IR2[cot]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Collapses rows that SS reports equal on arcol into the first such row, summing ColSOTIEN
        /// and SODUTAMUNG into it. Example: (6001, 100), (6001, 50), (6002, 30) gives (6001, 150),
        /// (6002, 30). The rows keep their first-occurrence order. The Tem helper column stays on
        /// the caller's table, and KMCP codes there are truncated.
        /// </summary>
        public DataTable CongDon(string[] arcol, string ColSOTIEN, DataTable dtTable)
        {
            dtTable.Columns.Add("Tem", System.Type.GetType("System.String"));
            for (int a = 0; a < dtTable.Rows.Count; a++)
            {
                if (a == 0)
                {
                    // Comparing row 0 with itself only truncates its KMCP codes; later rows are
                    // truncated as they are compared.
                    SS(arcol, dtTable.Rows[0], dtTable.Rows[0]);
                }
                // A "1" means the row has already been merged into an earlier row, so it is
                // neither an anchor nor a candidate.
                if (dtTable.Rows[a]["Tem"].ToString() == "1")
                    continue;
                dtTable.Rows[a]["Tem"] = "0";
                for (int b = (a + 1); b < dtTable.Rows.Count; b++)
                {
                    if (dtTable.Rows[b]["Tem"].ToString() == "1")
                        continue;
                    if (SS(arcol, dtTable.Rows[a], dtTable.Rows[b]))
                    {
                        dtTable.Rows[a][ColSOTIEN] = ConvertToDouble(dtTable.Rows[a][ColSOTIEN]) + ConvertToDouble(dtTable.Rows[b][ColSOTIEN]);
                        dtTable.Rows[b]["Tem"] = "1";
                        //Cong thêm tạm ứng
                        if (dtTable.Columns.Contains("SODUTAMUNG"))
                        {
                            double d = ConvertToDouble(dtTable.Rows[a]["SODUTAMUNG"]) + ConvertToDouble(dtTable.Rows[b]["SODUTAMUNG"]);
                            // The sum is written only when it is nonzero, so a pair of empty
                            // SODUTAMUNG cells stays DBNull.
                            if (d != 0)
                                dtTable.Rows[a]["SODUTAMUNG"] = d;
                        }
                    }
                }
            }
            // Only anchor rows remain; the merged-away rows are dropped, and the result is a new
            // table.
            DataView dv = new DataView(dtTable, "Tem = '0'", "", DataViewRowState.CurrentRows);
            dtTable = dv.ToTable();
            dtTable.Columns.Remove("Tem");
            return dtTable;
        }

        /// <summary>
        /// Null, DBNull and values that cannot be converted all count as 0, so sums never fail on
        /// bad cells.
        /// </summary>
        private double ConvertToDouble(object obj)
        {
            double b = 0;
            try { b = Convert.ToDouble(obj); }
            catch { }
            return b;
        }

        /// <summary>
        /// Compares cells pairwise by position, IRcO[arcolCO[k]] against IRNO[arcolNO[k]], with
        /// exact Equals and no truncation. arcolNO must be at least as long as arcolCO.
        /// </summary>
        private bool SS(string[] arcolNO, DataRow IRNO, DataRow IRcO, string[] arcolCO)
        {
            for (int a = 0; a < arcolCO.Length; a++)
            {
                if (!IRcO[arcolCO[a].ToString()].Equals(IRNO[arcolNO[a].ToString()]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Matches when each IRcO cell's text contains the paired IRNO cell's text. An empty IRNO
        /// text always matches.
        /// </summary>
        private bool SSCT(string[] arcolNO, DataRow IRNO, DataRow IRcO, string[] arcolCO)
        {
            for (int a = 0; a < arcolCO.Length; a++)
            {
                if (!IRcO[arcolCO[a].ToString()].ToString().Contains(IRNO[arcolNO[a].ToString()].ToString()))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Works on copies, so neither input is changed. Each CO row consumes every not-yet-used NO
        /// row that matches, lowering its amount. The CO amount stops at 0, and any excess goes to
        /// tbThieuTM. Returns the CO copy with its remaining amounts.
        /// </summary>
        public DataTable CoTruNo(string[] arcolCo, DataTable dtTableCO, string[] arcolNo, DataTable dtTableNO, string ColSOTIEN)
        {
            DataTable NO = dtTableNO.Copy();
            DataTable CO = dtTableCO.Copy();
            NO.Columns.Add("Tem", System.Type.GetType("System.String"));
            foreach (DataRow dr in NO.Rows)
                dr["Tem"] = "0";
            // The clone keeps the Tem column so NO row ItemArrays fit it unchanged.
            tbThieuTM = NO.Clone();
            for (int a = 0; a < CO.Rows.Count; a++)
            {
                for (int b = 0; b < NO.Rows.Count; b++)
                {
                    if (NO.Rows[b]["Tem"].ToString() == "1")
                        continue;
                    // The arguments are passed crosswise, so the test is whether the NO row's
                    // arcolNo text contains the CO row's arcolCo text: CO "60" matches NO "6001".
                    if (SSCT(arcolCo, CO.Rows[a], NO.Rows[b], arcolNo))
                    {
                        double d = ConvertToDouble(CO.Rows[a][ColSOTIEN]) - ConvertToDouble(NO.Rows[b][ColSOTIEN]);
                        // Example: CO 100 against NO 30 then NO 90 gives CO 70, then CO 0 with a
                        // 20 excess row. Later matching NO rows then record their full amount,
                        // because 0 minus the NO amount is negative.
                        if (d >= 0)
                        {
                            CO.Rows[a][ColSOTIEN] = d;
                        }
                        else
                        {
                            CO.Rows[a][ColSOTIEN] = 0;
                            DataRow dr = tbThieuTM.NewRow();
                            dr.ItemArray = NO.Rows[b].ItemArray;
                            dr[ColSOTIEN] = -d;
                            tbThieuTM.Rows.Add(dr);
                        }
                        // A consumed NO row is skipped for all later CO rows, so each NO row
                        // offsets at most one CO row.
                        NO.Rows[b]["Tem"] = "1";
                    }
                    else
                    {
                        NO.Rows[b]["Tem"] = "0";
                    }
                }
            }
            // With no CO rows nothing was consumed, so all NO rows are kept as they are.
            if (CO.Rows.Count > 0)
            {
                DataView dv = new DataView(NO, "Tem = '0'", "", DataViewRowState.CurrentRows);
                NO = dv.ToTable();
                NO.Columns.Remove("Tem");
            }
            else
            {
                NO.Columns.Remove("Tem");
            }
            // Tem must be gone from both tables before the ItemArray copy below, or the column
            // counts would differ.
            tbThieuTM.Columns.Remove("Tem");
            foreach (DataRow dr in tbThieuTM.Rows)
            {
                DataRow drr = NO.NewRow();
                drr.ItemArray = dr.ItemArray;
                NO.Rows.Add(drr);
            }
            tbThieuTMKChung = NO.Copy();
            return CO;
        }

        /// <summary>
        /// Adds each tb2 row's ColSOTIEN into the tb1 row it matches on arrcol, then appends the
        /// tb2 rows that matched nothing. Both inputs are copied first, so they are not changed.
        /// </summary>
        public DataTable CONG2Table(DataTable tb1, DataTable tb2, string ColCong, string[] arrcol, string ColSOTIEN)
        {
            DataTable tb11 = tb1.Copy();
            DataTable tb22 = tb2.Copy();
            tb22.Columns.Add("Tem", System.Type.GetType("System.String"));
            foreach (DataRow dr in tb22.Rows)
                dr["Tem"] = "0";
            for (int i = 0; i < tb11.Rows.Count; i++)
            {
                for (int j = 0; j < tb22.Rows.Count; j++)
                {
                    if (tb22.Rows[j]["Tem"].ToString() == "1")
                        continue;
                    // SS truncates KMCP codes in both copies, so summed and appended rows carry
                    // four-character codes wherever both compared cells had one.
                    if (SS(arrcol, tb22.Rows[j], tb11.Rows[i]))
                    {
                        tb11.Rows[i][ColSOTIEN] = ConvertToDouble(tb11.Rows[i][ColSOTIEN]) + ConvertToDouble(tb22.Rows[j][ColSOTIEN]);
                        tb22.Rows[j]["Tem"] = "1";
                    }
                    else
                        tb22.Rows[j]["Tem"] = "0";
                }
            }
            // Only tb2 rows still marked "0" matched no tb1 row, and they are the ones appended.
            DataView dv = new DataView(tb22, "Tem = '0'", "", DataViewRowState.CurrentRows);
            tb22 = dv.ToTable();
            tb22.Columns.Remove("Tem");
            if (tb22.Rows.Count > 0)
                foreach (DataRow dr in tb22.Rows)
                {
                    object[] ss = dr.ItemArray;
                    tb11.Rows.Add(ss);
                }
            return tb11;
        }

        /// <summary>
        /// Bắt đầu trừ tiền
        /// </summary>
        /// <param name="arcolCo">Mảng cột tham chiếu của bảng có</param>
        /// <param name="dtTableCO">Bảng có</param>
        /// <param name="arcolNo">Mảng cột tham chiếu của bảng nợ</param>
        /// <param name="dtTableNO">Bảng nợ</param>
        /// <param name="ColSOTIEN">Cột số tiền giảm trừ</param>
        /// <param name="ColumnNameTieuMucKhac">Cột đánh dấu tiểu mục khác</param>
        public DataTable CoTruNoUuTienTieuMucKhac(string[] arcolCo, DataTable dtTableCO, string[] arcolNo, DataTable dtTableNO, string ColSOTIEN, string ColumnNameTieuMucKhac, bool IsVongLapCuoi)
        {
            // Only CO rows whose ColumnNameTieuMucKhac flag reads true take part. Matching uses
            // exact equality through SS rather than the containment test of CoTruNo.
            DataTable NO = dtTableNO.Copy();
            DataTable CO = dtTableCO.Copy();
            NO.Columns.Add("Tem", System.Type.GetType("System.String"));
            foreach (DataRow dr in NO.Rows)
                dr["Tem"] = "0";
            tbThieuTM = NO.Clone();
            for (int a = 0; a < CO.Rows.Count; a++)
            {
                // DBNull and empty text skip the row. Any text other than a true or false value
                // makes Convert.ToBoolean throw, and that is not caught here.
                if (CO.Rows[a][ColumnNameTieuMucKhac].ToString() == "" || CO.Rows[a][ColumnNameTieuMucKhac] == DBNull.Value || !Convert.ToBoolean(CO.Rows[a][ColumnNameTieuMucKhac].ToString()))
                    continue;
                for (int b = 0; b < NO.Rows.Count; b++)
                {
                    if (NO.Rows[b]["Tem"].ToString() == "1")
                        continue;

                    if (SS(arcolNo, NO.Rows[b], CO.Rows[a], arcolCo))
                    {

                        double d = ConvertToDouble(CO.Rows[a][ColSOTIEN]) - ConvertToDouble(NO.Rows[b][ColSOTIEN]);
                        // When IsVongLapCuoi is set, the CO amount may go negative, for example 50
                        // minus 80 gives -30, and no excess row is written.
                        if (d >= 0 || IsVongLapCuoi)
                        {
                            CO.Rows[a][ColSOTIEN] = d;
                        }
                        else
                        {
                            CO.Rows[a][ColSOTIEN] = 0;
                            DataRow dr = tbThieuTM.NewRow();
                            dr.ItemArray = NO.Rows[b].ItemArray;
                            dr[ColSOTIEN] = -d;
                            tbThieuTM.Rows.Add(dr);
                        }
                        NO.Rows[b]["Tem"] = "1";
                    }
                    else
                    {
                        NO.Rows[b]["Tem"] = "0";
                    }
                }
            }
            if (CO.Rows.Count > 0)
            {
                try
                {
                    DataView dv = new DataView(NO, "Tem = '0' ", "", DataViewRowState.CurrentRows);
                    NO = dv.ToTable();
                    NO.Columns.Remove("Tem");
                }
                catch { }
            }
            else
            {
                NO.Columns.Remove("Tem");
            }
            tbThieuTM.Columns.Remove("Tem");
            foreach (DataRow dr in tbThieuTM.Rows)
            {
                DataRow drr = NO.NewRow();
                drr.ItemArray = dr.ItemArray;
                NO.Rows.Add(drr);
            }
            tbThieuTMKChung = NO.Copy();
            return CO;
        }
        /// <summary>
        /// Like CoTruNoUuTienTieuMucKhac but without an equality check on the columns: the SS
        /// result is not used. The filtered NO table is not kept, and the tbThieuTM and
        /// tbThieuTMKChung fields are left unchanged.
        /// </summary>
        public DataTable CoTruNoUuTienTieuMucKhacChung(string[] arcolCo, DataTable dtTableCO, string[] arcolNo, DataTable dtTableNO, string ColSOTIEN, string ColumnNameTieuMucKhacChung)
        {
            DataTable NO = dtTableNO.Copy();
            DataTable CO = dtTableCO.Copy();
            NO.Columns.Add("Tem", System.Type.GetType("System.String"));

            // The first flagged CO row subtracts every NO amount and marks each NO row consumed,
            // so it may go negative. Later flagged rows subtract nothing.
            for (int a = 0; a < CO.Rows.Count; a++)
            {
                if (CO.Rows[a][ColumnNameTieuMucKhacChung].ToString() == "" || CO.Rows[a][ColumnNameTieuMucKhacChung] == DBNull.Value || !Convert.ToBoolean(CO.Rows[a][ColumnNameTieuMucKhacChung].ToString()))
                    continue;
                for (int b = 0; b < NO.Rows.Count; b++)
                {
                    SS(arcolNo, NO.Rows[b], CO.Rows[a], arcolCo);
                    if (NO.Rows[b]["Tem"].ToString() == "1")
                        continue;
                    CO.Rows[a][ColSOTIEN] = ConvertToDouble(CO.Rows[a][ColSOTIEN]) - ConvertToDouble(NO.Rows[b][ColSOTIEN]);
                    NO.Rows[b]["Tem"] = "1";
                }
            }
            if (CO.Rows.Count > 0)
            {
                DataView dv = new DataView(NO, "Tem = '0'", "", DataViewRowState.CurrentRows);
                NO = dv.ToTable();
                NO.Columns.Remove("Tem");
            }
            else
            {
                NO.Columns.Remove("Tem");
            }
            return CO;
        }
        /// <summary>
        /// Same offset as CoTruNo but with exact column equality through SS. Each NO row is
        /// consumed by the first CO row it equals.
        /// </summary>
        public DataTable CoDCtruNo(string[] arcolCo, DataTable dtTableCO, string[] arcolNo, DataTable dtTableNO, string ColSOTIEN)
        {
            DataTable NO = dtTableNO.Copy();
            DataTable CO = dtTableCO.Copy();
            NO.Columns.Add("Tem", System.Type.GetType("System.String"));
            // Tem is not initialised, so its cells stay DBNull until a NO row is compared with a
            // CO row.
            tbThieuTM = NO.Clone();
            for (int b = 0; b < CO.Rows.Count; b++)
            {
                for (int a = 0; a < NO.Rows.Count; a++)
                {
                    if (NO.Rows[a]["Tem"].ToString() == "1")
                        continue;
                    //SS = bang nhau la vao tru so tien
                    if (SS(arcolNo, NO.Rows[a], CO.Rows[b], arcolCo))
                    {
                        double d = ConvertToDouble(CO.Rows[b][ColSOTIEN]) - ConvertToDouble(NO.Rows[a][ColSOTIEN]);
                        if (d >= 0)
                        {
                            CO.Rows[b][ColSOTIEN] = d;
                        }
                        else
                        {
                            CO.Rows[b][ColSOTIEN] = 0;
                            DataRow dr = tbThieuTM.NewRow();
                            dr.ItemArray = NO.Rows[a].ItemArray;
                            dr[ColSOTIEN] = -d;
                            tbThieuTM.Rows.Add(dr);
                        }
                        NO.Rows[a]["Tem"] = "1";
                    }
                    else
                        NO.Rows[a]["Tem"] = "0";
                }
            }
            // When CO is empty, no Tem cell was set, so the "Tem = '0'" filter would drop every NO
            // row. This branch keeps them all instead.
            if (CO.Rows.Count > 0)
            {
                DataView dv = new DataView(NO, "Tem = '0'", "", DataViewRowState.CurrentRows);
                NO = dv.ToTable();
                NO.Columns.Remove("Tem");
            }
            else
            {
                NO.Columns.Remove("Tem");
            }
            tbThieuTM.Columns.Remove("Tem");
            foreach (DataRow dr in tbThieuTM.Rows)
            {
                DataRow drr = NO.NewRow();
                drr.ItemArray = dr.ItemArray;
                NO.Rows.Add(drr);
            }
            tbThieuTMKChung = NO.Copy();
            return CO;
        }

        /// <summary>
        /// Cuts the listed columns to their first four trimmed characters in place, for example
        /// "600112" becomes "6001". Values of four characters or fewer are left as they are,
        /// untrimmed, and column names the table lacks are ignored.
        /// </summary>
        public void Cut4kiTuDau(ref DataTable dtSource, string[] cols)
        {
            if (cols == null || cols.Length == 0 || dtSource == null || dtSource.Rows.Count == 0) return;
            foreach (DataRow r in dtSource.Rows)
                foreach (string c in cols)
                    if (dtSource.Columns.Contains(c))
                    {
                        object roicol = r[c];
                        if (roicol == null || roicol == DBNull.Value || roicol.ToString().Trim().Length <= 4) continue;
                            r[c] = roicol.ToString().Trim().Substring(0, 4);
                    }
        }

        /// <summary>
        /// Replaces tbSource with a sorted copy. For each column in arrColGroup, it walks the rows
        /// group by group and inserts a PR_KEY -2 subtotal row holding SO_TIEN, SO_LUONG and an
        /// htbMuc DIEN_GIAI. Each pass starts at row index j.
        /// </summary>
        public void RunToTalbk(ref System.Data.DataTable tbSource, string strSort, ArrayList arrColGroup, bool cbVitriDongTongBangKEChecked)
        {
            DataView tbBangke = new DataView(tbSource, "", strSort, System.Data.DataViewRowState.CurrentRows);
            tbSource = tbBangke.ToTable();
            for (int j = 0; j < arrColGroup.Count; j++)
                for (int i = j; i < tbSource.Rows.Count; )
                {
                    System.Data.DataRow inewr = tbSource.NewRow();
                    string ma = tbSource.Rows[i][arrColGroup[j].ToString()].ToString();

                    // When the flag is set, the subtotal row is inserted before the group and
                    // filled after insertion; otherwise it goes after the group.
                    if (cbVitriDongTongBangKEChecked)
                    {
                        tbSource.Rows.InsertAt(inewr, i);
                        i++;
                    }
                    if (tbSource.Columns.Contains("KMCP_NO"))
                        inewr["KMCP_NO"] = ma;
                    else if (tbSource.Columns.Contains("MA_KMCP"))
                        inewr["MA_KMCP"] = ma;

                    double soluong = 0, dinhmuc = 0;
                    // The group is every following row whose group column starts with ma. The
                    // helper moves i to the first row past the group, which ends the loop once i
                    // reaches the row count.
                    double sotien = GetTotalbk_soluong_dinhmuc(ref tbSource, arrColGroup[j].ToString(), i, ma, ref i, ref soluong, ref dinhmuc);
                    inewr["SO_TIEN"] = sotien;
                    if (tbSource.Columns.Contains("SO_LUONG"))
                        inewr["SO_LUONG"] = soluong;
                    inewr["DIEN_GIAI"] = getclk.htbMuc.Contains(ma) ? getclk.htbMuc[ma].ToString() : "";
                    // PR_KEY -2 lets the total helpers skip this row on later passes.
                    inewr["PR_KEY"] = -2;

                    if (!cbVitriDongTongBangKEChecked)
                    {
                        tbSource.Rows.InsertAt(inewr, i);
                        i++;
                    }
                }
        }
        /// <summary>
        /// Sums SO_TIEN over consecutive rows from index whose columnName text starts with values,
        /// skipping subtotal rows. It writes each parsed amount back to its row. indextiep is left
        /// at the first row outside the group, or at the row count when the scan ran off the end.
        /// </summary>
        public Double GetTotalbk(ref DataTable tbsource, string columnName, int index, string values, ref int indextiep)
        {
            Double SO_TIEN = 0;
            bool lastrow = false;
            for (int i = index; i < tbsource.Rows.Count; i++)
            {
                // DBNull PR_KEY and the subtotal markers -1 and -2 are skipped; PR_KEY must hold
                // an int, or the cast throws.
                if (tbsource.Rows[i]["PR_KEY"] == DBNull.Value || (int)tbsource.Rows[i]["PR_KEY"] == -1 || (int)tbsource.Rows[i]["PR_KEY"] == -2)
                {
                    indextiep = i;
                    if (i == tbsource.Rows.Count - 1)
                        lastrow = true;
                    continue;
                }
                // An empty group value collects only rows whose column is empty, because
                // StartsWith("") is always true, and it stops at the first non-empty row.
                if (values == "" && tbsource.Rows[i][columnName].ToString() != "")
                {

                    indextiep = i;
                    if (i != tbsource.Rows.Count - 1)
                        break;
                    else
                        lastrow = false;
                    break;
                }
                else
                    if (tbsource.Rows[i][columnName].ToString().StartsWith(values))
                    {
                        // A parse failure leaves that row's amount out of the sum and unchanged,
                        // but the row still counts as part of the group.
                        try
                        {
                            double money =
                            double.Parse(IFS2008_Util.CSupportMethod.removeSepaNumber(tbsource.Rows[i]["SO_TIEN"].ToString()));
                            SO_TIEN += money;
                            tbsource.Rows[i]["SO_TIEN"] = money;
                        }
                        catch { }
                    }
                    else
                    {
                        indextiep = i;
                        break;
                    }
                indextiep = i;
                if (i == tbsource.Rows.Count - 1)
                    lastrow = true;

            }
            // Example: three matching rows in a three-row table leave indextiep at 2 with lastrow
            // set, and the result becomes 3, past the end.
            if (lastrow) indextiep = indextiep + 1;
            return SO_TIEN;
        }
        /// <summary>
        /// Same walk as GetTotalbk, but it parses SO_TIEN directly and also returns the SO_LUONG
        /// sum and a DGIA_HANG value. The parsed values are written back to the rows.
        /// </summary>
        public Double GetTotalbk_soluong_dinhmuc(ref DataTable tbsource, string columnName, int index, string values, ref int indextiep, ref Double tongsoluong, ref Double tongdinhmuc)
        {
            Double kq = 0;
            tongsoluong = 0;
            tongdinhmuc = 0;
            bool lastrow = false;
            for (int i = index; i < tbsource.Rows.Count; i++)
            {
                if (tbsource.Rows[i]["PR_KEY"] == DBNull.Value || (int)tbsource.Rows[i]["PR_KEY"] == -1 || (int)tbsource.Rows[i]["PR_KEY"] == -2)
                {
                    indextiep = i;
                    if (i == tbsource.Rows.Count - 1)
                        lastrow = true;
                    continue;
                }
                if (values == "" && tbsource.Rows[i][columnName].ToString() != "")
                {

                    indextiep = i;
                    if (i != tbsource.Rows.Count - 1)
                        break;
                    else
                        lastrow = false;
                    break;
                }
                else
                    if (tbsource.Rows[i][columnName].ToString().StartsWith(values))
                    {
                        // One try covers all three values, so a bad SO_TIEN also skips that row's
                        // SO_LUONG. A bad SO_LUONG keeps the SO_TIEN already added.
                        try
                        {
                            // so tien
                            double money = double.Parse(tbsource.Rows[i]["SO_TIEN"].ToString());
                            kq += money;
                            tbsource.Rows[i]["SO_TIEN"] = money;
                            //so luong
                            if (tbsource.Columns.Contains("SO_LUONG"))
                            {
                                double soluong = double.Parse(tbsource.Rows[i]["SO_LUONG"].ToString());
                                tongsoluong = tongsoluong + soluong;
                                tbsource.Rows[i]["SO_LUONG"] = soluong;
                            }
                            //dinh muc
                            if (tbsource.Columns.Contains("DGIA_HANG"))
                            {
                                double dinhmuc = double.Parse(tbsource.Rows[i]["DGIA_HANG"].ToString());
                                // DGIA_HANG is not summed: the last parsed value in the group is
                                // returned.
                                tongdinhmuc = dinhmuc;
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        indextiep = i;
                        break;
                    }
                indextiep = i;
                if (i == tbsource.Rows.Count - 1)
                    lastrow = true;
            }
            if (lastrow) indextiep = indextiep + 1;
            return kq;
        }
        /// <summary>
        /// Replaces tbSource with a sorted copy. For each group column, it inserts a PR_KEY -1
        /// subtotal row per group, started as a copy of the group's first row. The copy holds the
        /// summed SO_TIEN, SO_LUONG and SODUTAMUNG. SODUTAMUNG must exist as a column.
        /// </summary>
        public void RunToTal(ref DataTable tbSource, string strSort, ArrayList arrColGroup, bool cbVitriDongTongBangKEChecked, bool cbVitriDongTongDNghiChecked, bool cbCHIHIENNOIDUNGTIEUMUCChecked)
        {
            DataView tbBangke = new DataView(tbSource, "", strSort, System.Data.DataViewRowState.CurrentRows);
            tbSource = tbBangke.ToTable();
            for (int j = 0; j < arrColGroup.Count; j++)
                for (int i = j; i < tbSource.Rows.Count; )
                {
                    object[] ss = tbSource.Rows[i].ItemArray;
                    System.Data.DataRow inewr = tbSource.NewRow();
                    inewr.ItemArray = ss;
                    // The copy keeps the columns above the current group level and clears those
                    // below it. For a CHUONG_NO group, LOAIKHOAN_NO and KMCP_NO become DBNull.
                    if (arrColGroup[j].ToString() == "NVON_NO")
                    {
                        inewr["CHUONG_NO"] = System.DBNull.Value;
                        inewr["LOAIKHOAN_NO"] = System.DBNull.Value;
                        inewr["KMCP_NO"] = System.DBNull.Value;
                    }
                    else
                        if (arrColGroup[j].ToString() == "CHUONG_NO")
                        {
                            inewr["LOAIKHOAN_NO"] = System.DBNull.Value;
                            inewr["KMCP_NO"] = System.DBNull.Value;
                        }
                        else
                            if (arrColGroup[j].ToString() == "LOAIKHOAN_NO")
                            {
                                inewr["KMCP_NO"] = System.DBNull.Value;
                            }
                    string ma = tbSource.Rows[i][arrColGroup[j].ToString()].ToString();
                    // A PARENT group writes its value into KMCP_NO or MA_KMCP, whichever name is
                    // also in arrColGroup, rather than into PARENT.
                    if (arrColGroup[j].ToString() != "PARENT")
                        inewr[arrColGroup[j].ToString()] = ma;
                    else
                        if (arrColGroup.Contains("KMCP_NO"))
                            inewr["KMCP_NO"] = ma;
                        else
                            if (arrColGroup.Contains("MA_KMCP"))
                                inewr["MA_KMCP"] = ma;
                    // With one group column, the BangKE flag chooses before or after. With
                    // several, non-PARENT subtotals always go before, and PARENT ones go before
                    // only when the DNghi flag is set.
                    if (arrColGroup.Count == 1)
                    {
                        if (cbVitriDongTongBangKEChecked == true)
                        {
                            tbSource.Rows.InsertAt(inewr, i);
                            i++;
                        }
                    }
                    else
                    {
                        if (arrColGroup[j].Equals("PARENT") && tbSource.Columns.Contains("KMCP_NO"))
                        {
                            inewr["KMCP_NO"] = ma;
                        }
                        if (arrColGroup[j].ToString() != "PARENT" || cbVitriDongTongDNghiChecked == true)
                        {
                            tbSource.Rows.InsertAt(inewr, i);
                            i++;
                        }
                    }
                    double SODUTAMUNG = 0;
                    double soluong = 0, dinhmuc = 0;
                    double sotien = GetTotal(ref tbSource, arrColGroup[j].ToString(), i, ma, ref i, ref SODUTAMUNG, ref soluong, ref dinhmuc);
                    inewr["SO_TIEN"] = sotien;
                    if (tbSource.Columns.Contains("SO_LUONG"))
                        inewr["SO_LUONG"] = soluong;
                    //dinh muc luon de rong
                    if (tbSource.Columns.Contains("DGIA_HANG"))
                        inewr["DGIA_HANG"] = DBNull.Value;
                    // Zero becomes DBNull, so subtotals with no SODUTAMUNG show an empty cell.
                    inewr["SODUTAMUNG"] = (SODUTAMUNG == 0) ? DBNull.Value : (object)SODUTAMUNG;
                    if (arrColGroup.Count == 1)
                    {
                        if (cbVitriDongTongBangKEChecked == false)
                        {
                            tbSource.Rows.InsertAt(inewr, i);
                            i++;

                        }
                    }
                    else
                        if (arrColGroup[j].ToString() == "PARENT" && cbVitriDongTongDNghiChecked == false)
                        {
                            tbSource.Rows.InsertAt(inewr, i);
                            i++;
                        }
                    // With the flag set, only KMCP_NO and MA_KMCP subtotals get a looked-up
                    // DIEN_GIAI. The others keep the DIEN_GIAI copied from the group's first row.
                    if (cbCHIHIENNOIDUNGTIEUMUCChecked)
                    {
                        if (arrColGroup[j].ToString() == "KMCP_NO")
                        {
                            inewr["DIEN_GIAI"] = AddDienGiai(arrColGroup[j].ToString(), inewr[arrColGroup[j].ToString()].ToString());
                        }
                        else if (arrColGroup[j].ToString() == "MA_KMCP")
                        {
                            inewr["DIEN_GIAI"] = AddDienGiai(arrColGroup[j].ToString(), inewr[arrColGroup[j].ToString()].ToString());
                        }
                    }
                    else
                        inewr["DIEN_GIAI"] = AddDienGiai(arrColGroup[j].ToString(), inewr[arrColGroup[j].ToString()].ToString());

                    inewr["PR_KEY"] = -1;
                }
        }

        /// <summary>
        /// Lay dien giai theo ma
        /// </summary>
        private string AddDienGiai(string colName, string ma)
        {
            // NVON_NO gets the fixed text "nv". Other known columns are looked up by code; an
            // unknown column or a missing code gives "".
            string dg = "";
            if (colName == "NVON_NO")
            {
                dg = "nv";
            }
            else if (colName == "CHUONG_NO")
            {
                if (getclk.htbChuong.Contains(ma))
                {
                    dg = getclk.htbChuong[ma].ToString();
                }
            }
            else if (colName == "LOAIKHOAN_NO")
            {
                if (getclk.htbKhoan_Loai.Contains(ma))
                {
                    dg = getclk.htbKhoan_Loai[ma].ToString();
                }
            }
            else if (colName == "KMCP_NO")
            {
                if (getclk.htbMuc.Contains(ma))
                {
                    dg = getclk.htbMuc[ma].ToString();
                }
            }
            else if (colName == "MA_KMCP")
            {
                if (getclk.htbMuc.Contains(ma))
                {
                    dg = getclk.htbMuc[ma].ToString();
                }
            }
            return dg;
        }

        /// <summary>
        /// Sums SO_TIEN, SO_LUONG and SODUTAMUNG over the group and keeps the last DGIA_HANG,
        /// without writing back to the rows. SODUTAMUNG is added to what the caller passed in;
        /// RunToTal passes 0. Example: rows 6001/100 and 6001/50 followed by 6002 give 150, with
        /// indextiep on the 6002 row.
        /// </summary>
        private Double GetTotal(ref DataTable tbsource, string columnName, int index, string values, ref int indextiep, ref Double SODUTAMUNG, ref Double tongsoluong, ref Double tongdinhmuc)
        {
            Double kq = 0;
            tongdinhmuc = 0;
            tongsoluong = 0;
            bool lastrow = false;
            for (int i = index; i < tbsource.Rows.Count; i++)
            {
                // Unlike the bk helpers, skipped subtotal rows move indextiep only when they are
                // the last row.
                if (tbsource.Rows[i]["PR_KEY"] == DBNull.Value || (int)tbsource.Rows[i]["PR_KEY"] == -1 || (int)tbsource.Rows[i]["PR_KEY"] == -2)
                {
                    if (i == tbsource.Rows.Count - 1)
                    {
                        indextiep = i;
                        lastrow = true;
                    }
                    continue;
                }
                if (values == "" && tbsource.Rows[i][columnName].ToString() != "")
                {

                    indextiep = i;
                    break;
                }
                else
                    if (tbsource.Rows[i][columnName].ToString().StartsWith(values))
                    {
                        // Each value is parsed in its own try, so one bad cell does not stop the
                        // others on the same row.
                        if (tbsource.Rows[i]["SO_TIEN"] != DBNull.Value && tbsource.Rows[i]["SO_TIEN"].ToString() != "")
                            try
                            { kq += double.Parse(tbsource.Rows[i]["SO_TIEN"].ToString()); }
                            catch { }
                        if (tbsource.Columns.Contains("SO_LUONG") && tbsource.Rows[i]["SO_LUONG"] != DBNull.Value && tbsource.Rows[i]["SO_LUONG"].ToString() != "")
                            try { tongsoluong = tongsoluong + double.Parse(tbsource.Rows[i]["SO_LUONG"].ToString()); }
                            catch { }
                        if (tbsource.Columns.Contains("DGIA_HANG") && tbsource.Rows[i]["DGIA_HANG"] != DBNull.Value && tbsource.Rows[i]["DGIA_HANG"].ToString() != "")
                            try { tongdinhmuc = double.Parse(tbsource.Rows[i]["DGIA_HANG"].ToString()); }
                            catch { }
                        // The SODUTAMUNG column is read without a Contains check, so it must
                        // exist.
                        if (tbsource.Rows[i]["SODUTAMUNG"] != DBNull.Value && tbsource.Rows[i]["SODUTAMUNG"].ToString() != "")
                            try { SODUTAMUNG = SODUTAMUNG + double.Parse(tbsource.Rows[i]["SODUTAMUNG"].ToString()); }
                            catch { }
                    }
                    else
                    {
                        indextiep = i;
                        break;
                    }
                indextiep = i;
                if (i == tbsource.Rows.Count - 1)
                    lastrow = true;
            }
            // Moving past the last row makes the caller's loop end once the final group is
            // totalled.
            if (lastrow) indextiep = indextiep + 1;

            return kq;
        }
    }
}
