/*
 * Builds print data for the voucher shown in the detail grid and opens a print form offering only
 * the voucher types that apply. The grid's table is committed and copied, and the copy is filled
 * out with KMCP and CTMT names from two catalog queries. Four scans then test the copy against
 * "008" and "009" prefixes on the credit and debit sides and collect account codes. Those codes
 * overwrite TK_NO and TK_CO in LOAIPHIEU_NN rows held in memory. That table goes to an htbPhieu
 * helper, its MA_PHIEU codes are mapped onto numeric keys of the print form, and each voucher type
 * the Phieu_Util checks accept enables one radio button before the form is shown with header
 * values from this form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IFS2008_Controls;
using System.Data;
using System.Collections;
using IFS2008_Util;
namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Every step runs inside one try block, so a failed query, a duplicate catalog code or a
        /// bad MA_PHIEU value ends in the error dialog below, and the print form is not opened.
        /// </summary>
        private void toolbar_tbbtnPrint_Click(object sender, System.EventArgs e)
        {
            // Stays null when the grid is not bound to a DataTable, and the check after the copy
            // step then leaves before any query runs or any form is built.
            DataTable tbPrint = null;
            try
            {
                // Any other kind of DataSource skips the commit, the copy and the fill-in loop.
                if (dgrChiTiet.DataSource is DataTable)
                {                  
                    // The flag is raised before AcceptChanges and lowered at the very end of the
                    // method, after both the normal path and the catch. Handlers that check it can
                    // then tell this commit apart from a user edit. Each early return lowers the
                    // flag before leaving.
                    _blAcceptChanges = true;
                    (dgrChiTiet.DataSource as DataTable).AcceptChanges();

                    // Every later change goes to this copy: the borrowed KMCP_CO and NVON_CO
                    // values, the added name columns and the MA_PHIEU column. The grid's own table
                    // is not touched after the commit, and the copy is the table handed to the
                    // print form at the end.
                    tbPrint = (dgrChiTiet.DataSource as DataTable).Copy();


                    // Compares each row with the row after it. The bound Count - 1 keeps i + 1 in
                    // range, and with zero or one row the body never runs. A row borrows from its
                    // successor only when that successor's TK_CO contains "008" or "009" anywhere
                    // in the text. Example: row 0 has an empty KMCP_CO and SO_TIEN 500; row 1 has
                    // TK_CO "0081", KMCP_CO "K1" and SO_TIEN 500. Row 0 then gets "K1".
                    for (int i = 0; i < tbPrint.Rows.Count - 1; i++)
                    {
                        if (tbPrint.Rows[i + 1]["TK_CO"].ToString().Contains("008")
                          || tbPrint.Rows[i + 1]["TK_CO"].ToString().Contains("009"))
                        {
                            // SO_TIEN is compared as text, so the amounts must be formatted
                            // identically to match. KMCP_CO and NVON_CO are tested separately, so
                            // one can be filled while the other keeps its own value. The loop runs
                            // forward, so each row takes only its successor's original value, and
                            // a value never cascades up more than one row.
                            if (tbPrint.Rows[i]["KMCP_CO"].ToString().Length == 0
                               && tbPrint.Rows[i]["SO_TIEN"].ToString() == tbPrint.Rows[i + 1]["SO_TIEN"].ToString())
                            {
                                tbPrint.Rows[i]["KMCP_CO"] = tbPrint.Rows[i + 1]["KMCP_CO"];
                            }
                            if (tbPrint.Rows[i]["NVON_CO"].ToString().Length == 0
                               && tbPrint.Rows[i]["SO_TIEN"].ToString() == tbPrint.Rows[i + 1]["SO_TIEN"].ToString())
                            {
                                tbPrint.Rows[i]["NVON_CO"] = tbPrint.Rows[i + 1]["NVON_CO"];
                            }
                        }
                    }
                }

                // Covers both a grid that is not bound to a DataTable and a grid with no rows. The
                // flag is lowered here because this return skips the reset at the end of the
                // method.
                if (tbPrint == null || tbPrint.Rows.Count == 0)
                {
                    _blAcceptChanges = false;
                    return;
                }
                // This catalog is read again on every print. The ORDER BY has no effect on the
                // lookups, because the rows are loaded into a Hashtable.
                DataTable tbKMCP = m_getData.GetDataTableBySql("SELECT \"MA_KMCP\", \"TEN_KMCP\",\"PARENT\" FROM \"DM_KMCP\" ORDER BY \"MA_KMCP\"");
                Hashtable hstKMCP = new Hashtable();
                foreach (DataRow r in tbKMCP.Rows)
                {
                    // Each code maps to its name and PARENT joined by "~@", so every looked-up
                    // value carries both parts. Example: code "A1", name "Name", parent "P" gives
                    // "Name~@P". Hashtable.Add throws on a repeated MA_KMCP, which ends in the
                    // catch dialog.
                    hstKMCP.Add(r[0], r[1] + "~@" + r[2]);
                }
                // New columns start as DBNull in every row, so a row whose code is not found in
                // the catalog keeps DBNull in its name column.
                tbPrint.Columns.Add("TEN_KMCP");
                tbPrint.Columns.Add("TEN_KMCP_NO");
                tbPrint.Columns.Add("TEN_KMCP_CO");
                foreach (DataRow drInput in tbPrint.Rows)
                {

                    // The Columns.Contains test runs first, so a copy that lacks KMCP_NO skips the
                    // row instead of throwing on the indexer. The lookup uses the code's text, and
                    // the value stored is the combined "name~@parent" string.
                    if (tbPrint.Columns.Contains("KMCP_NO")
                       && hstKMCP.Contains(drInput["KMCP_NO"].ToString()))
                    {
                        if (drInput["KMCP_NO"] == DBNull.Value)
                        {
                            drInput["TEN_KMCP_NO"] = "";
                        }
                        else
                        {
                            drInput["TEN_KMCP_NO"] = hstKMCP[drInput["KMCP_NO"]].ToString();
                        }
                    }
                    // Same lookup for the credit-side code, writing TEN_KMCP_CO.
                    if (tbPrint.Columns.Contains("KMCP_CO")
                       && hstKMCP.Contains(drInput["KMCP_CO"].ToString()))
                    {
                        if (drInput["KMCP_CO"] == DBNull.Value)
                        {
                            drInput["TEN_KMCP_CO"] = "";
                        }
                        else
                        {
                            drInput["TEN_KMCP_CO"] = hstKMCP[drInput["KMCP_CO"]].ToString();
                        }
                    }
                }
                // Same load as the KMCP catalog, except that the value is the name alone, without
                // PARENT. A repeated MA_CTMT also throws on Add.
                DataTable tbCTMT = m_getData.GetDataTableBySql("SELECT \"MA_CTMT\", \"TEN_CTMT\",\"PARENT\" FROM \"DM_CTMT\" ORDER BY \"MA_CTMT\"");
                Hashtable hstCTMT = new Hashtable();
                foreach (DataRow r in tbCTMT.Rows)
                {
                    hstCTMT.Add(r[0], r[1]);
                }
                tbPrint.Columns.Add("TEN_CTMT");
                tbPrint.Columns.Add("TEN_CTMT_NO");
                tbPrint.Columns.Add("TEN_CTMT_CO");
                foreach (DataRow drInput in tbPrint.Rows)
                {

                    // Example: CTMT_NO "C1" with catalog name "Prog" gives TEN_CTMT_NO "Prog". The
                    // column test guards the indexer in the same way as the KMCP pass.
                    if (tbPrint.Columns.Contains("CTMT_NO")
                       && hstCTMT.Contains(drInput["CTMT_NO"].ToString()))
                    {
                        if (drInput["CTMT_NO"] == DBNull.Value)
                        {
                            drInput["TEN_CTMT_NO"] = "";
                        }
                        else
                        {                           
                            drInput["TEN_CTMT_NO"] = hstCTMT[drInput["CTMT_NO"]].ToString();
                        }
                    }
                    // Credit-side counterpart, filling TEN_CTMT_CO from CTMT_CO.
                    if (tbPrint.Columns.Contains("CTMT_CO")
                       && hstCTMT.Contains(drInput["CTMT_CO"].ToString()))
                    {
                        if (drInput["CTMT_CO"] == DBNull.Value)
                        {
                            drInput["TEN_CTMT_CO"] = "";
                        }
                        else
                        {                         
                            drInput["TEN_CTMT_CO"] = hstCTMT[drInput["CTMT_CO"]].ToString();
                        }
                    }
                }

                tbPrint.Columns.Add("MA_PHIEU");
                // The filtered view works on a copy, and only its row count is used. It acts as a
                // gate: the loop below then scans every row of tbPrint, not only the filtered
                // ones. LIKE '008%' matches only at the start of TKNB_CO or TK_CO.
                DataView vTKNHNo = tbPrint.Copy().DefaultView;
                vTKNHNo.RowFilter = "[TKNB_CO] like '008%' or [TK_CO] like '008%'";
                DataTable tbIn_TKNHNo = vTKNHNo.ToTable();
                // Three deduplicated lists of trimmed codes. arrTKNHNo_PhieuNo111 collects TK_CO
                // values, and the other two collect TK_NO values, split by which branch a row
                // takes.
                ArrayList arrTKNHNo_PhieuCo = new ArrayList();
                ArrayList arrTKNHNo_PhieuNo111 = new ArrayList();
                ArrayList arrTKNHNo_PhieuNo333 = new ArrayList();
                if (tbIn_TKNHNo.Rows.Count > 0)
                {
                    for (int i = 0; i < tbPrint.Rows.Count; i++)
                    {
                        // A row takes this branch when TK_NO starts with "111", or starts with
                        // "333" and its first four characters are not "3332". Examples: "1112" and
                        // "3331" pass, "3332" fails, and "333" fails because the length test
                        // blocks the Substring call that would otherwise throw.
                        if (tbPrint.Rows[i]["TK_NO"].ToString().StartsWith("111") ||
                           (tbPrint.Rows[i]["TK_NO"].ToString().StartsWith("333") && tbPrint.Rows[i]["TK_NO"].ToString().Length >= 4 && tbPrint.Rows[i]["TK_NO"].ToString().Substring(0, 4) != "3332"))
                        {
                                                
                            // Both branches add TK_CO unless it contains "008" anywhere or is
                            // already in the list. The duplicate test uses the trimmed text, so "
                            // 5111" and "5111" count as one entry.
                            if (!arrTKNHNo_PhieuNo111.Contains(tbPrint.Rows[i]["TK_CO"].ToString().Trim())
                                && !tbPrint.Rows[i]["TK_CO"].ToString().Contains("008"))
                            {

                                arrTKNHNo_PhieuNo111.Add(tbPrint.Rows[i]["TK_CO"].ToString().Trim());
                            }
                            // This branch needs no blank test, because its TK_NO already begins
                            // with "111" or "333".
                            if (!arrTKNHNo_PhieuCo.Contains(tbPrint.Rows[i]["TK_NO"].ToString().Trim()))
                            {
                                arrTKNHNo_PhieuCo.Add(tbPrint.Rows[i]["TK_NO"].ToString().Trim());
                            }

                        }
                        else if(!tbPrint.Rows[i]["TK_NO"].ToString().StartsWith("111") ||
                         (tbPrint.Rows[i]["TK_NO"].ToString().StartsWith("333") && tbPrint.Rows[i]["TK_NO"].ToString().Length >= 4 && tbPrint.Rows[i]["TK_NO"].ToString().Substring(0, 4) != "3332"))
                        {
                            // Every row that fails the first test reaches this branch. A failed
                            // first test means TK_NO does not start with "111", which makes the
                            // first half of this condition true. Such rows add TK_CO as above, and
                            // also a non-blank TK_NO to arrTKNHNo_PhieuNo333.
                            if (!arrTKNHNo_PhieuNo111.Contains(tbPrint.Rows[i]["TK_CO"].ToString().Trim())
                                && !tbPrint.Rows[i]["TK_CO"].ToString().Contains("008"))
                            {
                                arrTKNHNo_PhieuNo111.Add(tbPrint.Rows[i]["TK_CO"].ToString().Trim());
                            }
                            // A blank TK_NO is kept out of this list, so no empty code is joined
                            // into the voucher rows below.
                            if (tbPrint.Rows[i]["TK_NO"].ToString().Trim().Length > 0
                               && !arrTKNHNo_PhieuNo333.Contains(tbPrint.Rows[i]["TK_NO"].ToString().Trim()))
                            {
                                arrTKNHNo_PhieuNo333.Add(tbPrint.Rows[i]["TK_NO"].ToString().Trim());
                            }

                        }
                    }
                }
                DataTable tbLoaiPhieu = new DataTable();
                // The rows read here are changed below in memory only, and this method never
                // writes them back. MA_PHIEU is compared as text throughout, so only the exact
                // strings "3", "4", "16" and so on match.
                string strThamSo = "Select \"MA_PHIEU\",\"TEN_PHIEU\",\"TK_NO\",\"TK_CO\",\"MUC\" from \"LOAIPHIEU_NN\" ";
                tbLoaiPhieu = m_getData.GetDataTableBySql(strThamSo);
                if (arrTKNHNo_PhieuNo111.Count > 0)
                {
                    string strTKCo = "";
                    // Joins the list with commas, and the EndsWith trim then drops the last comma.
                    // Example: ["5111", "6612"] gives "5111,6612". Unlike the TK_NO joins, this
                    // join keeps an entry that came from a blank TK_CO, so ["", "5111"] gives
                    // ",5111".
                    for (int i = 0; i < arrTKNHNo_PhieuNo111.Count; i++)
                    {
                        strTKCo += arrTKNHNo_PhieuNo111[i] + ",";

                    }
                    if (strTKCo.EndsWith(",")) strTKCo = strTKCo.Substring(0, strTKCo.Length - 1);
                    // The joined TK_CO list goes to voucher types "3", "4" and "16". Any earlier
                    // value in those rows is replaced.
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "4")
                        {
                            tbLoaiPhieu.Rows[i]["TK_CO"] = strTKCo;
                        }
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "3")
                        {
                            tbLoaiPhieu.Rows[i]["TK_CO"] = strTKCo;
                        }

                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "16")
                        {
                            tbLoaiPhieu.Rows[i]["TK_CO"] = strTKCo;
                        }
                    }
                }
                // Voucher types "3" and "16" take TK_NO from this list. Entries of length zero are
                // skipped while joining.
                if (arrTKNHNo_PhieuNo333.Count > 0)
                {
                    string strTKNo = "";
                    for (int i = 0; i < arrTKNHNo_PhieuNo333.Count; i++)
                    {
                        if (arrTKNHNo_PhieuNo333[i].ToString().Length != 0)
                        {
                            strTKNo += arrTKNHNo_PhieuNo333[i] + ",";
                        }
                    }
                    if (strTKNo.EndsWith(",")) strTKNo = strTKNo.Substring(0, strTKNo.Length - 1);
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "3")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKNo;
                        }
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "16")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKNo;
                        }
                    }
                }
                // Runs after the block above, so when both lists are non-empty, row "16" ends with
                // this list in TK_NO. Row "3" keeps the previous list.
                if (arrTKNHNo_PhieuCo.Count > 0)
                {
                    string strTKCo = "";
                    for (int i = 0; i < arrTKNHNo_PhieuCo.Count; i++)
                    {
                        if (arrTKNHNo_PhieuCo[i].ToString().Length != 0)
                        {
                            strTKCo += arrTKNHNo_PhieuCo[i] + ",";
                        }
                    }
                    if (strTKCo.EndsWith(",")) strTKCo = strTKCo.Substring(0, strTKCo.Length - 1);
                    // Voucher types "4" and "16" take TK_NO from this list.
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "4")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKCo;
                        }
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "16")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKCo;
                        }
                    }
                }
                //Giay Rut tu Hang kho bac
                DataView vTKKBNo = tbPrint.Copy().DefaultView;
                // Same scan as the "008" block, this time keyed on the "009" prefix. One
                // difference: the first test uses Contains, so "111" or "333" anywhere in TK_NO
                // counts. For example, "13332" contains "333" and its first four characters are
                // "1333", so it passes. The "3332" exclusion still reads only the first four
                // characters.
                vTKKBNo.RowFilter = "[TKNB_CO] like '009%' or [TK_CO] like '009%'";
                DataTable tbIn_TKKBNo = vTKKBNo.ToTable();
                ArrayList arrTKKBNo_PhieuNo = new ArrayList();
                ArrayList arrTKKBNo_PhieuCo = new ArrayList();
                ArrayList arrTKKBNo_PhieuNo111 = new ArrayList();
                if (tbIn_TKKBNo.Rows.Count > 0)
                {
                    for (int i = 0; i < tbPrint.Rows.Count; i++)
                    {
                        if (tbPrint.Rows[i]["TK_NO"].ToString().Contains("111") ||
                         (tbPrint.Rows[i]["TK_NO"].ToString().Contains("333") && tbPrint.Rows[i]["TK_NO"].ToString().Length >= 4 && tbPrint.Rows[i]["TK_NO"].ToString().Substring(0, 4) != "3332"))
                        {
                            // TK_CO is added unless it contains "009" or is already listed. This
                            // branch adds TK_NO to arrTKKBNo_PhieuCo without a blank test.
                            if (!arrTKKBNo_PhieuNo111.Contains(tbPrint.Rows[i]["TK_CO"].ToString().Trim())
                                && !tbPrint.Rows[i]["TK_CO"].ToString().Contains("009"))
                            {
                                arrTKKBNo_PhieuNo111.Add(tbPrint.Rows[i]["TK_CO"].ToString().Trim());
                            }
                            if (!arrTKKBNo_PhieuCo.Contains(tbPrint.Rows[i]["TK_NO"].ToString().Trim()))
                            {
                                arrTKKBNo_PhieuCo.Add(tbPrint.Rows[i]["TK_NO"].ToString().Trim());
                            }


                        }
                        else if (!tbPrint.Rows[i]["TK_NO"].ToString().Contains("111") ||
                        (tbPrint.Rows[i]["TK_NO"].ToString().Contains("333") && tbPrint.Rows[i]["TK_NO"].ToString().Length >= 4 && tbPrint.Rows[i]["TK_NO"].ToString().Substring(0, 4) != "3332"))
                        {
                            // Reached by every row that fails the first test, by the same
                            // reasoning as in the "008" scan.
                            if (!arrTKKBNo_PhieuNo111.Contains(tbPrint.Rows[i]["TK_CO"].ToString().Trim())
                               && !tbPrint.Rows[i]["TK_CO"].ToString().Contains("009"))
                            {
                                arrTKKBNo_PhieuNo111.Add(tbPrint.Rows[i]["TK_CO"].ToString().Trim());
                            }
                            if (tbPrint.Rows[i]["TK_NO"].ToString().Trim().Length > 0
                               && !arrTKKBNo_PhieuNo.Contains(tbPrint.Rows[i]["TK_NO"].ToString().Trim()))
                            {
                                arrTKKBNo_PhieuNo.Add(tbPrint.Rows[i]["TK_NO"].ToString().Trim());
                            }
                        }
                    }
                }
                // The TK_CO list goes to types "7", "11" and "16". When the "008" list also set
                // row "16", this later write wins.
                if (arrTKKBNo_PhieuNo111.Count > 0)
                {
                    string strTKCo = "";
                    for (int i = 0; i < arrTKKBNo_PhieuNo111.Count; i++)
                    {
                        strTKCo += arrTKKBNo_PhieuNo111[i] + ",";
                    }
                    if (strTKCo.EndsWith(",")) strTKCo = strTKCo.Substring(0, strTKCo.Length - 1);
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "7")
                        {
                            tbLoaiPhieu.Rows[i]["TK_CO"] = strTKCo;
                        }
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "11")
                        {
                            tbLoaiPhieu.Rows[i]["TK_CO"] = strTKCo;
                        }
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "16")
                        {
                            tbLoaiPhieu.Rows[i]["TK_CO"] = strTKCo;
                        }
                    }
                }
                // Types "11" and "16" take TK_NO here.
                if (arrTKKBNo_PhieuNo.Count > 0)
                {
                    string strTKNo = "";
                    for (int i = 0; i < arrTKKBNo_PhieuNo.Count; i++)
                    {
                        if (arrTKKBNo_PhieuNo[i].ToString().Length != 0)
                        {
                            strTKNo += arrTKKBNo_PhieuNo[i] + ",";
                        }
                    }
                    if (strTKNo.EndsWith(",")) strTKNo = strTKNo.Substring(0, strTKNo.Length - 1);
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "11")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKNo;
                        }
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "16")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKNo;
                        }
                    }
                }
                // Last of the four writes to row "16" TK_NO. That row ends with the latest
                // non-empty list in this order: arrTKNHNo_PhieuNo333, arrTKNHNo_PhieuCo,
                // arrTKKBNo_PhieuNo, arrTKKBNo_PhieuCo.
                if (arrTKKBNo_PhieuCo.Count > 0)
                {
                    string strTKCo = "";
                    for (int i = 0; i < arrTKKBNo_PhieuCo.Count; i++)
                    {
                        if (arrTKKBNo_PhieuCo[i].ToString().Length != 0)
                        {
                            strTKCo += arrTKKBNo_PhieuCo[i] + ",";
                        }
                    }
                    if (strTKCo.EndsWith(",")) strTKCo = strTKCo.Substring(0, strTKCo.Length - 1);
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "7")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKCo;
                        }
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "16")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKCo;
                        }
                    }
                }

                //Neu Tien nhập số là tiền Mặt
                DataView vTKTM = tbPrint.Copy().DefaultView;
                // Debit-side gate: the LIKE filter tests TKNB_NO and TK_NO for the "008" prefix,
                // and again only the count is used. The scan below then splits rows on whether
                // TK_CO contains "111".
                vTKTM.RowFilter = "[TKNB_NO] like '008%' or [TK_NO] like '008%'";
                DataTable tbIn_TM = vTKTM.ToTable();
                ArrayList arrTKTM_PhieuNo = new ArrayList();
                ArrayList arrTKTM_PhieuCo = new ArrayList();
                if (tbIn_TM.Rows.Count > 0)
                {
                    for (int i = 0; i < tbPrint.Rows.Count; i++)
                    {
                        // The two branches are exact opposites, so every row lands in one of them.
                        if (tbPrint.Rows[i]["TK_CO"].ToString().Contains("111"))
                        {
                            // This branch has no blank test, and the join for type "9" keeps every
                            // entry, so a blank TK_NO becomes an empty slot such as ",5111".
                            if (!arrTKTM_PhieuCo.Contains(tbPrint.Rows[i]["TK_NO"].ToString().Trim()))
                            {
                                arrTKTM_PhieuCo.Add(tbPrint.Rows[i]["TK_NO"].ToString().Trim());

                            }

                        }
                        else if (!tbPrint.Rows[i]["TK_CO"].ToString().Contains("111"))
                        {

                            // Rows whose TK_CO lacks "111" contribute a non-blank TK_NO to the
                            // type "10" list.
                            if (tbPrint.Rows[i]["TK_NO"].ToString().Trim().Length > 0
                            && !arrTKTM_PhieuNo.Contains(tbPrint.Rows[i]["TK_NO"].ToString().Trim()))
                            {
                                arrTKTM_PhieuNo.Add(tbPrint.Rows[i]["TK_NO"].ToString().Trim());
                            }

                        }
                    }
                }
                // Only voucher type "9" is touched, and only its TK_NO.
                if (arrTKTM_PhieuCo.Count > 0)
                {
                    string strTKCo = "";
                    for (int i = 0; i < arrTKTM_PhieuCo.Count; i++)
                    {
                        strTKCo += arrTKTM_PhieuCo[i] + ",";
                    }
                    if (strTKCo.EndsWith(",")) strTKCo = strTKCo.Substring(0, strTKCo.Length - 1);
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "9")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKCo;
                        }
                    }
                }
                // Only voucher type "10" is touched, and only its TK_NO.
                if (arrTKTM_PhieuNo.Count > 0)
                {
                    string strTKNo = "";
                    for (int i = 0; i < arrTKTM_PhieuNo.Count; i++)
                    {
                        strTKNo += arrTKTM_PhieuNo[i] + ",";
                    }
                    if (strTKNo.EndsWith(",")) strTKNo = strTKNo.Substring(0, strTKNo.Length - 1);
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "10")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKNo;
                        }
                    }
                }

                // Same split as the block above, gated on "009" in TKNB_NO or TK_NO, feeding types
                // "12" and "13".
                DataView vTKKBTM = tbPrint.Copy().DefaultView;
                vTKKBTM.RowFilter = "[TKNB_NO] like '009%' or [TK_NO] like '009%'";
                DataTable tbIn_KBTM = vTKKBTM.ToTable();
                ArrayList arrTKKBTM_PhieuNo = new ArrayList();
                ArrayList arrTKKBTM_PhieuCo = new ArrayList();
                if (tbIn_KBTM.Rows.Count > 0)
                {
                    for (int i = 0; i < tbPrint.Rows.Count; i++)
                    {
                        if (tbPrint.Rows[i]["TK_CO"].ToString().Contains("111"))
                        {
                            if (!arrTKKBTM_PhieuCo.Contains(tbPrint.Rows[i]["TK_NO"].ToString().Trim()))
                            {
                                arrTKKBTM_PhieuCo.Add(tbPrint.Rows[i]["TK_NO"].ToString().Trim());
                            }
                        }
                        else if (!tbPrint.Rows[i]["TK_CO"].ToString().Contains("111"))
                        {
                            if (tbPrint.Rows[i]["TK_NO"].ToString().Trim().Length > 0
                            && !arrTKKBTM_PhieuNo.Contains(tbPrint.Rows[i]["TK_NO"].ToString().Trim()))
                            {
                                arrTKKBTM_PhieuNo.Add(tbPrint.Rows[i]["TK_NO"].ToString().Trim());
                            }
                        }
                    }
                }
                // Only voucher type "12" is touched, and only its TK_NO.
                if (arrTKKBTM_PhieuCo.Count > 0)
                {
                    string strTKCo = "";
                    for (int i = 0; i < arrTKKBTM_PhieuCo.Count; i++)
                    {
                        strTKCo += arrTKKBTM_PhieuCo[i] + ",";
                    }
                    if (strTKCo.EndsWith(",")) strTKCo = strTKCo.Substring(0, strTKCo.Length - 1);
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "12")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKCo;
                        }
                    }
                }
                // Only voucher type "13" is touched, and only its TK_NO.
                if (arrTKKBTM_PhieuNo.Count > 0)
                {
                    string strTKNo = "";
                    for (int i = 0; i < arrTKKBTM_PhieuNo.Count; i++)
                    {
                        strTKNo += arrTKKBTM_PhieuNo[i] + ",";
                    }
                    if (strTKNo.EndsWith(",")) strTKNo = strTKNo.Substring(0, strTKNo.Length - 1);
                    for (int i = 0; i < tbLoaiPhieu.Rows.Count; i++)
                    {
                        if (tbLoaiPhieu.Rows[i]["MA_PHIEU"].ToString() == "13")
                        {
                            tbLoaiPhieu.Rows[i]["TK_NO"] = strTKNo;
                        }
                    }
                }
                // blIsNo is set before the helper is filled. The helper is handed tbLoaiPhieu
                // after all the overrides above, so those overrides are what it receives. Moving
                // this call earlier would pass the rows exactly as they were queried.
                htbPhieu _htbPhieu = new htbPhieu();
               _htbPhieu.blIsNo = true;                   
                Phieu_Util phieu_util = new Phieu_Util();
                _htbPhieu.GetItemForHashTableReprt(phieu_util, tbLoaiPhieu);
                frmPhieuNN frmIn = new frmPhieuNN();
                frmIn.hstChucDanh = _hstChucDanh;
                frmIn.m_htbPHIEULAYTHEO_N_C = new Hashtable();
                // With no row selected in the left grid, m_PR_KEY is left unset.
                if (dgrLeft.CurrentRow != null)
                {
                    frmIn.m_PR_KEY = dgrLeft.CurrentRow.Cells["PR_KEY"].Value.ToString();
                }
                // Maps MA_PHIEU codes onto the print form's keys with its MUC text. Rows whose
                // MA_PHIEU is DBNull are skipped.
                foreach (DataRow r in tbLoaiPhieu.Rows)
                {
                    if (r["MA_PHIEU"] != null && r["MA_PHIEU"] != DBNull.Value)
                    {
                        // Convert.ToInt16 throws on non-numeric text or on a value outside the
                        // Int16 range, and that ends in the catch dialog.
                        int i = Convert.ToInt16(r["MA_PHIEU"]);

                        // The mapping is not in order: 1→0, 2→1, 3→2, 4→3, 5→7, 6→8, 7→6, 8→9,
                        // 9→12, 10→13, 11→5, 12→15, 13→14, 14→16, 15→10, 16→17. Keys 4 and 11 are
                        // never produced. Codes outside 1 to 16 add nothing.
                        switch (i)
                        {
                            case 1:
                                // The Contains test keeps the first MUC when two rows share a
                                // code. Hashtable.Add would throw on a repeated key.
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(0))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(0, r["MUC"].ToString());
                                break;
                            case 2:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(1))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(1, r["MUC"].ToString());
                                break;
                            case 3:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(2))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(2, r["MUC"].ToString());
                                break;
                            case 4:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(3))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(3, r["MUC"].ToString());
                                break;
                            case 5:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(7))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(7, r["MUC"].ToString());
                                break;
                            case 6:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(8))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(8, r["MUC"].ToString());
                                break;
                            case 7:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(6))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(6, r["MUC"].ToString());
                                break;
                            case 8:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(9))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(9, r["MUC"].ToString());
                                break;
                            case 15:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(10))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(10, r["MUC"].ToString());
                                break;
                            case 9:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(12))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(12, r["MUC"].ToString());
                                break;
                            case 10:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(13))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(13, r["MUC"].ToString());
                                break;
                            case 11:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(5))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(5, r["MUC"].ToString());
                                break;
                            case 12:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(15))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(15, r["MUC"].ToString());
                                break;
                            case 13:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(14))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(14, r["MUC"].ToString());
                                break;
                            case 14:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(16))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(16, r["MUC"].ToString());
                                break;
                            case 16:
                                if (!frmIn.m_htbPHIEULAYTHEO_N_C.Contains(17))
                                    frmIn.m_htbPHIEULAYTHEO_N_C.Add(17, r["MUC"].ToString());
                                break;
                        }
                    }
                }
                // Called only after the key map above is complete.
                _htbPhieu.SetSortted(frmIn);
                bool blCon = false;

                // Both settings are placed on phieu_util before any of the checks that use it.
                phieu_util._isCheckMA_CTU = false;
                phieu_util._strMA_CTU = this.cbbLoaiCTU.Text.Trim();
                // Each check is independent. Every match enables its own radio button and sets
                // blCon, so several voucher types can be offered at once.
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbPhieuketoan, _htbPhieu.htbPhieuketoan_DU, tbPrint, frmPhieuNN.typePhieu.PhieuKeToan))
                {
                    frmIn.rdoPhieuKeToan.Enabled = true;
                    blCon = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbPhieuThu, _htbPhieu.htbPhieuThu_DU, tbPrint, frmPhieuNN.typePhieu.PhieuThu))
                {
                    frmIn.rdoPhieuthu.Enabled = true;
                    blCon = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbPhieuChi, _htbPhieu.htbPhieuChi_DU, tbPrint, frmPhieuNN.typePhieu.PhieuChi))
                {
                    frmIn.rdoPhieuChi.Enabled = true;
                    blCon = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayRutDuToanKLTM, _htbPhieu.htbGiayRutDuToanKLTM_DU, tbPrint, frmPhieuNN.typePhieu.DutoanNganSachKiemLinhTienMat))
                {
                    frmIn.rdoDutoanNganSachKiemLinhTienMat.Enabled = true;
                    blCon = true;
                    // Marks the cash variant of the budget withdrawal for the print form.
                    frmIn.htbTIENMATCHUYENKHOAN["TIENMAT_RUTNGANSACH"] = true;
                    // blbieucothueNS is reached through the class name, so it is shared by every
                    // print form. When the check at 596 also matches, the "3" result assigned
                    // there replaces this one. When neither matches, the flag keeps the value from
                    // the previous print.
                    frmPhieuNN.blbieucothueNS = isbieucothue("4", tbPrint,tbLoaiPhieu);
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayRutDuToanKCK, _htbPhieu.htbGiayRutDuToanKCK_DU, tbPrint, frmPhieuNN.typePhieu.DutoanngansachKiemChuyenkhoan))
                {
                    frmIn.rdoDutoanNganSachKiemChuyenkhoan.Enabled = true;
                    blCon = true;
                    frmIn.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTNGANSACH"] = true;
                    // Marks the transfer variant and sets the same shared flag. Its "3" result is
                    // final whenever both budget checks match.
                    frmPhieuNN.blbieucothueNS = isbieucothue("3", tbPrint, tbLoaiPhieu);
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbCamketchiNSNN, _htbPhieu.htbCamketchiNSNN_DU, tbPrint, frmPhieuNN.typePhieu.CamketchiNSNN))
                {
                    frmIn.rdoDenghicamketchiNSNN.Enabled = true;
                    blCon = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayRutTM, _htbPhieu.htbGiayRutTM_DU, tbPrint, frmPhieuNN.typePhieu.RutTienMat))
                {
                    frmIn.rdoRutTienMat.Enabled = true;
                    blCon = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayNopTMVaoTK, _htbPhieu.htbGiayNopTMVaoTK_DU, tbPrint, frmPhieuNN.typePhieu.NopTienMatVaoTK))
                {
                    frmIn.rdoNopTienMatVaoTK.Enabled = true;
                    blCon = true;   
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbUyNC, _htbPhieu.htbUyNC_DU, tbPrint, frmPhieuNN.typePhieu.UyNhiemChi))
                {
                    frmIn.rdoUynhiemChi.Enabled = true;
                    blCon = true;
                    // Shared flag as well, set from type "6". It is left unchanged when this check
                    // fails.
                    frmPhieuNN.blbieucothueUNC = isbieucothue("6", tbPrint, tbLoaiPhieu);
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayNopTraKinhPhiBangTM, _htbPhieu.htbGiayNopTraKinhPhiBangTM_DU, tbPrint, frmPhieuNN.typePhieu.GiayNopTraKinhPhiBangTienMat))
                {
                    frmIn.rdoNopTraKinhPhiBangTienMat.Enabled = true;
                    blCon = true;
                    // Each repayment and investment-capital variant sets its own key in
                    // htbTIENMATCHUYENKHOAN, so the cash and transfer forms stay apart.
                    frmIn.htbTIENMATCHUYENKHOAN["TIENMAT_NOPTRAKINHPHI"] = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayNopTraKinhPhiBangCK, _htbPhieu.htbGiayNopTraKinhPhiBangCK_DU, tbPrint, frmPhieuNN.typePhieu.GiayNopTraKinhPhiBangChuyenKhoan))
                {
                    frmIn.rdoNopTraKinhPhiBangChuyenKhoan.Enabled = true;
                    blCon = true;
                    frmIn.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_NOPTRAKINHPHI"] = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayRutVDT, _htbPhieu.htbGiayRutVDT_DU, tbPrint, frmPhieuNN.typePhieu.RutvondautuTM))
                {
                    frmIn.rdoVondautuTM.Enabled = true;
                    blCon = true;
                    frmIn.htbTIENMATCHUYENKHOAN["TIENMAT_RUTVONDAUTU"] = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayRutVDT_CK, _htbPhieu.htbGiayRutVDT_CK_DU, tbPrint, frmPhieuNN.typePhieu.RutvondautuCK))
                {
                    frmIn.rdoVondautuCK.Enabled = true;
                    blCon = true;
                    frmIn.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTVONDAUTU"] = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayNopTraVDTBangCK, _htbPhieu.htbGiayNopTraVDTBangCK_DU, tbPrint, frmPhieuNN.typePhieu.GiayNopTraVDTBangChuyenKhoan))
                {
                    frmIn.rdoNopTraVDTBangChuyenKhoan.Enabled = true;
                    blCon = true;
                    frmIn.htbTIENMATCHUYENKHOAN["CHUYENKHOAN_NOPTRAVONDAUTU"] = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbGiayNopTraVDTBangTM, _htbPhieu.htbGiayNopTraVDTBangTM_DU, tbPrint, frmPhieuNN.typePhieu.GiayNopTraVDTBangTienMat))
                {
                    frmIn.rdoNopTraVDTBangTienMat.Enabled = true;
                    blCon = true;
                    frmIn.htbTIENMATCHUYENKHOAN["TIENMAT_NOPTRAVONDAUTU"] = true;
                }
                if (phieu_util.checkContainLoaiTK(_htbPhieu.htbBangke, _htbPhieu.htbBangke_DU, tbPrint, frmPhieuNN.typePhieu.BangkeChungTu))
                {
                    frmIn.rdoBangke.Enabled = true;
                    blCon = true;
                }

                // Both lists hold one entry, BANGKECHUNGTU, taken from the helper's Bangke tables.
                // They replace whatever the form held before.
                frmIn.m_htbPhieu = new SortedList { { "BANGKECHUNGTU", _htbPhieu.htbBangke } };
                frmIn.m_htbPhieuDU = new SortedList { { "BANGKECHUNGTU", _htbPhieu.htbBangke_DU } };
                frmIn.htbParam = new Hashtable();
                // Counterparty code, name and address are copied as the text currently shown in
                // this form's controls.
                frmIn._htbThongTinDTPNChungBen_CTKTNN.Add("MA_DTPN", cbbDTPN.Text);
                frmIn._htbThongTinDTPNChungBen_CTKTNN.Add("TEN_DTPN", txtTenDTPN.Text);
                frmIn._htbThongTinDTPNChungBen_CTKTNN.Add("DIACHI_DTPN", txtDiaChiDTPN.Text);
                frmIn.htbParam.Add("NgayCT", this.txtNgayCTU.Date_DatabaseType);
                frmIn.htbParam.Add("SoCTU", this.txtSoCTU.Text);
                // The (object) cast gives both arms of the conditional a common type. Without
                // foreign currency, a boxed int 0 is stored.
                frmIn.htbParam.Add("TyGiaThucTe", this.chkNgoaiTe.Checked ? (object)txtTyGiaTT.TextBoxNumber.Value : 0);
                frmIn.htbParam.Add("IsLaNgoaiTe", this.chkNgoaiTe.Checked);
                frmIn.htbParam.Add("TONGTIEN", this.txtTongVND.TextBoxNumber.Value);
                frmIn.htbParam.Add("DM_CTUKT__MA_CTU_Text", this.cbbLoaiCTU.Text);
                frmIn.htbParam.Add("DM_CTUKT__MA_CTU_DienGiai", cbbLoaiCTU.col2ListviewValue);
                frmIn.htbParam.Add("NoiDung", this.txtNoiDung.Text);
                frmIn.htbParam.Add("TKCO", "");
                // Thousands separators are removed from the total's text before CHUYENSO is given
                // it.
                frmIn.htbParam.Add("TongTien_Chu", (new CUtil()).CHUYENSO(CSupportMethod.removeSepaNumber(txtTongVND.TextBoxNumber.Text)));
                frmIn.htbParam.Add("SOHOPDGIAY", "");
                frmIn.htbParam.Add("SOHOPDCKC", "");
                frmIn.htbParam.Add("MA_CHUONG", this.cbbCHUONG.Text);
                frmIn.htbParam.Add("MA_PBAN", this.cbbPhongBan.Text);
                frmIn.htbParam.Add("CTGS",this.txtSoCTGS.Text.Trim());
                frmIn.htbParam.Add("MA_LOAIKHOAN", this.cbbLOAIKHOAN.Text);
                frmIn.htbParam.Add("LOAITK", "N");
                frmIn.htbParam.Add("DONVITIENTE", Dichso.GetTENNGOAITEN(this.cbbMaNTE.Text.Trim().ToUpper()));
                frmIn.frmParentDM = this.ParentForm;
                // When no check matched, a message is shown and the method returns. The print
                // form, though already filled, is never shown and never receives tbPrint.
                if (blCon == false)
                {
                    alert.showDialog("Không có phiếu nào được in", alertStyle.OkOnly);
                    _blAcceptChanges = false;
                    return;
                }
                // Hands over the copy with the added name columns and borrowed codes, not the
                // grid's table.
                frmIn.m_tbPrint = tbPrint;
                frmIn.MdiParent = this.ParentForm;
                frmIn.DINGDANG_NTE = txtTienNTE.DecimalDigits;
                frmIn.DINGDANG_VND = txtTienVND.DecimalDigits;
                // Show is modeless: the handler returns at once, so the flag below is lowered
                // while the print form is still open.
                frmIn.Show();

               



            }
            catch (Exception ex)
            {
                // Only the exception message is shown. Any work after the failing step is skipped,
                // including opening the print form.
                alert.showDialog("Có lỗi xẩy ra:" + Environment.NewLine + ex.Message, alertStyle.Error);
            }
            // This also runs after the catch shows an error. The early returns lower the flag
            // themselves before leaving the method.
            _blAcceptChanges = false;
        }
    }
}
