/*
 * Builds the data tables for dynamic accounting reports. Each output column's condition rows
 * become SQL aggregates (getStrSelectDieukien), run against the database or an in-memory dataset.
 * The per-column results are joined by grouping key (joinDataTables) and then reshaped by report
 * type: grouping codes cut into columns, per-code split columns, formulas, comparison filters,
 * running balances and formatting. Balance and cumulative figures come from synthetic condition
 * rows (createDtDK_by_arrNGUONSL_ID) evaluated by createTableSource_SoduLK. The constructor must
 * run first, because it resets static tables that getDataTableSource fills and that static lookups
 * such as getSummaryNhom and getSodu_LuyKe read, so a new instance overwrites the previous run's
 * results.
 */
using IFS2008_Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using IFS2008_DataAccess;
using Npgsql;

namespace DynamicReport
{
#region CDataSourceForDynamicReport THQT
    /// <summary>
    /// Holds one report run's settings in instance fields, but keeps most intermediate results in
    /// static fields. Creating a new instance therefore resets state that static helpers and any
    /// earlier instance still read, so one report's static results should be consumed before the
    /// next instance is constructed.
    /// </summary>
    public class CDataSourceForDR_THQT
    {
        #region variable
        /// <summary>
        /// Grouping definition shared by every instance. Each top-level node is one grouping
        /// column: its Name is the output column id (for example "C05"), child 0 holds the source
        /// code column such as "MA_TK", child 1 the 1-based start position and child 2 the length
        /// used to cut that code. Empty or "0" in children 1 and 2 means no cutting. The
        /// constructor replaces it.
        /// </summary>
        private static TreeView tvGroup = new TreeView();
        /// <summary>
        /// Lookup from "&lt;code column&gt;__&lt;code value&gt;" to the display name read from that
        /// code's catalogue table. getHtMaTenDanhmuc fills it during construction for report types
        /// 2 and 3, and getStrTenDanhmuc reads it, returning an empty string for any key not
        /// present.
        /// </summary>
        public static Hashtable htMaTenDM = new Hashtable();
        public static Hashtable HtDateFilterString = new Hashtable();
        /// <summary>
        /// Values per code and column read by getValueSummaryTable_byCONGTHUC under the key
        /// "&lt;code&gt;_&lt;column&gt;", or "&lt;code&gt;_&lt;column&gt;__&lt;khoan&gt;" when
        /// frmRpViewer_THQT.nhomChaLoaikhoan is set; a missing key counts as 0 there.
        /// </summary>
        public static Hashtable HtMaso_ValueSumTable = new Hashtable();
        /// <summary>
        /// Maps a code to the formula text that defines it; getValueSummaryTable_byCONGTHUC pastes
        /// that text in place of the code, flipping signs when the code follows a minus.
        /// </summary>
        public static Hashtable HtMaso_Congthuc = new Hashtable();
        /// <summary>
        /// Set to the number of grouping nodes each time an instance is constructed.
        /// </summary>
        private static int tongsonhom = 1;
        /// <summary>
        /// Summary settings, one row per output column identified by FIELD_ID: CONGTRUCOT holds a
        /// horizontal formula, SO_SANH a comparison filter, and a column named after each grouping
        /// column holds that level's summary rule. getDataTableSource adds rows for generated split
        /// columns; this class adds rows to it but does not clear it.
        /// </summary>
        public static DataTable dtDKsummary = new DataTable();
        /// <summary>
        /// Copy of the final data table for report types 2 and 3, taken after currency and unit
        /// scaling but before number formatting, so getSummaryNhom adds plain numbers rather than
        /// display text. The constructor clears its rows.
        /// </summary>
        public static DataTable dtBangsolieu = new DataTable();
        /// <summary>
        /// Per-key data tables read by the six-argument getSummaryNhom when a prkey is passed,
        /// chosen by prkey or, with nhomChaLoaikhoan, by the part of the table name after its first
        /// underscore.
        /// </summary>
        public static DataSet dsBangsolieu = new DataSet();
        /// <summary>
        /// Balance results for detail ledgers: tables named SDDK, SDCK, LK_Tudaunam and
        /// LK_Tukhoidau (only the first three for the NKSC form), each carrying its values in row
        /// 0. getSodu_LuyKe reads them by table and column name.
        /// </summary>
        public static DataSet dsSodu_LuyKe = new DataSet();
        /// <summary>
        /// Distinct codes the grouping column is split by; each code's position sets its generated
        /// column number from C31 upward. It is cleared before each split, extended with arrMa_Sodu
        /// and sorted, and entries for empty codes are rewritten to "[empty]" while the split
        /// tables are built.
        /// </summary>
        public static ArrayList arrMa = new ArrayList();
        /// <summary>
        /// Codes found while evaluating balance conditions in createTableSource_SoduLK; merged into
        /// arrMa so a code that has an opening balance but no movement in the period still gets its
        /// own column.
        /// </summary>
        public static ArrayList arrMa_Sodu = new ArrayList();
        /// <summary>
        /// Maps each split code (the per-code table name, "[empty]" for blank) to the column it was
        /// written into; for example the second code of a debit/credit split maps to "C34".
        /// createDtDK_by_arrNGUONSL_ID reads it to set COLUMNS_ID for "child" rows by dropping the
        /// leading "C".
        /// </summary>
        public static Hashtable htTableName_ColName = new Hashtable();
        /// <summary>
        /// Subtotal tables built by getDsSumGroup: one per grouping level named "&lt;grouping node
        /// name&gt;_&lt;source table name&gt;", plus one "Total_&lt;source table name&gt;". The
        /// five-argument getSummaryNhom reads them, and the constructor removes all of them.
        /// </summary>
        public static DataSet dsSumGroup = new DataSet();

        /// <summary>
        /// Form code compared with literals such as "IN_NKSC", "SO_NKCH", "SDK_CTGS" and
        /// "1439250550" to switch on special handling, and used as MA_BIEU when reading FD_FLD.
        /// </summary>
        private String Mabieu = "";
        /// <summary>
        /// Template code checked together with Mabieu in most branches, so either of them naming a
        /// special form enables its handling; it is also passed to the database function used when
        /// grouping by quarter or month.
        /// </summary>
        private String Ma_MauBC = "";
        /// <summary>
        /// Selects condition rows: empty means every row of m_dtDieukien applies, otherwise only
        /// rows whose PR_KEY equals this value or is null.
        /// </summary>
        private String prkey = "";
        /// <summary>
        /// Report type; the values 2, 3, 4 and 5 choose different paths in getDataTableSource and
        /// getDsSumGroup, with 3 as the default.
        /// </summary>
        private int Loaibieu = 3;//bao cao thong ke quyet toan cong trinh//
        /// <summary>
        /// Condition table supplied by the caller, one row per data source of an output column
        /// (COLUMNS_ID, NGUON_SL, NO_CO, CONG_TRU, THOI_GIAN, account and code filters). When prkey
        /// is empty getDataTableSource removes rows from this same table instance, so the caller
        /// sees that change.
        /// </summary>
        private DataTable m_dtDieukien = new DataTable();
        /// <summary>
        /// Distinct source code columns of all grouping nodes in node order; drives the code
        /// columns selected and grouped in every generated query and the columns removed after
        /// cutting.
        /// </summary>
        public ArrayList arrMaNhom = new ArrayList();
        /// <summary>
        /// Columns the report layout expects; any non-numeric, non-NHOM name missing from the
        /// result is added at the end, filled with a single space.
        /// </summary>
        public ArrayList arrAllCols = new ArrayList();
        /// <summary>
        /// Columns chosen by the user; decides which voucher-level columns (TK_NO/TK_CO, MA_TKDU,
        /// SO_CTGS/NGAY_CTGS, split voucher numbers, currency fields) the detail queries return.
        /// </summary>
        public ArrayList arrSelectedCols = new ArrayList();
        /// <summary>
        /// Column ids whose condition rows are dropped before querying when prkey is empty.
        /// </summary>
        public ArrayList arrCotDuocCongTru = new ArrayList();
        public string ngaydau = "";
        public string ngaycuoi = "";
        /// <summary>
        /// Lookup from a data source id (without its sign) to its debit/credit side.
        /// createDtDK_by_arrNGUONSL_ID reads it, and it is passed to
        /// CSupportForDR_THQT.getHtNGUONSL_ID__THOI_GIAN to obtain the matching date filter keys.
        /// </summary>
        private Hashtable htNSLID_NoCo = new Hashtable();//nguon so lieu va no co//
        /// <summary>
        /// Name of the extra credit-side column added for the NKSC form, e.g. "C07"; reset to empty
        /// at the start of each getDataTableSource run.
        /// </summary>
        string tencotPSCo_NKSC = "";
        /// <summary>
        /// Name of the extra year-to-date column added when is_bieu2_chiacot_cotLKDN is set; reset
        /// to empty at the start of each run.
        /// </summary>
        string tencotLKDN_b2 = "";
        /// <summary>
        /// "true"/"false" flags and balance column ids describing which balance and cumulative
        /// figures the report shows; each balance method clears and rebuilds it.
        /// </summary>
        public Hashtable htCotSodu_LuyKe = new Hashtable();
        /// <summary>
        /// Columns for which getSodu_LuyKe shows "0" instead of blank in the SDCK table.
        /// </summary>
        private static ArrayList m_arrCotSodu = new ArrayList();
        /// <summary>
        /// Columns for which getSodu_LuyKe shows "0" instead of blank in the LK_Tudaunam table.
        /// </summary>
        private static ArrayList m_arrCotLKDN = new ArrayList();
        /// <summary>
        /// Columns for which getSodu_LuyKe shows "0" instead of blank in the LK_Tukhoidau table.
        /// </summary>
        private static ArrayList m_arrCotLKKD = new ArrayList();
        /// <summary>
        /// Signed data source ids that make up a balance: the sign becomes CONG_TRU ("+" adds, "-"
        /// subtracts) and the rest keys htNSLID_THOIGIAN and htNSLID_NoCo. This list yields three
        /// condition rows that add sources 2 and 10 and subtract source 11.
        /// </summary>
        private string[] arrSDDK_No = { "+2", "+10", "-11" };
        /// <summary>
        /// Credit-side counterpart of the opening list: adds sources 3 and 11 and subtracts 10.
        /// </summary>
        private string[] arrSDDK_Co = { "+3", "+11", "-10" };
        /// <summary>
        /// Closing balance on the debit side, built from four rows: +2, -3, +12, -13.
        /// </summary>
        private string[] arrSDCK_No = { "+2", "-3", "+12", "-13" };
        /// <summary>
        /// Credit-side mirror of the closing list: +3, -2, +13, -12.
        /// </summary>
        private string[] arrSDCK_Co = { "+3", "-2", "+13", "-12" };
        /// <summary>
        /// Single-row lists used for the LK_Tudaunam table, debit side here and credit side next.
        /// </summary>
        private string[] arrLK_tudaunam_No = { "+12" };
        private string[] arrLK_tudaunam_Co = { "+13" };
        /// <summary>
        /// Single-row lists used for the LK_Tukhoidau table, debit side here and credit side next.
        /// </summary>
        private string[] arrLK_tukhoidau_No = { "+18" };
        private string[] arrLK_tukhoidau_Co = { "+19" };
        /// <summary>
        /// Every direct SQL call goes through this reader bound to the parent form's connection
        /// string; the in-memory path uses QueryADataSet instead.
        /// </summary>
        CGetData m_getData = new CGetData(frmParent.m_strCon);
        CUpdateData m_updateData = new CUpdateData(frmParent.m_strCon);
        #endregion

        #region constructor
        /// <summary>
        /// Stores the report settings, then rebuilds shared state: points the static tvGroup at the
        /// given tree, clears the previous run's data rows, subtotal tables and name lookup, and
        /// builds arrMaNhom from the grouping trees (detail grouping first for type 2). Types 2 and
        /// 3 also load code names for the normalized code list. Because the cleared fields are
        /// static, constructing any instance resets results another instance may still be reading.
        /// </summary>
        public CDataSourceForDR_THQT(string Mabieu, string Ma_MauBC, int Loaibieu, TreeView paramtvGroup, ArrayList arrAllCols, ArrayList arrSelectedCols, ArrayList arrCotDuocCongTru,
                                    string prkey, DataTable m_dtDieukien)
        {
            this.Mabieu = Mabieu;//dùng để tìm tiêu thức, điều kiện mặc định trong mgt_dic_FD_FLD//
            this.Ma_MauBC = Ma_MauBC;
            this.prkey = prkey;
            this.arrAllCols = arrAllCols;
            this.arrSelectedCols = arrSelectedCols;
            this.arrCotDuocCongTru = arrCotDuocCongTru;
            // Static assignment: every instance and static helper now sees this grouping tree, and
            // tongsonhom and arrMaNhom are derived from it just below.
            tvGroup = paramtvGroup;
            this.Loaibieu = Loaibieu;
            this.m_dtDieukien = m_dtDieukien;
            tongsonhom = tvGroup.Nodes.Count;
            // Clear keeps the columns of dtBangsolieu but drops its rows; dsSumGroup loses all its
            // tables so getDsSumGroup starts from nothing.
            dtBangsolieu.Clear();
            dsSumGroup.Tables.Clear();
            arrMaNhom.Clear();//getdata cua mot bao cao chi tiet co cac nhom giong het nhau ma chi khac nhau ve phan dieu kien//
            // Detail ledgers take the detail-grouping codes first, so they precede the main
            // grouping codes in arrMaNhom; codes already present are not added again.
            if (Loaibieu == 2)
            {
                for (int k = 0; k < frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count; k++)
                {
                    // Child 0 must exist on every node or this throws; two nodes cutting the same
                    // code column contribute a single entry.
                    if (!arrMaNhom.Contains(frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[k].Nodes[0].Text))
                        arrMaNhom.Add(frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[k].Nodes[0].Text);
                }
            }
            for (int k0 = 0; k0 < tvGroup.Nodes.Count; k0++)
            {
                if (!arrMaNhom.Contains(tvGroup.Nodes[k0].Nodes[0].Text))
                    arrMaNhom.Add(tvGroup.Nodes[k0].Nodes[0].Text);
            }
            htMaTenDM.Clear();
            if (Loaibieu == 2 || Loaibieu == 3)//sotaikhoan chi tiet//
            {
                // Name lookups use the normalized list, so a secondary code such as MA_TKDU loads
                // its names through the main code MA_TK.
                ArrayList arr = getArrMaNhomTemp(arrMaNhom);
                for (int i = 0; i < arr.Count; i++)
                {
                    // Each call queries one catalogue table; keys already present are skipped, and
                    // a failing query only shows an alert.
                    getHtMaTenDanhmuc(ref htMaTenDM, arr[i].ToString());
                }
            }
        }
        #endregion

        #region Get bang du lieu
        /// <summary>
        /// Returns a copy of the code list in which each secondary code is replaced by its main
        /// code: MA_TKDU by MA_TK, MA_LOAI by MA_LOAIKHOAN, MA_MUC by MA_KMCP, MA_NNVON by MA_NVON
        /// and MA_NCPHI by MA_CPXD. If both are present the secondary one is dropped; if only the
        /// secondary is present it is removed and the main one appended at the end. Example:
        /// [MA_TKDU, MA_LOAI] becomes [MA_LOAI, MA_TK] and then [MA_TK, MA_LOAIKHOAN].
        /// </summary>
        public ArrayList getArrMaNhomTemp(ArrayList arrMaNhom)
        {
            // Cloned so the caller's arrMaNhom keeps its original codes and order.
            ArrayList arr = (ArrayList)arrMaNhom.Clone();
            //them cac ma danh muc chuan vao de nhom them thong tin//
            if (arr.Contains("MA_TK") && arr.Contains("MA_TKDU"))
            {
                arr.Remove("MA_TKDU");
            }
            if (arr.Contains("MA_TK") == false && arr.Contains("MA_TKDU"))
            {
                arr.Remove("MA_TKDU");
                arr.Add("MA_TK");
            }

            if (arr.Contains("MA_LOAI") && arr.Contains("MA_LOAIKHOAN"))
            {
                arr.Remove("MA_LOAI");
            }
            if (arr.Contains("MA_LOAIKHOAN") == false && arr.Contains("MA_LOAI"))
            {
                arr.Remove("MA_LOAI");
                arr.Add("MA_LOAIKHOAN");
            }

            if (arr.Contains("MA_MUC") && arr.Contains("MA_KMCP"))
            {
                arr.Remove("MA_MUC");
            }
            if (arr.Contains("MA_KMCP") == false && arr.Contains("MA_MUC"))
            {
                arr.Remove("MA_MUC");
                arr.Add("MA_KMCP");
            }

            if (arr.Contains("MA_NNVON") && arr.Contains("MA_NVON"))
            {
                arr.Remove("MA_NNVON");
            }
            if (arr.Contains("MA_NVON") == false && arr.Contains("MA_NNVON"))
            {
                arr.Remove("MA_NNVON");
                arr.Add("MA_NVON");
            }

            if (arr.Contains("MA_NNVON2") && arr.Contains("MA_NVON"))
            {
                arr.Remove("MA_NNVON2");
            }
            if (arr.Contains("MA_NVON") == false && arr.Contains("MA_NNVON2"))
            {
                arr.Remove("MA_NNVON");
                arr.Add("MA_NVON");
            }

            if (arr.Contains("MA_NCPHI") && arr.Contains("MA_CPXD"))
            {
                arr.Remove("MA_NCPHI");
            }
            if (arr.Contains("MA_CPXD") == false && arr.Contains("MA_NCPHI"))
            {
                arr.Remove("MA_NCPHI");
                arr.Add("MA_CPXD");
            }
            return arr;
        }
        /// <summary>
        /// Main entry: builds the report table for this instance's conditions. Conditions are
        /// chosen by prkey and optionally overridden by automatic accounts; each column is queried
        /// and the per-column tables joined. The grouping code is then cut into grouping columns,
        /// split per code for single-group detail ledgers, summary columns added, comparisons and
        /// formulas applied, rows sorted, scaled, running balances filled and numbers formatted.
        /// strSortCol is a DataView sort expression, arrOrderCol lists numeric columns to sort as
        /// numbers, strAndWhere is appended to every WHERE clause, and dtBaocao row 0 must supply
        /// NGAY_DAU for type 2.
        /// </summary>
        public DataTable getDataTableSource(string strSortCol, ArrayList arrOrderCol, string strAndWhere, bool sudungTKTudong, DataTable dtTKTudong,
                                            DataTable dtBaocao)
        {
            DataTable dtable = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                DataTable dtDieukien = new DataTable();
                #region Xac dinh dtDieukien va dtParent
                if (prkey == "")//neu la sổ nhat ky chung thi không can phan bien PR_KEY, tat ca dieu kien do deu lay//
                {
                    dtDieukien = m_dtDieukien;
                    // Walks backwards so RemoveAt does not shift rows not yet checked. Because
                    // dtDieukien is the same object as m_dtDieukien here, the removed rows are
                    // gone for later calls as well.
                    for (int i = dtDieukien.Rows.Count - 1; i >= 0; i--)
                    {
                        if (arrCotDuocCongTru.Contains(dtDieukien.Rows[i]["COLUMNS_ID"].ToString()))
                        {
                            dtDieukien.Rows.RemoveAt(i);//Xoa dieu kien cua column ma minh ko chon//
                        }
                    }
                }
                else
                {
                    // Keeps the rows for this key plus rows with no key at all, which act as the
                    // shared row.
                    dtDieukien = CSupportForDR_THQT.SelectDataTable(m_dtDieukien, "PR_KEY = " + prkey + " or PR_KEY is null", "");
                    if (dtDieukien.Rows.Count > 0)
                    {
                        // The shared row is expected last because the per-column loops below stop
                        // before the last row. When the first row carries no MA_BIEU its values
                        // are appended as a new row and the original removed, so it ends up at the
                        // end.
                        if (dtDieukien.Rows[0]["MA_BIEU"] == null || dtDieukien.Rows[0]["MA_BIEU"].ToString() == "")
                        {
                            //danh sach dieu kien duoc tach ra theo ngay, neu dong dieu kien dau tien cua ds la tùy chon thi day no xuong cuoi ds//
                            object[] objarr = dtDieukien.Rows[0].ItemArray;//luu vao cac object nhu column id, no co, cong tru...
                            dtDieukien.Rows.Add(objarr);
                            dtDieukien.Rows.RemoveAt(0);//xóa dòng insert dau tien di//
                        }
                    }
                }
                #endregion
                if (sudungTKTudong)
                {
                    // Each automatic account row overwrites MA_TK and MA_TKDU of the first
                    // condition row with the same UNIQUEID; rows with no match change nothing.
                    for (int i = dtTKTudong.Rows.Count - 1; i >= 0; i--)
                    {
                        for (int j = 0; j < dtDieukien.Rows.Count; j++)
                        {
                            if (dtTKTudong.Rows[i]["UNIQUEID"].ToString() == dtDieukien.Rows[j]["UNIQUEID"].ToString())
                            {
                                dtDieukien.Rows[j]["MA_TK"] = dtTKTudong.Rows[i]["MA_TK"].ToString();
                                dtDieukien.Rows[j]["MA_TKDU"] = dtTKTudong.Rows[i]["MA_TKDU"].ToString();
                                break;
                            }
                        }
                    }
                }
                tencotLKDN_b2 = "";
                tencotPSCo_NKSC = "";
                //Tạo thêm cột làm việc update//
                if (frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN == true || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    // The extra working column (credit side for the NKSC form, year-to-date for
                    // the split) is only built when there is exactly one grouping node.
                    if (tvGroup.Nodes.Count == 1)
                    {
                        // Node names look like "C05": Substring(1) gives "05", which is parsed to
                        // "5" so it matches COLUMNS_ID; if parsing fails cotID stays "1".
                        string str = tvGroup.Nodes[0].Name;
                        string cotID = "1";
                        try
                        {
                            cotID = Convert.ToInt32(str.Substring(1)).ToString();

                        }
                        catch (Exception ex) { }
                        int index = -1;
                        int tongsodong = -1;
                        // index ends at the last row of the grouping column (the loop does not
                        // break), and tongsodong at the largest numeric COLUMNS_ID; ids that do
                        // not parse are skipped by the empty catch.
                        for (int i = 0; i < dtDieukien.Rows.Count; i++)
                        {
                            if (dtDieukien.Rows[i]["COLUMNS_ID"].ToString() == cotID)
                            {
                                index = i;
                            }
                            try
                            {
                                if (tongsodong < Convert.ToInt32(dtDieukien.Rows[i]["COLUMNS_ID"].ToString()))
                                {
                                    tongsodong = Convert.ToInt32(dtDieukien.Rows[i]["COLUMNS_ID"].ToString());
                                }
                            }
                            catch (Exception ex) { }
                        }
                        #region sua doi cho NKSC
                        if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            if (index != -1 && tongsodong != -1)
                            {
                                // Clones the grouping column's last condition row into a new
                                // column numbered one past the largest id, with data source 0,
                                // credit side and the ngay1..ngay2 date range, so it returns
                                // credit movements under the same filters. It is inserted before
                                // the last row to keep the shared row last. Example: largest id 6
                                // gives COLUMNS_ID 7 and the name "C07".
                                DataRow newrow = dtDieukien.NewRow();
                                newrow.ItemArray = dtDieukien.Rows[index].ItemArray;
                                newrow["COLUMNS_ID"] = tongsodong + 1;
                                newrow["NGUON_SL"] = 0;
                                newrow["TEN_GOI"] = "";
                                newrow["NO_CO"] = "C";
                                newrow["THOI_GIAN"] = "Betw(ngay_ctu,ngay1,ngay2)";
                                dtDieukien.Rows.InsertAt(newrow, dtDieukien.Rows.Count - 1);
                                tencotPSCo_NKSC = "C" + newrow["COLUMNS_ID"].ToString();
                                // Pads one-digit ids to two digits: "C7" becomes "C07", while
                                // "C12" is left as it is.
                                if (tencotPSCo_NKSC.Length == 2)
                                {
                                    tencotPSCo_NKSC = tencotPSCo_NKSC.Insert(1, "0");
                                }
                            }
                        }//het sua doi cho NKSC
                        else if (frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN == true)
                        {
                            if (index != -1 && tongsodong != -1)
                            {
                                // Same cloning for the year-to-date split: the side is kept, and
                                // the date range runs from ngay_dnam to ngay2.
                                DataRow newrow = dtDieukien.NewRow();
                                newrow.ItemArray = dtDieukien.Rows[index].ItemArray;
                                newrow["COLUMNS_ID"] = tongsodong + 1;
                                newrow["NGUON_SL"] = 0;
                                newrow["TEN_GOI"] = "";
                                newrow["THOI_GIAN"] = "Betw(ngay_ctu,ngay_dnam,ngay2)";
                                dtDieukien.Rows.InsertAt(newrow, dtDieukien.Rows.Count - 1);
                                tencotLKDN_b2 = "C" + newrow["COLUMNS_ID"].ToString();
                                if (tencotLKDN_b2.Length == 2)
                                {
                                    tencotLKDN_b2 = tencotLKDN_b2.Insert(1, "0");
                                }
                            }
                        }
                        #endregion
                    }
                }
                #region lay tong hop: tong PS no, tong PS co, tong no, tong co
                // The first condition row whose data source is 98, 99, 103 or 104 is a running
                // balance, whose values are computed row by row further down from the movement
                // columns, so it is not queried. Its column name is kept in cottonghop (COLUMNS_ID
                // 4 gives "C04"), its values in rowPS and its position in indexPS.
                string cottonghop = "";
                DataRow rowPS = dtDieukien.NewRow();
                int indexPS = 0;
                for (int i = 0; i < dtDieukien.Rows.Count; i++)
                {
                    string Nguon_sl = dtDieukien.Rows[i]["NGUON_SL"].ToString();
                    if (Nguon_sl == "98" || Nguon_sl == "99" || Nguon_sl == "103" || Nguon_sl == "104")
                    {
                        cottonghop = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                        if (cottonghop.Length == 2)
                        {
                            cottonghop = cottonghop.Insert(1, "0");
                        }
                        rowPS.ItemArray = dtDieukien.Rows[i].ItemArray;
                        indexPS = i;
                        // Removing inside the loop is harmless here only because the loop breaks
                        // right afterwards.
                        dtDieukien.Rows.RemoveAt(i);
                        break;
                    }
                }
                #endregion
                #region lay trong treenode danh sach column ID - CONG_TRU
                // Groups condition rows by COLUMNS_ID: one parent node per id (Name = id) and one
                // child per row (Name = row index, Text = CONG_TRU + NO_CO such as "0N" or "1C").
                // The last row is skipped as the shared row. Example: rows 0 and 1 for id 3 and
                // row 2 for id 5 give node "3" with children "0" and "1", and node "5" with child
                // "2".
                TreeView tvdieukien = new TreeView();
                for (int i = 0; i < dtDieukien.Rows.Count - 1; i++)
                {
                    DataRow row = dtDieukien.Rows[i];
                    if (row != null)
                    {
                        string str = row["COLUMNS_ID"].ToString();
                        if (str.Trim() != "")
                        {
                            if (!tvdieukien.Nodes.ContainsKey(str)) tvdieukien.Nodes.Add(str, i.ToString());//id column
                            tvdieukien.Nodes[str].Nodes.Add(i.ToString(), row["CONG_TRU"].ToString() + row["NO_CO"].ToString());
                        }
                    }
                }
                #endregion
                string tenCot = "";
                for (int i = 0; i < tvdieukien.Nodes.Count; i++)
                {
                    TreeNode tn = tvdieukien.Nodes[i];
                    DataTable dt = new DataTable();
                    string sql = "";
                    // A column with two or more condition rows runs one SELECT per row joined with
                    // UNION ALL; since subtracted rows already return negative sums, adding the
                    // union's rows per grouping key gives the column's net value.
                    if (tn.Nodes.Count >= 2)
                    {
                        for (int j = 0; j < tn.Nodes.Count; j++)
                        {
                            int index = Convert.ToInt32(tn.Nodes[j].Name);
                            sql += getStrSelectDieukien(dtDieukien, index, strAndWhere, arrMaNhom);
                            sql += " UNION ALL ";
                        }
                        // Drops the trailing separator left by the loop.
                        if (sql.EndsWith(" UNION ALL ")) sql = sql.Substring(0, sql.Length - " UNION ALL ".Length);
                        // sudung_QueryADataset switches every query to the in-memory engine over
                        // frmRpViewer_THQT.dsTotalView; getStrSelectDieukien then emits names
                        // without double quotes.
                        if (frmRpViewer_THQT.sudung_QueryADataset == true)
                        {
                            dt = QueryADataSet.DsCommand.ExecuteToTable(sql, frmRpViewer_THQT.dsTotalView);
                        }
                        else
                        {
                            dt = m_getData.GetDataTableBySql(sql);
                        }
                        if (Loaibieu == 2 || Loaibieu == 3)
                        {
                            if (dt.Columns.Count > 0)
                            {
                                // All columns but the last are grouping keys; the last one is the
                                // value being summed.
                                getDtGroupBy_Sum(dt, dt.Columns.Count - 1);//cộng column cuối cùng
                            }
                        }
                        else if (Loaibieu == 4 || Loaibieu == 5)//Liet ke khoan muc: không group thi dòng tổng lại là dòng tổng cộng
                        {
                            if (dt.Columns.Count > 0)
                            {
                                // With no grouping nodes, a key count of 0 collapses all rows into
                                // one total row.
                                if (tvGroup.Nodes.Count <= 0) getDtGroupBy_Sum(dt, 0);//cộng column từ đầu
                                else getDtGroupBy_Sum(dt, dt.Columns.Count - 1);//cột value cuối cùng
                            }
                        }
                    }
                    else if (tn.Nodes[0].Text.Length >= 2)
                    {
                        // A single row is queried only when its child text has both CONG_TRU and
                        // NO_CO (two or more characters); otherwise dt stays an empty table with
                        // no columns and is skipped below.
                        int index = Convert.ToInt32(tn.Nodes[0].Name);
                        sql = getStrSelectDieukien(dtDieukien, index, strAndWhere, arrMaNhom);
                        if (frmRpViewer_THQT.sudung_QueryADataset == true)
                        {
                            dt = QueryADataSet.DsCommand.ExecuteToTable(sql, frmRpViewer_THQT.dsTotalView);
                        }
                        else
                        {
                            dt = m_getData.GetDataTableBySql(sql);
                        }
                    }
                    // Table names pad the id to two digits: id "3" gives "Table_C03".
                    string strCotId = tn.Name;
                    if (tn.Name.Length == 1)
                    {
                        strCotId = "0" + strCotId;
                    }
                    dt.TableName = "Table_C" + strCotId;
                    // Strips a trailing ".00" from the value column, e.g. "1500.00" becomes
                    // "1500". With no columns c is -1, but then there are no rows either, so the
                    // loop body does not run.
                    int c = dt.Columns.Count - 1;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j][c] != null && dt.Rows[j][c].ToString().EndsWith(".00"))
                        {
                            string str = dt.Rows[j][c].ToString();
                            dt.Rows[j][c] = str.Substring(0, str.Length - ".00".Length);
                        }
                    }
                    // Tables without columns are left out, so the dataset holds only queried
                    // columns, in condition order.
                    if (dt.Columns.Count > 0)//de ds luon dung thu tu dieu kien nhu vay o duoi//
                    {
                        ds.Tables.Add(dt);
                    }
                }
                if (ds.Tables.Count > 0)//join column 2 bang voi nhau//
                {
                    // Types 2 and 3 join by grouping key; the rows of the first column's table
                    // decide which keys appear first.
                    if (Loaibieu == 2 || Loaibieu == 3)
                    {
                        dtable = joinDataTables(ds);
                    }
                    else if (Loaibieu == 4 || Loaibieu == 5)
                    {
                        // Without grouping nodes there is no key to join on, so each table
                        // contributes its first cell to a single row.
                        if (tvGroup.Nodes.Count <= 0) dtable = joinDataTablesNotColMa(ds);//vi ko co ma nen khong the join//
                        else dtable = joinDataTables(ds);
                    }
                }
                // The running balance column was not queried, so it is added empty here for later
                // steps to fill.
                if (cottonghop != "" && !dtable.Columns.Contains(cottonghop)) dtable.Columns.Add(cottonghop);
                #region CHO .RDLC SO CHUNG TU GHI SO//
                // For the "SDK_CTGS" template: keeps only selected columns other than CHI_TIEU and
                // DIEN_GIAI, drops rows without SO_CTGS, sums rows sharing the first two remaining
                // columns, then sets DIEN_GIAI to TEN_CTGS from DM_CTGS for the row with the same
                // SO_CTGS and NGAY_CTGS.
                if (Ma_MauBC == "SDK_CTGS")
                {
                    for (int i = dtable.Columns.Count - 1; i >= 0; i--)
                    {
                        if (arrSelectedCols.Contains(dtable.Columns[i].ColumnName) == false ||
                            dtable.Columns[i].ColumnName == "CHI_TIEU" || dtable.Columns[i].ColumnName == "DIEN_GIAI")
                            dtable.Columns.RemoveAt(i);
                    }
                    dtable = CSupportForDR_THQT.SelectDataTable(dtable, "SO_CTGS is not null and SO_CTGS <> ''", "");
                    getDtGroupBy_Sum(dtable, 2);
                    if (!dtable.Columns.Contains("DIEN_GIAI")) dtable.Columns.Add("DIEN_GIAI");
                    // NGAY_CTGS is converted to DateTime first because the match below casts both
                    // sides to DateTime.
                    if (dtable.Columns.Contains("NGAY_CTGS")) CSupportForDR_THQT.convertColDataType(dtable, "NGAY_CTGS", typeof(DateTime));
                    DataTable dtDMctgs = m_getData.GetDataTableBySql("select * from \"DM_CTGS\"");
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtDMctgs.Rows.Count; j++)
                        {
                            if (dtable.Rows[i]["SO_CTGS"].ToString() == dtDMctgs.Rows[j]["SO_CTGS"].ToString() &&
                                (DateTime)dtable.Rows[i]["NGAY_CTGS"] == (DateTime)dtDMctgs.Rows[j]["NGAY_CTGS"])
                            {
                                dtable.Rows[i]["DIEN_GIAI"] = dtDMctgs.Rows[j]["TEN_CTGS"].ToString();
                                break;
                            }
                        }
                    }
                }
                #endregion
                #region CHO .RDLC NKSC
                // NKSC form: for rows that have both TK_NO and TK_CO, the grouping column and the
                // extra credit column are made equal, copying from the grouping column when it has
                // a value and otherwise from the credit column.
                if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    string cotNhom = tvGroup.Nodes[0].Name;
                    string cotValue = tencotPSCo_NKSC;
                    if (dtable.Columns.Contains("TK_NO") && dtable.Columns.Contains("TK_CO")
                        && dtable.Columns.Contains(cotNhom) && dtable.Columns.Contains(cotValue))
                    {
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            if (dtable.Rows[j]["TK_NO"].ToString().Trim() != "" && dtable.Rows[j]["TK_CO"].ToString().Trim() != "")
                            {
                                if (dtable.Rows[j][cotNhom].ToString().Trim() != "")
                                {
                                    dtable.Rows[j][cotValue] = dtable.Rows[j][cotNhom].ToString().Trim();
                                }
                                else if (dtable.Rows[j][cotValue].ToString().Trim() != "")
                                {
                                    dtable.Rows[j][cotNhom] = dtable.Rows[j][cotValue].ToString().Trim();
                                }
                            }
                        }
                    }
                }
                #endregion
                //Lo chung tu chua ghi so khong tham gia so lieu Biểu 2
                if (Loaibieu == 2)
                {
                    // Rows posted before NGAY_DAU from the first row of dtBaocao are dropped,
                    // while rows with an empty NGAY_HT stay. The column becomes DateTime for the
                    // comparison and string again afterwards, so later string checks still work.
                    if (dtable.Columns.Contains("NGAY_HT"))
                    {
                        DateTime NGAY_DAU = (DateTime)dtBaocao.Rows[0]["NGAY_DAU"];
                        CSupportForDR_THQT.convertColDataType(dtable, "NGAY_HT", typeof(DateTime));
                        for (int i = dtable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dtable.Rows[i]["NGAY_HT"].ToString() != "")
                                if ((DateTime)dtable.Rows[i]["NGAY_HT"] < NGAY_DAU)
                                    dtable.Rows.RemoveAt(i);
                        }
                        CSupportForDR_THQT.convertColDataType(dtable, "NGAY_HT", typeof(string));
                    }
                }
                //xoa dong ma ko dc nhom//
                if (Loaibieu == 3)
                {
                    if (dtable.Rows.Count > 0)
                    {
                        // Type 3 keeps a row only if at least one numeric column (three characters
                        // starting with "C") holds something other than blank or "0"; a row with
                        // C01 blank and C02 "0" is deleted, one with C02 "0.5" is kept.
                        for (int j = dtable.Rows.Count - 1; j >= 0; j--)
                        {
                            bool isDelete = true;
                            for (int c = 0; c < dtable.Columns.Count; c++)
                            {
                                string col = dtable.Columns[c].ColumnName;
                                if (col.StartsWith("C") && col.Length == 3
                                    && dtable.Rows[j][col].ToString().Trim() != "" && dtable.Rows[j][col].ToString().Trim() != "0")
                                {
                                    isDelete = false;
                                    break;
                                }
                            }
                            if (isDelete) dtable.Rows.RemoveAt(j);
                        }
                    }
                }
                //Lo chung tu co ngay thanh toan chuyen khoan quyet toan, nhom theo ngay HT//
                if (Loaibieu == 3 && arrMaNhom.Contains("MA_QUY") && dtable.Columns.Contains("MA_QUY"))
                {
                    // Columns whose condition uses the "Empty(ngay_ctu)" date filter are
                    // collected; a row with no MA_QUY is then put in quarter 1 and every other
                    // numeric column in it is blanked, so that row carries only the values of
                    // those collected columns.
                    ArrayList arr = new ArrayList();
                    for (int k = 0; k < dtDieukien.Rows.Count; k++)
                    {
                        if (dtDieukien.Rows[k]["THOI_GIAN"].ToString().Contains("Empty(ngay_ctu)"))
                        {
                            string colID = "C" + dtDieukien.Rows[k]["COLUMNS_ID"].ToString();
                            if (colID.Length == 2) colID = colID.Insert(1, "0");
                            if (!arr.Contains(colID)) arr.Add(colID);
                        }
                    }
                    for (int j = 0; j < dtable.Rows.Count; j++)
                    {
                        if (dtable.Rows[j]["MA_QUY"].ToString().Trim() == "")
                        {
                            dtable.Rows[j]["MA_QUY"] = 1;
                            for (int c = 0; c < dtable.Columns.Count; c++)
                            {
                                string col = dtable.Columns[c].ColumnName;

                                if (col.Length == 3 && col.StartsWith("C") && !arr.Contains(col))
                                {
                                    dtable.Rows[j][c] = "";
                                }
                            }
                        }
                    }
                }
                #region Chuan hoa column ma_quy, ma_thang...
                // MA_QUY and MA_THANG become integers so sorting is numeric, placing month 10
                // after month 2 instead of before it.
                for (int i = 0; i < dtable.Columns.Count; i++)
                {
                    string colName = dtable.Columns[i].ColumnName;
                    switch (colName)
                    {
                        case "MA_QUY":
                        case "MA_THANG":
                            CSupportForDR_THQT.convertColDataType(dtable, colName, typeof(int));
                            break;
                    }
                }
                #endregion
                // Type 3 sorts ascending by every code column in arrMaNhom order, e.g. "MA_TK asc,
                // MA_KMCP asc".
                if (Loaibieu == 3)
                {
                    if (dtable.Rows.Count > 0)
                    {
                        DataView dv = new DataView(dtable);
                        string strOrderCol = "";
                        for (int i = 0; i < arrMaNhom.Count; i++)
                        {
                            if (i == 0)
                            {
                                strOrderCol = arrMaNhom[i].ToString() + " asc";
                            }
                            else
                            {
                                strOrderCol = strOrderCol + ", " + arrMaNhom[i].ToString() + " asc";
                            }
                        }
                        dv.Sort = strOrderCol;
                        dtable = dv.ToTable().Copy();
                    }
                }
                // Number of grouping columns about to be inserted at the front; afterwards it is
                // also the position where the source code columns begin.
                int socotNhom = tvGroup.Nodes.Count;
                // For every type but 2, each grouping node gets a new column at position j filled
                // with a piece of its source code: start v1 (1-based, 0 meaning the first
                // character) and length v2. Example: code "11121" with v1 1 and v2 3 gives "111".
                // When both are 0, or start plus length exceeds the code length, the whole code is
                // used, so "11" with the same settings stays "11".
                if (Loaibieu != 2)//chỉ dành cho sổ tổng hợp chi tiết//
                {
                    for (int j = 0; j < tvGroup.Nodes.Count; j++)
                    {
                        string colnhom = tvGroup.Nodes[j].Name;//vi tri bat dau tach//
                        dtable.Columns.Add(colnhom);
                        dtable.Columns[colnhom].SetOrdinal(j);
                        //
                        int v1 = 0;
                        int v2 = 0;
                        if (tvGroup.Nodes[j].Nodes[1].Text != "" && tvGroup.Nodes[j].Nodes[1].Text != "0")
                        {
                            v1 = Convert.ToInt32(tvGroup.Nodes[j].Nodes[1].Text);//neu tren ss_Nhom =0 thi hieu la tu vi tri dau tien//
                        }
                        if (tvGroup.Nodes[j].Nodes[2].Text != "" && tvGroup.Nodes[j].Nodes[2].Text != "0")
                        {
                            v2 = Convert.ToInt32(tvGroup.Nodes[j].Nodes[2].Text);
                        }
                        string tennhom = tvGroup.Nodes[j].Nodes[0].Text;
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            int dodaichuoi = 1;//1 la do dai quy nhom//
                            if (v1 != 0)
                            {
                                dodaichuoi = v1;
                            }
                            if ((v1 == 0 && v2 == 0) || (dodaichuoi + v2) > dtable.Rows[i][tennhom].ToString().Length)
                            {
                                dtable.Rows[i][colnhom] = dtable.Rows[i][tennhom].ToString();
                            }
                            else
                            {
                                int batdau = v1;
                                if (batdau > 0)
                                {
                                    batdau = batdau - 1;
                                }
                                dtable.Rows[i][colnhom] = dtable.Rows[i][tennhom].ToString().Substring(batdau, v2);
                            }
                        }
                    }
                    //tach xong tien hanh xoa dong lap//
                    if (dtable.Rows.Count > 0)
                    {
                        // When two adjacent nodes cut the same source code and produce the same
                        // value, the deeper one is blanked so the code is not shown at two levels;
                        // cuts of 3 and 4 characters on "111" both give "111", and the second
                        // becomes empty. Index j is used as the column ordinal, which holds
                        // because the grouping columns occupy positions 0 to n-1.
                        for (int j = tvGroup.Nodes.Count - 1; j >= 0; j--)
                        {
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                if (j > 0 && dtable.Rows[i][j].ToString() == dtable.Rows[i][j - 1].ToString()
                                    && tvGroup.Nodes[j].Nodes[0].Text == tvGroup.Nodes[j - 1].Nodes[0].Text)
                                {
                                    dtable.Rows[i][j] = "";
                                }
                            }
                        }
                    }
                    //xoa tat ca column nhom nhom ban dau di de join voi tu cac bang nho hon//
                    for (int j = arrMaNhom.Count - 1; j >= 0; j--)
                    {
                        // Removes the source code columns, which are taken to sit right after the
                        // grouping columns in arrMaNhom order; removing from the end keeps the
                        // earlier ordinals valid.
                        dtable.Columns.RemoveAt(socotNhom + j);
                    }
                    // An empty result returns here, before summary columns, formulas, formatting
                    // and padding are applied.
                    if (dtable.Rows.Count == 0) return dtable;
                    // After cutting, different source codes can yield the same grouping values, so
                    // rows are summed using the grouping columns as the key.
                    if (arrMaNhom.Count >= 2) getDtGroupBy_Sum(dtable, socotNhom);//cộng dồn tại vi trí phía sau các cột mã nhóm
                }
                else if (Loaibieu == 2)
                {
                    //Sổ chi tiết
                    if (frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                    {
                        // Detail ledgers apply the same cutting with the detail grouping tree,
                        // then drop the source code columns, keeping the one used by the first
                        // main grouping node.
                        for (int j = 0; j < frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count; j++)
                        {
                            string colnhom = frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Name;//vi tri bat dau tach//
                            dtable.Columns.Add(colnhom);
                            dtable.Columns[colnhom].SetOrdinal(j);
                            //
                            int v1 = 0;
                            int v2 = 0;
                            if (frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[1].Text != "" && frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[1].Text != "0")
                            {
                                v1 = Convert.ToInt32(frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[1].Text);//neu tren ss_Nhom =0 thi hieu la tu vi tri dau tien//
                            }
                            if (frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[2].Text != "" && frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[2].Text != "0")
                            {
                                v2 = Convert.ToInt32(frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[2].Text);
                            }
                            string tennhom = frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[0].Text;
                            //
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                int dodaichuoi = 1;//1 la do dai quy nhom//
                                if (v1 != 0)
                                {
                                    dodaichuoi = v1;
                                }
                                if ((v1 == 0 && v2 == 0) || (dodaichuoi + v2) > dtable.Rows[i][tennhom].ToString().Length)
                                {
                                    dtable.Rows[i][colnhom] = dtable.Rows[i][tennhom].ToString();
                                }
                                else
                                {
                                    int batdau = v1;
                                    if (batdau > 0)
                                    {
                                        batdau = batdau - 1;
                                    }
                                    dtable.Rows[i][colnhom] = dtable.Rows[i][tennhom].ToString().Substring(batdau, v2);
                                }
                            }
                        }
                        //tach xong tien hanh xoa dong lap//
                        if (dtable.Rows.Count > 0)
                        {
                            for (int j = frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count - 1; j >= 0; j--)
                            {
                                for (int i = 0; i < dtable.Rows.Count; i++)
                                {
                                    if (j > 0 && dtable.Rows[i][j].ToString() == dtable.Rows[i][j - 1].ToString()
                                        && frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[0].Text == frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[j - 1].Nodes[0].Text)
                                    {
                                        dtable.Rows[i][j] = "";
                                    }
                                }
                            }
                        }
                        //xoa column TK_DU di vi no da duoc tach thanh 2 column temp-k-dung nua//
                        for (int i = 0; i < frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                        {
                            string colNhom = frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;
                            if (dtable.Columns.Contains(colNhom))
                            {
                                if (tvGroup.Nodes.Count != 0 && tvGroup.Nodes[0].Nodes[0].Text == colNhom) { }
                                else
                                {
                                    // For MA_TKDU the helper column MA_TKDU1 is removed instead,
                                    // when both columns exist.
                                    if (colNhom == "MA_TKDU" && dtable.Columns.Contains("MA_TKDU") && dtable.Columns.Contains("MA_TKDU1"))
                                    {
                                        dtable.Columns.Remove("MA_TKDU1");
                                    }
                                    else
                                        dtable.Columns.Remove(colNhom);
                                }
                            }
                        }
                    }
                }

                //dua lai dong dieu kien tong hop
                if (Loaibieu == 2 && cottonghop != "")
                {
                    // The running balance condition goes back to its original index so the later
                    // search for the balance column finds it.
                    dtDieukien.Rows.InsertAt(rowPS, indexPS);
                }
                // A detail ledger with no movement rows still needs its balance figures, so they
                // are loaded and the empty table is returned.
                if (Loaibieu == 2 && dtable.Rows.Count == 0)//chi tiết lấy các số dư//
                {
                    //Lấy dòng tổng
                    if (Mabieu != "IN_NKSC" && Ma_MauBC != "IN_NKSC")
                    {
                        dsSodu_LuyKe.Tables.Clear();
                        dsSodu_LuyKe = getDsSodu_LuyKe();
                    }
                    #region Cho in NKSC
                    if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                    {
                        if (tvGroup.Nodes.Count == 1 && dtable.Rows.Count > 0)
                        {
                            dsSodu_LuyKe.Tables.Clear();
                            dsSodu_LuyKe = getDsSodu_LuyKe_NKSC(arrMa, tvGroup.Nodes[0].Nodes[0].Text);
                        }
                    }
                    #endregion
                    return dtable;
                }
                // arrMa is static; it is reset here before collecting this run's split codes.
                arrMa.Clear();
                //
                #region Xử lý phép tính cột động
                if (Loaibieu == 2 && tvGroup.Nodes.Count == 1 && dtable.Rows.Count > 0)
                {
                    // With one grouping node, the grouping column's amount is spread into one
                    // column per distinct code, starting at C31, so each code appears as its own
                    // column.
                    string strCot_ten = tvGroup.Nodes[0].Nodes[0].Text;
                    string strCot = tvGroup.Nodes[0].Name;
                    ArrayList cotcontai = new ArrayList(); ;
                    // Holds rows with a blank grouping amount whose code prefix is not among the
                    // split codes; they are appended after each join so they are not lost.
                    DataTable dt_tongcuabangJoin = dtable.Clone();
                    #region Chia theo
                    // Child 2 of the node is the prefix length; 0 means the split uses the whole
                    // code.
                    int ktra_nhomchia2rieng = 0;
                    if (tvGroup.Nodes[0].Nodes[2].Text != "" && tvGroup.Nodes[0].Nodes[2].Text != "0")
                    {
                        ktra_nhomchia2rieng = Convert.ToInt32(tvGroup.Nodes[0].Nodes[2].Text);
                    }
                    #endregion
                    #region Chưa chia theo
                    if (ktra_nhomchia2rieng == 0)
                    {
                        // The NKSC form collects codes from both TK_NO and TK_CO, skipping empty
                        // ones, because debit and credit get separate columns.
                        if ((Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC") && dtable.Columns.Contains("TK_NO") && dtable.Columns.Contains("TK_CO"))
                        {
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                if (!arrMa.Contains(dtable.Rows[j]["TK_NO"].ToString()) && dtable.Rows[j]["TK_NO"].ToString() != "")
                                {
                                    arrMa.Add(dtable.Rows[j]["TK_NO"].ToString());
                                }
                                if (!arrMa.Contains(dtable.Rows[j]["TK_CO"].ToString()) && dtable.Rows[j]["TK_CO"].ToString() != "")
                                {
                                    arrMa.Add(dtable.Rows[j]["TK_CO"].ToString());
                                }
                            }
                        }
                        else
                        {
                            // Other forms take every distinct value of the source code column,
                            // including an empty one.
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                if (!arrMa.Contains(dtable.Rows[j][strCot_ten].ToString()))
                                {
                                    arrMa.Add(dtable.Rows[j][strCot_ten].ToString());
                                }
                            }
                        }
                    }
                    #endregion
                    #region Chia theo
                    else if (ktra_nhomchia2rieng > 0)
                    {
                        // With a prefix length only rows with a non-blank amount contribute:
                        // "1111" with length 3 gives "111", a code shorter than the length such as
                        // "11" is kept whole, and an empty code gives "".
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            if (dtable.Rows[j][strCot].ToString().Trim() != "")
                            {
                                //cot ma goc chia tk nho tren main table
                                string cotma = dtable.Rows[j][strCot_ten].ToString();

                                if (ktra_nhomchia2rieng <= cotma.Length && !arrMa.Contains(cotma.Substring(0, ktra_nhomchia2rieng)))
                                {
                                    arrMa.Add(cotma.Substring(0, ktra_nhomchia2rieng));
                                }
                                else if (ktra_nhomchia2rieng > cotma.Length && !arrMa.Contains(cotma))
                                // nếu dieu kien rong thi lay chinh no luon
                                {
                                    arrMa.Add(cotma);
                                }
                                    //ma nay la ma null/ghi so ma, cho gom voi nhom tk chinh
                                else if (cotma == "" && !arrMa.Contains(""))
                                {
                                    arrMa.Add("");
                                }
                            }
                        }
                        // Blank-amount rows whose prefix is not one of the split codes are
                        // collected in cotcontai.
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            //Dòng bỏ trống gộp thêm vào nếu trung ma
                            if (dtable.Rows[j][strCot].ToString().Trim() == "")
                            {
                                string cotma = dtable.Rows[j][strCot_ten].ToString();
                                if (ktra_nhomchia2rieng <= cotma.Length && !arrMa.Contains(cotma.Substring(0, ktra_nhomchia2rieng)) && !cotcontai.Contains(cotma.Substring(0, ktra_nhomchia2rieng)))
                                {
                                    cotcontai.Add(cotma.Substring(0, ktra_nhomchia2rieng));
                                }
                                else if (ktra_nhomchia2rieng > cotma.Length && !arrMa.Contains(cotma) && !cotcontai.Contains(cotma))
                                {
                                    cotcontai.Add(cotma);
                                }
                            }
                        }

                        // Builds a filter such as "substring(MA_TK,1,3) = '112' or
                        // substring(MA_TK,1,3) = '113'" to fetch those rows; with none, the
                        // holding table is emptied.
                        string dieukien = "";
                        for (int i = 0; i < cotcontai.Count; i++)
                        {
                            if (i == 0)
                            {
                                //dung substring chuan
                                dieukien = dieukien + "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + cotcontai[i].ToString() + "'";
                            }
                            else
                            {
                                //dung substring chuan
                                dieukien = dieukien + " or substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + cotcontai[i].ToString() + "'";
                            }
                        }
                        if (dieukien == "") dt_tongcuabangJoin.Rows.Clear();
                        else dt_tongcuabangJoin = CSupportForDR_THQT.SelectDataTable(dtable, dieukien, "");
                    }
                    #endregion
                    #region Lay ma tu bang so du dau ky de chia cot
                    // Checks whether the grouping column is a balance column in dtDKSodu_LK and
                    // converts its SODU_TYPE: 0 none, 1 "N", 2 "C", 3 "N+C-", 4 "N-C+".
                    bool isCotSodu = false;
                    string idCotSodu = "";
                    string noCoSodu = "";
                    for (int i = 0; i < frmRpViewer_THQT.dtDKSodu_LK.Rows.Count; i++)
                    {
                        if (strCot == frmRpViewer_THQT.dtDKSodu_LK.Rows[i]["FIELD_ID"].ToString())
                        {
                            isCotSodu = true;
                            idCotSodu = Convert.ToInt32(strCot.Substring(1)).ToString();
                            switch (frmRpViewer_THQT.dtDKSodu_LK.Rows[i]["SODU_TYPE"].ToString())
                            {
                                case "0":
                                    noCoSodu = "";
                                    break;
                                case "1":
                                    noCoSodu = "N";
                                    break;
                                case "2":
                                    noCoSodu = "C";
                                    break;
                                case "3":
                                    noCoSodu = "N+C-";
                                    break;
                                case "4":
                                    noCoSodu = "N-C+";
                                    break;
                            }
                            break;
                        }
                    }
                    // For a balance column only its own condition rows are kept, matched by
                    // numeric id ("C05" → "5"); otherwise all conditions are used.
                    DataTable dtDKCot = dtDieukien.Copy();
                    if (isCotSodu)
                    {
                        for (int i = dtDKCot.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dtDKCot.Rows[i]["COLUMNS_ID"].ToString() != idCotSodu)
                            {
                                dtDKCot.Rows.RemoveAt(i);
                            }
                        }
                    }
                    // dtDKSodu starts with one row copied from the last condition row, the shared
                    // row.
                    DataTable dtDKSodu = dtDieukien.Clone();
                    DataRow rowDK = dtDKSodu.NewRow();
                    if (dtDieukien.Rows.Count > 0)
                    {
                        rowDK.ItemArray = dtDieukien.Rows[dtDieukien.Rows.Count - 1].ItemArray;
                    }
                    dtDKSodu.Rows.Add(rowDK);
                    Hashtable htNSLID_THOIGIAN = CSupportForDR_THQT.getHtNGUONSL_ID__THOI_GIAN(htNSLID_NoCo);
                    // Debit-type balances add the debit opening-balance conditions and credit-type
                    // balances the credit ones, one set per row of dtDKCot; a type of "" adds
                    // none.
                    if (noCoSodu == "N" || noCoSodu == "N+C-")
                    {
                        createDtDK_by_arrNGUONSL_ID(dtDKSodu, htNSLID_THOIGIAN, arrSDDK_No, dtDKCot, "parent", "", "");
                    }
                    else if (noCoSodu == "C" || noCoSodu == "N-C+")
                    {
                        createDtDK_by_arrNGUONSL_ID(dtDKSodu, htNSLID_THOIGIAN, arrSDDK_Co, dtDKCot, "parent", "", "");
                    }
                    // The first row without PR_KEY is moved to the end so
                    // createTableSource_SoduLK, which skips the last row, treats it as the shared
                    // row.
                    int odong_row = -1;
                    for (int i = 0; i < dtDKSodu.Rows.Count; i++)
                    {
                        if (dtDKSodu.Rows[i]["PR_KEY"].ToString() == "")
                        {
                            odong_row = i;
                            break;
                        }
                    }
                    if (odong_row != -1)
                    {
                        CSupportForDR_THQT.setRowIndexInDTable(dtDKSodu, odong_row, dtDKSodu.Rows.Count - 1);
                    }
                    // The returned table is not kept; the call matters for the codes it adds to
                    // arrMa_Sodu when the condition table has no name.
                    createTableSource_SoduLK(dtDKSodu);
                    // Codes with an opening balance are merged in and the list sorted, so
                    // generated column numbers follow code order.
                    for (int i = 0; i < arrMa_Sodu.Count; i++)
                    {
                        if (!arrMa.Contains(arrMa_Sodu[i].ToString()))
                        {
                            arrMa.Add(arrMa_Sodu[i].ToString());
                        }
                    }
                    arrMa.Sort();
                    #endregion

                    if (frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN == false)
                    {
                        // NKSC split: debit amounts per code go to odd columns from C31 and credit
                        // amounts to even columns from C32, so codes "111" and "112" give C31/C32
                        // and C33/C34.
                        if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            // The amount column is moved to the end and copied into "[temp]",
                            // which then is the last column. joinDataTables takes each table's
                            // last column as its value column, so renaming "[temp]" in each
                            // per-code table to that code's column name places each code's amount
                            // under its own column.
                            if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            string colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                            }
                            DataSet dsMa = new DataSet();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                // An empty code selects rows with empty or null TK_NO, and its
                                // entry is renamed "[empty]" so the table name is not blank.
                                if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "TK_NO = '' or TK_NO is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(TK_NO,1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "TK_NO = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 31);//Nợ khi ghi sổ sẽ luôn là cột lẻ, 31,33,35,...//
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                dtable = joinDataTables(dsMa);
                                // Rows held aside in dt_tongcuabangJoin are appended as text after
                                // the join.
                                for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                                {
                                    DataRow row = dtable.NewRow();
                                    for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                    {
                                        row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                    }
                                    dtable.Rows.Add(row);
                                }
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }

                            //CO
                            if (dtable.Columns[tencotPSCo_NKSC].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[tencotPSCo_NKSC].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            // Credit pass: the same steps with the extra credit column and TK_CO,
                            // using even column numbers and recording each code's column in
                            // htTableName_ColName.
                            colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][tencotPSCo_NKSC].ToString();
                            }
                            dsMa = new DataSet();
                            htTableName_ColName.Clear();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "TK_CO = '' or TK_CO is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(TK_CO,1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "TK_CO = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 32);//Có khi ghi sổ sẽ luôn là cột chẵn, 32,34,36,...//
                                htTableName_ColName.Add(dt.TableName, "C" + Convert.ToString(2 * i + 32));
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                dtable = joinDataTables(dsMa);
                                for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                                {
                                    DataRow row = dtable.NewRow();
                                    for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                    {
                                        row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                    }
                                    dtable.Rows.Add(row);
                                }
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }
                        }
                        else
                        {
                            // Other forms use one column per code numbered consecutively: with
                            // codes "" and "111", "[empty]" goes to C31 and "111" to C32.
                            if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            string colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                            }
                            DataSet dsMa = new DataSet();
                            htTableName_ColName.Clear();
                            if (Mabieu != "IN_NKSC")
                            {
                                for (int i = 0; i < arrMa.Count; i++)
                                {
                                    DataTable dt = new DataTable();
                                    if (arrMa[i].ToString() == "")
                                    {
                                        dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                        arrMa[i] = "[empty]";
                                    }
                                    else if (ktra_nhomchia2rieng > 0)
                                    {
                                        //dung substring chuan//
                                        dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                    }
                                    else if (ktra_nhomchia2rieng == 0)
                                    {
                                        dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                                    }
                                    dt.TableName = arrMa[i].ToString();
                                    dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(i + 31);//bat dau tu cột 31//
                                    htTableName_ColName.Add(dt.TableName, "C" + Convert.ToString(i + 31));
                                    dsMa.Tables.Add(dt);
                                }
                                if (dsMa.Tables.Count > 0)
                                {
                                    dtable = joinDataTables(dsMa);
                                    for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                                    {
                                        DataRow row = dtable.NewRow();
                                        for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                        {
                                            row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                        }
                                        dtable.Rows.Add(row);
                                    }
                                }
                                if (dtable.Columns.Contains(colTemp))
                                {
                                    dtable.Columns.Remove(colTemp);
                                }
                            }

                        }
                    }
                    else if (frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN == true)
                    {
                        // Year-to-date split: period amounts per code go to odd columns from C31
                        // and the year-to-date amounts from tencotLKDN_b2 to even columns from
                        // C32.
                        if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                        {
                            dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                        }
                        string colTemp = "[temp]";
                        dtable.Columns.Add(colTemp);
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                        }
                        DataSet dsMa = new DataSet();
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dt = new DataTable();
                            if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                            {
                                dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                arrMa[i] = "[empty]";
                            }
                            else if (ktra_nhomchia2rieng > 0)
                            {
                                //dung substring chuan
                                dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                            }
                            else if (ktra_nhomchia2rieng == 0)
                            {
                                dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                            }
                            dt.TableName = arrMa[i].ToString();
                            dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 31);//Nợ khi ghi sổ sẽ luôn là cột lẻ, 31,33,35,...//
                            dsMa.Tables.Add(dt);
                        }
                        if (dsMa.Tables.Count > 0)
                        {
                            dtable = joinDataTables(dsMa);
                            for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                            {
                                DataRow row = dtable.NewRow();
                                for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                {
                                    row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                }
                                dtable.Rows.Add(row);
                            }
                        }
                        if (dtable.Columns.Contains(colTemp))
                        {
                            dtable.Columns.Remove(colTemp);
                        }
                        //CO//
                        if (dtable.Columns[tencotLKDN_b2].Ordinal != dtable.Columns.Count - 1)
                        {
                            dtable.Columns[tencotLKDN_b2].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                        }
                        colTemp = "[temp]";
                        dtable.Columns.Add(colTemp);
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            dtable.Rows[j][colTemp] = dtable.Rows[j][tencotLKDN_b2].ToString();
                        }
                        dsMa = new DataSet();
                        htTableName_ColName.Clear();
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dt = new DataTable();
                            if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                            {
                                dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                arrMa[i] = "[empty]";
                            }
                            else if (ktra_nhomchia2rieng > 0)
                            {
                                //dung substring chuan
                                dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                            }
                            else if (ktra_nhomchia2rieng == 0)
                            {
                                dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                            }
                            dt.TableName = arrMa[i].ToString();
                            dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 32);//Có khi ghi sổ sẽ luôn là cột chẵn, 32,34,36,...//
                            htTableName_ColName.Add(dt.TableName, "C" + Convert.ToString(2 * i + 32));
                            dsMa.Tables.Add(dt);
                        }
                        if (dsMa.Tables.Count > 0)
                        {
                            dtable = joinDataTables(dsMa);
                            for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                            {
                                DataRow row = dtable.NewRow();
                                for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                {
                                    row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                }
                                dtable.Rows.Add(row);
                            }
                        }
                        if (dtable.Columns.Contains(colTemp))
                        {
                            dtable.Columns.Remove(colTemp);
                        }
                    }
                    //THÊM CỘT NHÓM Ở ĐÂY, KHÔNG ĐỂ SAU PHẦN TÍNH CÔNG THỨC//
                    if (frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                    {
                        ArrayList arr = (ArrayList)arrMaNhom.Clone();
                        for (int i = 0; i < frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                        {
                            string th_MaDM = frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;
                            switch (th_MaDM)//Chuan hoa column ma_quy, ma_thang...
                            {
                                case "MA_QUY":
                                case "MA_THANG":
                                    CSupportForDR_THQT.convertColDataType(dtable, frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[i].Name, typeof(int));
                                    break;
                            }
                            //Đổi vị trí trong danh sách dữ liệu chuẩn cho giống vĩ trí trong sổ chi tiết//
                            if (arr.Contains(th_MaDM))
                            {
                                int vitriMaDM = arr.IndexOf(th_MaDM);//vị trí của mã danh mục
                                arr.Remove(th_MaDM);
                                arr.Insert(vitriMaDM, frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes[i].Name);
                            }
                        }
                    }
                }
                #endregion
                #region Them dieu kien summary cho cac cot chia
                // Adds a summary row for the extra credit or year-to-date column, copied from the
                // grouping column's summary settings, so it is summarised the same way.
                if (frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN == true || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    string cotGoc = tvGroup.Nodes[0].Name;
                    int viTriGoc = -1;
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == cotGoc)
                        {
                            viTriGoc = i;
                            break;
                        }
                    }
                    if (viTriGoc != -1)
                    {
                        DataRow newrow = dtDKsummary.NewRow();
                        newrow.ItemArray = dtDKsummary.Rows[viTriGoc].ItemArray;
                        if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            newrow["FIELD_ID"] = tencotPSCo_NKSC;
                        }
                        else if (Mabieu != "IN_NKSC")
                        {
                            newrow["FIELD_ID"] = tencotLKDN_b2;
                        }
                        dtDKsummary.Rows.Add(newrow);
                    }
                }
                // Every generated split column above C30 gets a copy of the grouping column's
                // summary row; if the grouping column has no summary row, the copies take the
                // default values of a new row.
                if (Loaibieu == 2 && tvGroup.Nodes.Count > 0)
                {
                    string cotGoc = tvGroup.Nodes[0].Name;
                    DataRow rowGoc = dtDKsummary.NewRow();
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == cotGoc)
                        {
                            rowGoc.ItemArray = dtDKsummary.Rows[i].ItemArray;
                            break;
                        }
                    }
                    for (int i = 0; i < dtable.Columns.Count; i++)
                    {
                        if (dtable.Columns[i].ColumnName.StartsWith("C") && dtable.Columns[i].ColumnName.Length == 3
                            && Convert.ToInt32(dtable.Columns[i].ColumnName.Substring(1)) > 30)
                        {
                            DataRow newrow = dtDKsummary.NewRow();
                            newrow.ItemArray = rowGoc.ItemArray;
                            newrow["FIELD_ID"] = dtable.Columns[i].ColumnName;
                            dtDKsummary.Rows.Add(newrow);
                        }
                    }
                }
                #endregion
                #region **************** THÊM CỘT NHÓM ********************/
                //Do column ma_nhom la column ao, phia ngoai ko hieu bang nay nen phai them o ben ngoai//
                ArrayList arrnhom = new ArrayList();
                if (Loaibieu == 2)
                {
                    // Counts columns that are neither numeric ("C" plus two characters) nor
                    // grouping (NHOM...); the count offsets the positions of added summary
                    // columns.
                    int junkCot = 0;//Cot khong phai c1, c2... them vao dataTable//
                    int total_arrNhom = frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count;
                    for (int i = 0; i < dtable.Columns.Count; i++)
                    {
                        if (dtable.Columns[i].ColumnName.StartsWith("C") == false || dtable.Columns[i].ColumnName.Length != 3)
                        {
                            if (dtable.Columns[i].ColumnName.StartsWith("NHOM") == false)
                            {
                                junkCot++;
                            }
                        }
                    }
                    //Them column ma_nhom//
                    for (int j = 0; j < dtDKsummary.Rows.Count; j++)
                    {
                        // Each summary FIELD_ID not already present after the detail grouping
                        // columns is added and moved to position j + grouping count + junkCot;
                        // with 1 detail group and 3 other columns, the summary row at index 2
                        // lands at position 6. Without detail groups it lands at position j.
                        string colName = dtDKsummary.Rows[j]["FIELD_ID"].ToString();
                        bool isContains = false;
                        for (int i = total_arrNhom; i < dtable.Columns.Count; i++)
                        {
                            if (dtable.Columns[i].ColumnName == colName)
                            {
                                isContains = true;
                                break;
                            }
                        }
                        if (!isContains)
                        {
                            dtable.Columns.Add(colName);
                            if (frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count > 0) dtable.Columns[colName].SetOrdinal(j + total_arrNhom + junkCot);
                            else dtable.Columns[colName].SetOrdinal(j);
                            arrnhom.Add(colName);
                        }
                    }
                }
                else
                {
                    // Other types place missing summary columns at j plus the number of grouping
                    // nodes.
                    for (int j = 0; j < dtDKsummary.Rows.Count; j++)
                    {
                        string colName = dtDKsummary.Rows[j]["FIELD_ID"].ToString();
                        bool isContains = false;
                        for (int i = tvGroup.Nodes.Count; i < dtable.Columns.Count; i++)
                        {
                            if (dtable.Columns[i].ColumnName == colName)
                            {
                                isContains = true;
                                break;
                            }
                        }
                        if (!isContains)
                        {
                            dtable.Columns.Add(colName);
                            if (tvGroup.Nodes.Count > 0) dtable.Columns[colName].SetOrdinal(j + tvGroup.Nodes.Count);
                            else dtable.Columns[colName].SetOrdinal(j);
                            arrnhom.Add(colName);
                        }
                    }
                }
                #endregion
                #region So sánh số dư nợ, dư có trước khi cộng trừ nối dòng//
                // First comparison pass: columns without a formula are filtered before formulas
                // read them.
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtable, true);
                }
                #endregion
                #region **************** ***** SO SÁNH NGANG_CỘT ********************/
                #region *****Ty gia cho chung tu nhat ky
                // For this form C01 takes TYGIA_TTE when it is non-zero and TYGIA_HT otherwise.
                if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")//rieng chung tu nhat ky
                {
                    if (dtable.Columns.Contains("TYGIA_HT") && dtable.Columns.Contains("C01"))
                    {
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            double ss = 0;
                            if (dtable.Rows[i]["TYGIA_TTE"].ToString().Trim() != "")//TTE
                            {
                                ss = Convert.ToDouble(dtable.Rows[i]["TYGIA_TTE"].ToString().Trim());
                            }
                            if (ss == 0 && dtable.Rows[i]["TYGIA_HT"].ToString().Trim() != "")//HT
                            {
                                ss = Convert.ToDouble(dtable.Rows[i]["TYGIA_HT"].ToString().Trim());
                            }
                            dtable.Rows[i]["C01"] = ss.ToString();
                        }
                    }
                }
                #endregion
                #region ***** So sánh ngang ********************/
                string[] arrSoSanh = { "+", "-", "*", "/" };
                ArrayList arrCooperation = new ArrayList(arrSoSanh);
                // Evaluates each CONGTRUCOT formula per row, left to right with no operator
                // precedence. With C01 10, C02 5, C03 3, "C01+C02-C03" gives 10 + 5 − 3 = 12 and
                // "C01+C02*C03" gives (10 + 5) × 3 = 45. An empty cell counts as 0, except an
                // empty divisor counts as 1. The result is written as text into the FIELD_ID
                // column.
                for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                {
                    string strCongthuc = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                    string strCotKQ = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                    strCongthuc.Replace("(", "");//chua su dung ben ben ngoai nay//
                    strCongthuc.Replace(")", "");//chua su dung ben ben ngoai nay//
                    if (strCongthuc != "")
                    {
                        if (strCongthuc.Contains("+") || strCongthuc.Contains("-") || strCongthuc.Contains("*") || strCongthuc.Contains("/"))
                        {
                            // Splitting on the operators gives the column names; the loop below
                            // collects the operators in order, so operator k-1 sits between
                            // operands k-1 and k.
                            string[] arrCot = strCongthuc.Split(arrSoSanh, System.StringSplitOptions.RemoveEmptyEntries);
                            string[] arrItem = new string[arrCot.Length - 1];
                            int count = 0;
                            for (int k = 0; k < strCongthuc.Length; k++)
                            {
                                if (arrCooperation.Contains(strCongthuc[k].ToString()))
                                {
                                    arrItem[count] = strCongthuc[k].ToString();
                                    count++;
                                }
                            }
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                double KQ = 0;
                                for (int k = 0; k < arrCot.Length; k++)
                                {
                                    string value = dtable.Rows[j][arrCot[k].ToString().Trim()].ToString();
                                    if (k == 0)
                                    {
                                        KQ = Convert.ToDouble(value != "" ? value : "0");
                                    }
                                    else
                                    {
                                        char cong_tru_nhan = Convert.ToChar(arrItem[k - 1]);
                                        switch (cong_tru_nhan)
                                        {
                                            case '+':
                                                KQ = KQ + Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '-':
                                                KQ = KQ - Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '*':
                                                KQ = KQ * Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '/':
                                                KQ = KQ / Convert.ToDouble(value != "" ? value : "1");
                                                break;
                                        }
                                    }
                                }
                                dtable.Rows[j][strCotKQ] = KQ.ToString();
                            }
                        }
                    }
                }
                #endregion
                #region So sánh số dư nợ, dư có sau khi cộng trừ nối dòng//
                // Second comparison pass: formula columns are filtered after they have been
                // computed.
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtable, false);
                }
                #endregion
                #endregion
                #region Chuyển kiểu dữ liệu
                // Non-numeric columns whose name starts with "NGAY_" become DateTime for sorting
                // and date display.
                for (int j = 0; j < dtable.Columns.Count; j++)
                {
                    string strColName = dtable.Columns[j].ColumnName;
                    if (strColName.Length != 3 || strColName.StartsWith("C") == false)
                    {
                        if (strColName.Length >= 5 && strColName.Substring(0, 5) == "NGAY_")
                        {
                            CSupportForDR_THQT.convertColDataType(dtable, strColName, typeof(DateTime));
                        }
                    }
                }
                #endregion
                #region **** SORT **************/
                if (strSortCol != "")
                {
                    #region **CÁC CỘT SỐ CHUYỂN SANG KIỂU SỐ ĐỂ SORT**/
                    // SO_NKCH sorts debit lines before credit ones by adding "NO_CO desc":
                    // "NGAY_CTU, MA_TKDU" becomes "NGAY_CTU, NO_CO desc, MA_TKDU", and without
                    // MA_TKDU in the expression the pair is appended at the end.
                    if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")//cho them NO-CO-Ma TK DU vao column muon thi sap xep theo Ghi no ghi co thi tu nho den lon//
                    {
                        if (dtable.Columns.Contains("NO_CO") && dtable.Columns.Contains("MA_TKDU"))
                        {
                            if (strSortCol.Contains("MA_TKDU"))
                            {
                                strSortCol = strSortCol.Replace("MA_TKDU", "NO_CO desc, MA_TKDU");
                            }
                            else
                            {
                                strSortCol += ", NO_CO desc, MA_TKDU desc";
                            }
                        }
                    }
                    // Numeric columns listed in arrOrderCol are converted to Int64 for the sort
                    // and converted back with the helper's default type afterwards.
                    for (int i = 0; i < dtable.Columns.Count; i++)
                    {
                        string th_colName = dtable.Columns[i].ColumnName;
                        if (th_colName.StartsWith("C") && th_colName.Length == 3 && arrOrderCol.Contains(th_colName))
                        {
                            CSupportForDR_THQT.convertColDataType(dtable, dtable.Columns[i].ColumnName, typeof(System.Int64));
                        }
                    }
                    if (dtable.Rows.Count > 0)
                    {
                        // Sorting through a DataView and ToTable produces a new table in the
                        // sorted order.
                        dtable = new DataView(dtable) { Sort = strSortCol }.ToTable().Copy();
                    }
                    for (int i = 0; i < arrOrderCol.Count; i++)//converttype ve kieu double//
                    {
                        if ((arrOrderCol[i].ToString()).StartsWith("C") && arrOrderCol[i].ToString().Length == 3)
                        {
                            CSupportForDR_THQT.convertColDataType(dtable, arrOrderCol[i].ToString());
                        }
                    }
                    #endregion
                }
                else if (strSortCol == "")//NKSC sap xep o day luon
                {
                    // Without a sort expression the journal forms are ordered by MA_CTU, NGAY_CTU,
                    // SO_CTU, then NO_CO and MA_TNB descending.
                    if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH" || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                    {
                        DataView dv = new DataView(dtable);
                        string strOrderCol = "MA_CTU, NGAY_CTU, SO_CTU, NO_CO desc, MA_TNB desc";
                        dv.Sort = strOrderCol;
                        dtable = dv.ToTable().Copy();
                    }
                }
                #endregion
                #region Tinh ty gia neu la ngoai te -> thanh tien VND//
                // A foreign-currency rate other than 0 or 1 divides every non-empty numeric cell:
                // with rate 23000, 2300000 becomes 100. Spaces used as digit grouping are removed
                // before parsing.
                if (frmRpViewer_THQT.tygiaNT > 0 && frmRpViewer_THQT.tygiaNT != 1)
                {
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtable.Columns.Count; j++)
                        {
                            if (dtable.Columns[j].ColumnName.StartsWith("C") && dtable.Columns[j].ColumnName.Length == 3)
                            {
                                string value = dtable.Rows[i][j].ToString().Replace(" ", "");
                                if (value != "")
                                {
                                    double value1 = Convert.ToDouble(value);
                                    dtable.Rows[i][j] = (value1 / frmRpViewer_THQT.tygiaNT).ToString();
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Dinh dang don vi tien USER chon//
                // A unit other than 1 divides numeric cells the same way, e.g. unit 1000 turns
                // 1500000 into 1500.
                if (frmRpViewer_THQT.donvitinh != 1)
                {
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtable.Columns.Count; j++)
                        {
                            if (dtable.Columns[j].ColumnName.StartsWith("C") && dtable.Columns[j].ColumnName.Length == 3)
                            {
                                string value = dtable.Rows[i][j].ToString().Replace(" ", "");
                                if (value != "")
                                {
                                    double value1 = Convert.ToDouble(value);
                                    dtable.Rows[i][j] = (value1 / frmRpViewer_THQT.donvitinh).ToString();
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Lay so du cho so theo doi tai khoan chi tiet
                // Detail ledgers reload the balance tables for this run; the NKSC form uses its
                // own routine just below.
                if (Loaibieu == 2 && Mabieu != "IN_NKSC" && Ma_MauBC != "IN_NKSC")
                {
                    dsSodu_LuyKe.Tables.Clear();
                    dsSodu_LuyKe = getDsSodu_LuyKe();
                }
                #endregion
                #region Lay so du cho so NKSC
                if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    if (tvGroup.Nodes.Count == 1 && dtable.Rows.Count > 0)
                    {
                        dsSodu_LuyKe.Tables.Clear();
                        dsSodu_LuyKe = getDsSodu_LuyKe_NKSC(arrMa, tvGroup.Nodes[0].Nodes[0].Text);
                    }
                }
                #endregion
                #region Tinh so du = dudauky + psno - psco...
                // Running balance for detail ledgers: the debit and credit movement columns and
                // the balance column are found by TEN_GOI text or data source id (8/101 debit,
                // 9/102 credit, 98/103 balance as debit plus and credit minus, 99/104 as credit
                // plus and debit minus), stopping once all three are known.
                if (Loaibieu == 2 && cottonghop != "")
                {
                    string colPSNo = "";
                    string colPSCo = "";
                    string colSoDu = "";
                    string NoCo_sodu = "";
                    bool issodu_c1_c2_c3 = false;
                    for (int i = 0; i < dtDieukien.Rows.Count; i++)
                    {
                        if (dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "ps nợ trong kỳ"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "8"
                            || dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "phát sinh nợ ngoại tệ"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "101")
                        {
                            colPSNo = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            if (colPSNo.Length == 2) colPSNo = colPSNo.Insert(1, "0");
                        }
                        if (dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "ps có trong kỳ"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "9"
                            || dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "phát sinh có ngoại tệ"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "102")
                        {
                            colPSCo = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            if (colPSCo.Length == 2) colPSCo = colPSCo.Insert(1, "0");
                        }
                        if (dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "số dư theo từng chứng từ (dư đầu kỳ nợ+, có-)"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "98"
                            || dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "số dư ngoại tệ theo từng chứng từ (n+c-)"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "103")
                        {
                            colSoDu = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            if (colSoDu.Length == 2) colSoDu = colSoDu.Insert(1, "0");
                            NoCo_sodu = "N+C-";
                        }
                        if (dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "số dư theo từng chứng từ (dư đầu kỳ có+, nợ-)"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "99"
                            || dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "số dư ngoại tệ theo từng chứng từ (c+n-)"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "104")
                        {
                            colSoDu = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            if (colSoDu.Length == 2) colSoDu = colSoDu.Insert(1, "0");
                            NoCo_sodu = "C+N-";
                        }
                        if (dtDieukien.Rows[i]["NGUON_SL"].ToString() == "103"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "104")
                            issodu_c1_c2_c3 = true;
                        if (colPSCo != "" && colPSNo != "" && colSoDu != "")
                        {
                            break;
                        }
                    }
                    string strnewColSoDu_CK_of_recent = "";
                    // Starting from the opening balance in SDDK row 0, each row adds its
                    // movements: with opening 1000 and rows (debit 200, credit 0) then (0, 50)
                    // under "N+C-", the column reads 1200 and then 1150. Blank movements count as
                    // 0.
                    if (colPSCo != "" && colPSNo != "" && colSoDu != "")
                    {
                        double luyke = 0;
                        if (dsSodu_LuyKe.Tables.Contains("SDDK") && dsSodu_LuyKe.Tables["SDDK"].Rows.Count > 0 && dsSodu_LuyKe.Tables["SDDK"].Columns.Contains(colSoDu)
                            && dsSodu_LuyKe.Tables["SDDK"].Rows[0][colSoDu].ToString().Trim() != "")
                        {
                            luyke = Convert.ToDouble(dsSodu_LuyKe.Tables["SDDK"].Rows[0][colSoDu].ToString().Replace(" ", ""));
                        }
                        double duCKTruoc = luyke;
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            double psNoTheoNgay = Convert.ToDouble(dtable.Rows[i][colPSNo].ToString().Trim() != "" ? dtable.Rows[i][colPSNo].ToString().Replace(" ", "") : "0");
                            double psCoTheoNgay = Convert.ToDouble(dtable.Rows[i][colPSCo].ToString().Trim() != "" ? dtable.Rows[i][colPSCo].ToString().Replace(" ", "") : "0");
                            if (NoCo_sodu == "N+C-")
                            {
                                duCKTruoc = duCKTruoc + psNoTheoNgay - psCoTheoNgay;
                            }
                            else if (NoCo_sodu == "C+N-")
                            {
                                duCKTruoc = duCKTruoc + psCoTheoNgay - psNoTheoNgay;
                            }
                            dtable.Rows[i][colSoDu] = duCKTruoc.ToString();
                            if (i == dtable.Rows.Count - 1)
                            {
                                strnewColSoDu_CK_of_recent = duCKTruoc.ToString();
                            }
                        }
                        #region Sửa cho c1=c2+c3
                        // For data sources 103 and 104 the formulas are evaluated again, since
                        // they may use the balance just filled. A formula column numbered lower
                        // than the balance column is skipped: with balance C05 a formula in C04
                        // stays and one in C06 is recomputed. A FIELD_ID that does not parse is
                        // recomputed.
                        if (issodu_c1_c2_c3)
                        {
                            string[] arrSoSanh2 = { "+", "-", "*", "/" };
                            ArrayList arrCooperation2 = new ArrayList(arrSoSanh2);
                            for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                            {
                                string strCongthuc = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                                string strCotKQ = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                                strCongthuc.Replace("(", "");//chua su dung ben ben ngoai nay//
                                strCongthuc.Replace(")", "");//chua su dung ben ben ngoai nay//
                                try
                                {
                                    if (Convert.ToInt32(colSoDu.Substring(1)) > Convert.ToInt32(strCotKQ.Substring(1)))
                                        continue;
                                }
                                catch (Exception ex) { }

                                if (strCongthuc != "")
                                {
                                    if (strCongthuc.Contains("+") || strCongthuc.Contains("-") || strCongthuc.Contains("*") || strCongthuc.Contains("/"))
                                    {
                                        string[] arrCot = strCongthuc.Split(arrSoSanh2, System.StringSplitOptions.RemoveEmptyEntries);
                                        string[] arrItem = new string[arrCot.Length - 1];
                                        int count = 0;
                                        for (int k = 0; k < strCongthuc.Length; k++)
                                        {
                                            if (arrCooperation2.Contains(strCongthuc[k].ToString()))
                                            {
                                                arrItem[count] = strCongthuc[k].ToString();
                                                count++;
                                            }
                                        }
                                        for (int j = 0; j < dtable.Rows.Count; j++)
                                        {
                                            double KQ = 0;
                                            for (int k = 0; k < arrCot.Length; k++)
                                            {
                                                string value = dtable.Rows[j][arrCot[k].ToString().Trim()].ToString();
                                                if (k == 0)
                                                {
                                                    KQ = Convert.ToDouble(value != "" ? value : "0");
                                                }
                                                else
                                                {
                                                    char cong_tru_nhan = Convert.ToChar(arrItem[k - 1]);
                                                    switch (cong_tru_nhan)
                                                    {
                                                        case '+':
                                                            KQ = KQ + Convert.ToDouble(value != "" ? value : "0");
                                                            break;
                                                        case '-':
                                                            KQ = KQ - Convert.ToDouble(value != "" ? value : "0");
                                                            break;
                                                        case '*':
                                                            KQ = KQ * Convert.ToDouble(value != "" ? value : "0");
                                                            break;
                                                        case '/':
                                                            KQ = KQ / Convert.ToDouble(value != "" ? value : "1");
                                                            break;
                                                    }
                                                }
                                            }
                                            dtable.Rows[j][strCotKQ] = KQ.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        // The first cell of SDCK takes the last running balance so the closing
                        // figure matches the last row; with no rows it becomes an empty string.
                        if (dsSodu_LuyKe.Tables.Contains("SDCK") && dsSodu_LuyKe.Tables["SDCK"].Rows.Count > 0 && dsSodu_LuyKe.Tables["SDCK"].Columns.Count > 0)
                        {
                            dsSodu_LuyKe.Tables["SDCK"].Rows[0][0] = strnewColSoDu_CK_of_recent;
                        }
                    }
                }
                #endregion
                #region Xu ly ngay ghi so rong
                // Empty NGAY_CTGS cells get a fixed placeholder date text so the column holds no
                // empty values.
                if (dtable.Columns.Contains("NGAY_CTGS"))
                {
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        if (dtable.Rows[i]["NGAY_CTGS"].ToString() == "")
                        {
                            dtable.Rows[i]["NGAY_CTGS"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }
                #endregion
                #region Gán vào dtBangsolieu cho hàm summary//
                // The summary copy is taken here, after scaling but before the formatting below
                // turns numbers into display text.
                if (Loaibieu == 2 || Loaibieu == 3)
                {
                    dtBangsolieu = dtable.Copy();
                }
                #endregion
                #region Format so
                // Formats every non-empty numeric cell for display; the form "1439250550" leaves
                // C01, C02, C04 and C06 unformatted.
                for (int i = 0; i < dtable.Rows.Count; i++)
                {
                    double chuyen_ve_so = 0;
                    for (int j = 0; j < dtable.Columns.Count; j++)
                    {
                        if ((Mabieu == "1439250550" || Ma_MauBC == "1439250550") && dtable.Rows[i][j].ToString() != "")//rieng chung tu nhat ky
                        {
                            if (dtable.Columns[j].ColumnName == "C01" || dtable.Columns[j].ColumnName == "C02"
                                || dtable.Columns[j].ColumnName == "C04" || dtable.Columns[j].ColumnName == "C06"
                                || dtable.Columns[j].ColumnName.Length != 3 || dtable.Columns[j].ColumnName.StartsWith("C") == false)
                                continue;
                            chuyen_ve_so = Convert.ToDouble(dtable.Rows[i][j].ToString());
                            dtable.Rows[i][j] = CSupportForDR_THQT.getNumberString_AfterGrouping(chuyen_ve_so, false);
                        }
                        else
                        {
                            if (Mabieu != "1439250550" && dtable.Rows[i][j].ToString() != "" && dtable.Columns[j].ColumnName.Length == 3 && dtable.Columns[j].ColumnName.StartsWith("C"))
                            {
                                chuyen_ve_so = Convert.ToDouble(dtable.Rows[i][j].ToString());
                                dtable.Rows[i][j] = CSupportForDR_THQT.getNumberString_AfterGrouping(chuyen_ve_so, false);
                            }
                        }
                    }
                }
                #endregion
                #region Dat them cot vao
                // Any layout column, other than numeric or NHOM ones, that the data lacks is added
                // with " " in every row, so every field the layout names exists.
                for (int i = 0; i < arrAllCols.Count; i++)
                {
                    string th_colName = arrAllCols[i].ToString();
                    if (th_colName.StartsWith("NHOM") == false && th_colName.StartsWith("C") == false)
                    {
                        bool isExitsCol = false;
                        for (int j = 0; j < dtable.Columns.Count; j++)
                        {
                            if (dtable.Columns[j].ColumnName == th_colName)
                            {
                                isExitsCol = true;
                                break;
                            }
                        }
                        if (!isExitsCol)
                        {
                            dtable.Columns.Add(th_colName);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][th_colName] = " ";
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception shows an alert and returns the table as built so far, so callers
                // can receive a partly processed result.
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
                return dtable;
            }
            return dtable;
        }
#endregion

        #region Sổ kế toán
        /// <summary>
        /// //BẢNG SỐ DƯ NHẬT KÝ SỔ CÁI
        /// </summary>
        public DataSet getDsSodu_LuyKe_NKSC(ArrayList arrMa, string cotMaDM)
        {
            // Balance tables for the NKSC form: reads the form's first chosen balance column from
            // FD_FLD and continues only for balance type 3, then builds six synthetic condition
            // groups (opening, closing and year-to-date, each debit and credit) and evaluates each
            // pair into SDDK, SDCK and LK_Tudaunam, blanking negative values. Also resets the
            // htCotSodu_LuyKe flags and the zero-display column lists. Errors show an alert and
            // return the tables built so far.
            m_arrCotSodu.Clear();
            m_arrCotLKDN.Clear();
            m_arrCotLKKD.Clear();
            // Marks C31 to C99 (69 columns) as balance and year-to-date columns so getSodu_LuyKe
            // shows "0" rather than blank for split columns; the inception list stays empty.
            for (int i = 31; i < 100; i++)
            {
                m_arrCotSodu.Add("C" + i);
                m_arrCotLKDN.Add("C" + i);
            }
            DataSet ds = new DataSet();
            try
            {
                #region Lấy tham số cần làm, loại số dư hiện có/bỏ đi
                string Sodu_type = "";//kiem tra xem tt kh con hay ko//
                htCotSodu_LuyKe.Clear();
                htCotSodu_LuyKe.Add("sodu", "true");
                htCotSodu_LuyKe.Add("luykekhoidau", "true");
                htCotSodu_LuyKe.Add("luykedaunam", "true");
                // Reads the chosen three-character "C" columns of this form with SODU_TYPE above
                // 0, in FIELD_ID order; only the first one sets the balance type and the
                // cumulative flags.
                DataTable dtCheckSodu = m_getData.GetDataTableBySql("select \"FIELD_ID\", \"SODU_TYPE\", \"ADDLKEKDAU\", \"ADDLKEDNAM\" from \"FD_FLD\" "
                                                                    + "where \"MA_BIEU\" = '" + ("" + Mabieu).Replace("'", "''") + "' "
                                                                    + "and (substring(\"FIELD_ID\" from 1 for 1) = 'C' and length(\"FIELD_ID\") = 3) "
                                                                    + "and (\"SODU_TYPE\" > 0) "
                                                                    + "and \"CHON\" = true "
                                                                    + "order by \"FIELD_ID\"");
                //Chỉ lấy 1 cột số dư và lấy đầu theo sắp xếp các cột, vd 1 ở c1 2 ở c3, thi lấy số dư ở c1
                if (dtCheckSodu.Rows.Count > 0)
                {
                    string ColName = dtCheckSodu.Rows[0]["FIELD_ID"].ToString();
                    // Sodu_type stays "" when no row is found, and any value other than "3" makes
                    // the method return an empty dataset right after these checks.
                    Sodu_type = dtCheckSodu.Rows[0]["SODU_TYPE"].ToString();
                    if (dtCheckSodu.Rows[0]["ADDLKEKDAU"].ToString().ToLower() != "true")
                    {
                        htCotSodu_LuyKe["luykekhoidau"] = "false";
                    }
                    if (dtCheckSodu.Rows[0]["ADDLKEDNAM"].ToString().ToLower() != "true")
                    {
                        htCotSodu_LuyKe["luykedaunam"] = "false";
                    }
                }
                else if (dtCheckSodu.Rows.Count == 0)//neu ko co dong nao thi sodu = false
                {
                    htCotSodu_LuyKe["sodu"] = "false";
                    htCotSodu_LuyKe["luykekhoidau"] = htCotSodu_LuyKe["luykedaunam"] = "false";
                }
                //Ket thuc lay tham so//
                if (Sodu_type != "3")
                {
                    //return ds rong//
                    return ds;
                }
                #endregion
                #region lay dk chung
                Hashtable htNSLID_THOIGIAN = CSupportForDR_THQT.getHtNGUONSL_ID__THOI_GIAN(htNSLID_NoCo);
                // Clone gives the condition columns without rows; row is a blank template, so
                // every generated row starts empty.
                DataTable dtDieukien = m_dtDieukien.Clone();
                DataRow row = dtDieukien.NewRow();
                string cotPS = "";
                if (tencotPSCo_NKSC != "")
                {
                    cotPS = Convert.ToInt32(tencotPSCo_NKSC.Substring(1)).ToString();
                }
                string cotnhom = "";
                if (tvGroup.Nodes.Count > 0)
                {
                    cotnhom = Convert.ToInt32(tvGroup.Nodes[0].Name.Substring(1)).ToString();
                }
                // Six groups of synthetic rows are numbered 1 to 6 through COLUMNS_ID: opening
                // debit and credit, closing debit and credit, year-to-date debit and credit; each
                // sets the code column to an empty string.
                createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDDK_No, row, "child", cotMaDM, "", 1);
                createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDDK_Co, row, "child", cotMaDM, "", 2);
                createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDCK_No, row, "child", cotMaDM, "", 3);
                createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDCK_Co, row, "child", cotMaDM, "", 4);
                createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tudaunam_No, row, "child", cotMaDM, "", 5);
                createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tudaunam_Co, row, "child", cotMaDM, "", 6);

                // Names given to the three result tables, one per pair of groups.
                Hashtable ht = new Hashtable();
                ht.Add(1, "SDDK");
                ht.Add(2, "SDCK");
                ht.Add(3, "LK_Tudaunam");
                if (dtDieukien.Columns.Contains(cotMaDM))
                {
                    dtDieukien.TableName = "SoDu";
                    // Each pass selects groups 2i+1 and 2i+2 (1-2, 3-4, 5-6), renumbers 3 and 5 to
                    // 1 and 4 and 6 to 2 so every result has the same columns, and adds a blank
                    // last row that createTableSource_SoduLK skips as the shared row.
                    for (int i = 0; i < 3; i++)
                    {
                        string dkTimKiem = "COLUMNS_ID = " + Convert.ToString(2 * i + 1) + " or " + "COLUMNS_ID = " + Convert.ToString(2 * i + 2);
                        DataTable dtNhom = CSupportForDR_THQT.SelectDataTable(dtDieukien, dkTimKiem, "");
                        DataRow themROW = dtNhom.NewRow();
                        dtNhom.Rows.Add(themROW);
                        for (int j = 0; j < dtNhom.Rows.Count; j++)
                        {
                            if (dtNhom.Rows[j]["COLUMNS_ID"].ToString() == "3" || dtNhom.Rows[j]["COLUMNS_ID"].ToString() == "5")
                            {
                                dtNhom.Rows[j]["COLUMNS_ID"] = "1";
                            }
                            else if (dtNhom.Rows[j]["COLUMNS_ID"].ToString() == "4" || dtNhom.Rows[j]["COLUMNS_ID"].ToString() == "6")
                            {
                                dtNhom.Rows[j]["COLUMNS_ID"] = "2";
                            }
                        }
                        DataTable dtS = getDtSodu_LuyKe_NKSC(dtNhom);
                        dtS.TableName = ht[i + 1].ToString();
                        if (!ds.Tables.Contains(dtS.TableName))
                        {
                            //Xoa so am//
                            for (int j = 0; j < dtS.Rows.Count; j++)
                            {
                                // Negative values in the first four columns are blanked; a table
                                // with fewer than four columns throws, and the error path returns
                                // what was gathered so far.
                                for (int c = 0; c < 4; c++)
                                {
                                    if (dtS.Rows[j][c].ToString().Trim().StartsWith("-"))
                                    {
                                        dtS.Rows[j][c] = " ";
                                    }
                                }

                            }
                            ds.Tables.Add(dtS);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
                return ds;
            }
            return ds;
        }
        /// <summary>
        /// The NKSC balance tables go through the same evaluation as any other condition set.
        /// </summary>
        public DataTable getDtSodu_LuyKe_NKSC(DataTable dtDieukien)
        {
            return createTableSource_SoduLK(dtDieukien);
        }
        #endregion

        #region Cac ham Sophutheodoi
        /// <summary>
        /// BẢNG SỐ DƯ sổ theo dõi TK chi tiết
        /// </summary>
        public DataSet getDsSodu_LuyKe()
        {
            // Balance tables for detail ledgers: collects balance, year-to-date and inception
            // columns from frmRpViewer_THQT.dtDKSodu_LK, records them and their on/off flags in
            // htCotSodu_LuyKe, groups the condition rows per column, and evaluates four condition
            // sets through getDtSodu_LuyKe into SDDK and SDCK (negatives blanked), LK_Tudaunam and
            // LK_Tukhoidau. With exactly one grouping node, that column's own balance side and
            // conditions are passed along. Errors show an alert and return the tables built so
            // far.
            DataSet ds = new DataSet();
            try
            {
                ArrayList arrSodu = new ArrayList();
                ArrayList arrSodu_number = new ArrayList();
                // Fifteen keys are reset: three pairs of column ids and nine flags for balance,
                // inception and year-to-date; "cotSodu", "cotLKDN" or "cotLKKD" keys beyond 2 are
                // added by the indexer when more columns exist.
                htCotSodu_LuyKe.Clear();
                htCotSodu_LuyKe.Add("cotSodu1", "");
                htCotSodu_LuyKe.Add("cotSodu2", "");
                htCotSodu_LuyKe.Add("cotLKKD1", "");
                htCotSodu_LuyKe.Add("cotLKKD2", "");
                htCotSodu_LuyKe.Add("cotLKDN1", "");
                htCotSodu_LuyKe.Add("cotLKDN2", "");
                htCotSodu_LuyKe.Add("sodu", "true");
                htCotSodu_LuyKe.Add("sodu1", "true");
                htCotSodu_LuyKe.Add("sodu2", "true");
                htCotSodu_LuyKe.Add("luykekhoidau", "true");
                htCotSodu_LuyKe.Add("luykekhoidau1", "true");
                htCotSodu_LuyKe.Add("luykekhoidau2", "true");
                htCotSodu_LuyKe.Add("luykedaunam", "true");
                htCotSodu_LuyKe.Add("luykedaunam1", "true");
                htCotSodu_LuyKe.Add("luykedaunam2", "true");
                // Balance columns with SODU_TYPE above 0; their ids and types go into two lists
                // that stay aligned by index.
                DataTable dtSodu = CSupportForDR_THQT.SelectDataTable(frmRpViewer_THQT.dtDKSodu_LK, "SODU_TYPE > 0", "");
                for (int i = 1; i <= dtSodu.Rows.Count; i++)
                {
                    arrSodu.Add(dtSodu.Rows[i - 1]["FIELD_ID"].ToString());
                    arrSodu_number.Add(dtSodu.Rows[i - 1]["SODU_TYPE"].ToString());
                    htCotSodu_LuyKe["cotSodu" + i] = dtSodu.Rows[i - 1]["FIELD_ID"].ToString();
                }
                m_arrCotSodu.Clear();
                m_arrCotSodu = (ArrayList)arrSodu.Clone();
                //cai nay danh cho cot truong hop so sach chi tiet.quan trong: them cac cot chan le: 31->99
                string cotPS = "";
                // When the detail ledger groups on a balance column, the split columns C31 to C99
                // count as balance columns as well.
                if (Loaibieu == 2 && tvGroup.Nodes.Count > 0)
                {
                    cotPS = tvGroup.Nodes[0].Name;
                }
                if (cotPS != "" && m_arrCotSodu.Contains(cotPS))
                {
                    for (int i = 31; i < 100; i++)
                    {
                        m_arrCotSodu.Add("C" + i);
                    }
                }
                //
                DataTable dtLKDN = CSupportForDR_THQT.SelectDataTable(frmRpViewer_THQT.dtDKSodu_LK, "ADDLKEDNAM = true", "");
                DataTable dtLKKD = CSupportForDR_THQT.SelectDataTable(frmRpViewer_THQT.dtDKSodu_LK, "ADDLKEKDAU = true", "");
                m_arrCotLKDN.Clear();
                m_arrCotLKKD.Clear();
                ArrayList arrLKDN = new ArrayList();
                for (int i = 1; i <= dtLKDN.Rows.Count; i++)
                {
                    htCotSodu_LuyKe["cotLKDN" + i] = dtLKDN.Rows[i - 1]["FIELD_ID"].ToString();
                    arrLKDN.Add(Convert.ToInt32(htCotSodu_LuyKe["cotLKDN" + i].ToString().Substring(1)).ToString());
                    m_arrCotLKDN.Add(dtLKDN.Rows[i - 1]["FIELD_ID"].ToString());
                }
                //cai nay danh cho cot truong hop so sach chi tiet.quan trong: them cac cot chan le: 31->99
                if (cotPS != "" && m_arrCotLKDN.Contains(cotPS))
                {
                    for (int i = 31; i < 100; i++)
                    {
                        m_arrCotLKDN.Add("C" + i);
                    }
                }
                //
                ArrayList arrLKKD = new ArrayList();
                for (int i = 1; i <= dtLKKD.Rows.Count; i++)
                {
                    htCotSodu_LuyKe["cotLKKD" + i] = dtLKKD.Rows[i - 1]["FIELD_ID"].ToString();
                    arrLKKD.Add(Convert.ToInt32(htCotSodu_LuyKe["cotLKKD" + i].ToString().Substring(1)).ToString());
                    m_arrCotLKKD.Add(dtLKKD.Rows[i - 1]["FIELD_ID"].ToString());
                }
                //cai nay danh cho cot truong hop so sach chi tiet.quan trong: them cac cot chan le: 31->99
                if (cotPS != "" && m_arrCotLKKD.Contains(cotPS))
                {
                    for (int i = 31; i < 100; i++)
                    {
                        m_arrCotLKKD.Add("C" + i);
                    }
                }
                //
                #region kiem tra xem tt kh co ko
                if (dtSodu.Rows.Count == 0)//neu ko co dong nao thi sodu = false
                {
                    // Flags are turned off when no column of a kind exists; with two or more
                    // columns only the first two decide the numbered flags, and the general flag
                    // goes off only when both are off.
                    htCotSodu_LuyKe["sodu"] = "false";
                    htCotSodu_LuyKe["sodu1"] = htCotSodu_LuyKe["sodu2"] = "false";
                }
                else if (dtSodu.Rows.Count == 1)
                {
                    if (dtSodu.Rows[0]["SODU_TYPE"].ToString() == "0")
                    {
                        htCotSodu_LuyKe["sodu"] = "false";
                        htCotSodu_LuyKe["sodu1"] = htCotSodu_LuyKe["sodu2"] = "false";
                    }
                }
                else if (dtSodu.Rows.Count >= 2)
                {
                    if (dtSodu.Rows[0]["SODU_TYPE"].ToString() == "0" && dtSodu.Rows[1]["SODU_TYPE"].ToString() == "0")
                    {
                        htCotSodu_LuyKe["sodu"] = "false";
                    }
                    if (dtSodu.Rows[0]["SODU_TYPE"].ToString() == "0")
                    {
                        htCotSodu_LuyKe["sodu1"] = "false";
                    }
                    if (dtSodu.Rows[1]["SODU_TYPE"].ToString() == "0")
                    {
                        htCotSodu_LuyKe["sodu2"] = "false";
                    }
                }
                if (dtLKKD.Rows.Count == 0)//neu ko co dong nao thi sodu = false
                {
                    htCotSodu_LuyKe["luykekhoidau"] = "false";
                    htCotSodu_LuyKe["luykekhoidau1"] = htCotSodu_LuyKe["luykekhoidau2"] = "false";
                }
                else if (dtLKKD.Rows.Count == 1)
                {
                    if (dtLKKD.Rows[0]["ADDLKEKDAU"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykekhoidau"] = "false";
                        htCotSodu_LuyKe["luykekhoidau1"] = htCotSodu_LuyKe["luykekhoidau2"] = "false";
                    }
                }
                else if (dtLKKD.Rows.Count >= 2)
                {
                    if (dtLKKD.Rows[0]["ADDLKEKDAU"].ToString().ToLower() == "false" && dtLKKD.Rows[1]["ADDLKEKDAU"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykekhoidau"] = "false";
                    }
                    if (dtLKKD.Rows[0]["ADDLKEKDAU"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykekhoidau1"] = "false";
                    }
                    if (dtLKKD.Rows[1]["ADDLKEKDAU"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykekhoidau2"] = "false";
                    }
                }
                if (dtLKDN.Rows.Count == 0)//neu ko co dong nao thi sodu = false
                {
                    htCotSodu_LuyKe["luykedaunam"] = "false";
                    htCotSodu_LuyKe["luykedaunam1"] = htCotSodu_LuyKe["luykedaunam2"] = "false";
                }
                else if (dtLKDN.Rows.Count == 1)
                {
                    if (dtLKDN.Rows[0]["ADDLKEDNAM"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykedaunam"] = "false";
                        htCotSodu_LuyKe["luykedaunam1"] = htCotSodu_LuyKe["luykedaunam2"] = "false";
                    }
                }
                else if (dtLKDN.Rows.Count >= 2)
                {
                    if (dtLKDN.Rows[0]["ADDLKEDNAM"].ToString().ToLower() == "false" && dtLKDN.Rows[1]["ADDLKEDNAM"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykedaunam"] = "false";
                    }
                    if (dtLKDN.Rows[0]["ADDLKEDNAM"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykedaunam1"] = "false";
                    }
                    if (dtLKDN.Rows[1]["ADDLKEDNAM"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykedaunam2"] = "false";
                    }
                }
                #endregion
                ArrayList arrSodu_nhom = new ArrayList();//arrSodu là id cot, arrSodu_nhom là so thu tu cot
                for (int i = 0; i < arrSodu.Count; i++)
                {
                    arrSodu_nhom.Add(Convert.ToInt32(arrSodu[i].ToString().Substring(1)).ToString());
                }
                // Balance types become side strings: 0 "", 1 "N", 2 "C", 3 "N+C-", 4 "N-C+".
                ArrayList arrNoCo = new ArrayList();
                for (int i = 0; i < arrSodu_number.Count; i++)
                {
                    switch (arrSodu_number[i].ToString())
                    {
                        case "0":
                            arrNoCo.Add("");
                            break;
                        case "1":
                            arrNoCo.Add("N");
                            break;
                        case "2":
                            arrNoCo.Add("C");
                            break;
                        case "3":
                            arrNoCo.Add("N+C-");
                            break;
                        case "4":
                            arrNoCo.Add("N-C+");
                            break;
                    }
                }
                //
                DataTable dtDieukien = m_dtDieukien.Copy();
                // One empty table per balance column, named by its numeric id, to collect that
                // column's condition rows; the same is done for year-to-date and inception
                // columns.
                DataSet dsCot = new DataSet();
                for (int i = 0; i < arrSodu_nhom.Count; i++)//trong cot chinh nay/////
                {
                    DataTable dt = dtDieukien.Clone();
                    dt.TableName = arrSodu_nhom[i].ToString();
                    dsCot.Tables.Add(dt);
                }
                DataSet dsCot_LKDN = new DataSet();
                for (int i = 0; i < arrLKDN.Count; i++)
                {
                    DataTable dt = dtDieukien.Clone();
                    dt.TableName = arrLKDN[i].ToString();
                    dsCot_LKDN.Tables.Add(dt);
                }
                DataSet dsCot_LKKD = new DataSet();
                for (int i = 0; i < arrLKKD.Count; i++)
                {
                    DataTable dt = dtDieukien.Clone();
                    dt.TableName = arrLKKD[i].ToString();
                    dsCot_LKKD.Tables.Add(dt);
                }
                // Clears the name, date filter and data source of every row, since the signed
                // source lists supply them later, then copies each row into the tables of the
                // columns it belongs to. Walking backwards puts rows into each table in reverse
                // order.
                for (int i = dtDieukien.Rows.Count - 1; i >= 0; i--)//trong cot nho nay/////
                {
                    //clear cot
                    dtDieukien.Rows[i]["TEN_GOI"] = dtDieukien.Rows[i]["THOI_GIAN"] = dtDieukien.Rows[i]["NGUON_SL"] = DBNull.Value;
                    if (arrSodu_nhom.Contains(dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()))
                    {
                        DataRow newRow = dsCot.Tables[dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()].NewRow();
                        newRow.ItemArray = dtDieukien.Rows[i].ItemArray;
                        dsCot.Tables[dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()].Rows.Add(newRow);
                    }
                    if (arrLKDN.Contains(dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()))
                    {
                        DataRow newRow = dsCot_LKDN.Tables[dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()].NewRow();
                        newRow.ItemArray = dtDieukien.Rows[i].ItemArray;
                        dsCot_LKDN.Tables[dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()].Rows.Add(newRow);
                    }
                    if (arrLKKD.Contains(dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()))
                    {
                        DataRow newRow = dsCot_LKKD.Tables[dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()].NewRow();
                        newRow.ItemArray = dtDieukien.Rows[i].ItemArray;
                        dsCot_LKKD.Tables[dtDieukien.Rows[i]["COLUMNS_ID"].ToString().Trim()].Rows.Add(newRow);
                    }
                }
                //Lấy loại sổ dư//
                Hashtable htNSLID_THOIGIAN = CSupportForDR_THQT.getHtNGUONSL_ID__THOI_GIAN(htNSLID_NoCo);
                // remove cột ko chuẩn
                for (int i = dtDieukien.Rows.Count - 1; i >= 0; i--)
                {
                    // Rows tied to a form code are removed; the rows left serve as the shared rows
                    // of the four balance sets.
                    if (dtDieukien.Rows[i]["MA_BIEU"].ToString() != "")
                    {
                        dtDieukien.Rows.RemoveAt(i);
                    }
                }
                //
                string colMaGoc = "";
                string colSodu = "";
                DataTable newTable = new DataTable();
                // With a single grouping node on a detail ledger, the grouping column's balance
                // side and condition rows are picked, and colMaGoc keeps its numeric id for the
                // cumulative lookups.
                if (Loaibieu == 2 && tvGroup.Nodes.Count == 1)
                {
                    string idColSodu = tvGroup.Nodes[0].Name;
                    if (dsCot.Tables.Count > 0 && arrSodu.Count > 0)
                    {
                        for (int i = 0; i < arrSodu.Count; i++)
                        {
                            if (arrSodu[i].ToString() == idColSodu)
                            {
                                colSodu = arrNoCo[i].ToString();
                                newTable = dsCot.Tables[i].Copy();
                                break;
                            }
                        }
                    }
                    colMaGoc = Convert.ToInt32(idColSodu.Substring(1)).ToString();
                }
                // The table name tells getDtSodu_LuyKe which source lists to add; the result is
                // stored as SDDK.
                DataTable table1 = dtDieukien.Copy();
                table1.TableName = "SoDuDauKy";
                DataTable sdCuoiKyTable;
                if (arrNoCo.Count > 0)
                {
                    sdCuoiKyTable = getDtSodu_LuyKe(arrNoCo, colSodu, htNSLID_THOIGIAN, table1, dsCot, newTable);
                }
                else
                {
                    sdCuoiKyTable = new DataTable();
                }
                sdCuoiKyTable.TableName = "SDDK";
                if (!ds.Tables.Contains("SDDK"))
                {
                    //Xoa so am//
                    for (int k = 0; k < sdCuoiKyTable.Rows.Count; k++)
                    {
                        // Negative results are shown as blank in the balance tables.
                        for (int i = 0; i < sdCuoiKyTable.Columns.Count; i++)
                        {
                            if (sdCuoiKyTable.Rows[k][i].ToString().Trim().StartsWith("-"))
                            {
                                sdCuoiKyTable.Rows[k][i] = " ";
                            }
                        }

                    }
                    ds.Tables.Add(sdCuoiKyTable);
                }
                DataTable table2 = dtDieukien.Copy();
                table2.TableName = "SoDuCuoiKy";
                DataTable sdCuoiKyTable_LKDN;
                if (arrNoCo.Count > 0)
                {
                    // Closing balances use the same columns with the closing lists and are stored
                    // as SDCK.
                    sdCuoiKyTable_LKDN = getDtSodu_LuyKe(arrNoCo, colSodu, htNSLID_THOIGIAN, table2, dsCot, newTable);
                }
                else
                {
                    sdCuoiKyTable_LKDN = new DataTable();
                }
                sdCuoiKyTable_LKDN.TableName = "SDCK";
                if (!ds.Tables.Contains("SDCK"))
                {
                    //Xoa so am//
                    for (int k = 0; k < sdCuoiKyTable_LKDN.Rows.Count; k++)
                    {
                        for (int i = 0; i < sdCuoiKyTable_LKDN.Columns.Count; i++)
                        {
                            if (sdCuoiKyTable_LKDN.Rows[k][i].ToString().Trim().StartsWith("-"))
                            {
                                sdCuoiKyTable_LKDN.Rows[k][i] = " ";
                            }
                        }

                    }
                    ds.Tables.Add(sdCuoiKyTable_LKDN);
                }
                DataTable table3 = dtDieukien.Copy();
                table3.TableName = "LuyKe_tudaunam";
                DataTable table3_LKDN = new DataTable();
                // Picks the grouping column's own year-to-date conditions when it has any; the
                // dataset of all year-to-date columns decides which rows are added.
                if (arrLKDN.Count > 0 && dsCot_LKDN.Tables.Count > 0)
                {
                    for (int i = 0; i < arrLKDN.Count; i++)
                    {
                        if (arrLKDN[i].ToString() == colMaGoc)
                        {
                            table3_LKDN = dsCot_LKDN.Tables[i].Copy();
                            break;
                        }
                    }
                }
                //luy ke dau nam
                DataTable LKDN_of_codef_or_codemuc = getDtSodu_LuyKe(null, colSodu, htNSLID_THOIGIAN, table3, dsCot_LKDN, table3_LKDN);
                LKDN_of_codef_or_codemuc.TableName = "LK_Tudaunam";
                if (!ds.Tables.Contains("LK_Tudaunam"))
                {
                    ds.Tables.Add(LKDN_of_codef_or_codemuc);
                }
                //
                DataTable table4 = dtDieukien.Copy();
                table4.TableName = "LuyKe_tukhoidau";
                DataTable table4_LKKD = new DataTable();
                if (arrLKKD.Count > 0 && dsCot_LKKD.Tables.Count > 0)
                {
                    for (int i = 0; i < arrLKKD.Count; i++)
                    {
                        if (arrLKKD[i].ToString() == colMaGoc)
                        {
                            table4_LKKD = dsCot_LKKD.Tables[i].Copy();
                            break;
                        }
                    }
                }
                //luy ke tu khoi dau
                DataTable LKKD_is_for_codefandcodemuc = getDtSodu_LuyKe(null, colSodu, htNSLID_THOIGIAN, table4, dsCot_LKKD, table4_LKKD);
                LKKD_is_for_codefandcodemuc.TableName = "LK_Tukhoidau";
                if (!ds.Tables.Contains("LK_Tukhoidau"))
                {
                    ds.Tables.Add(LKKD_is_for_codefandcodemuc);
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
                return ds;
            }
            return ds;
        }
        /// <summary>
        /// arrNoCo là loại số dư của từng cột (nợ, có, nợ+có-...),
        /// ham nay dung return 1 bang
        /// </summary>
        private DataTable getDtSodu_LuyKe(ArrayList arrNoCo, string NoCo_sodu, Hashtable htNSLID_THOIGIAN, DataTable dtDieukien, DataSet dsCot, DataTable dtCotduocchia)
        {
            #region Thêm điều kiện theo loại bảng
            // Adds synthetic condition rows to dtDieukien for every column table in dsCot, picking
            // the source list by dtDieukien's name: for SoDuDauKy and SoDuCuoiKy by the column's
            // balance side in arrNoCo, paired with dsCot.Tables by position because both follow
            // the balance column order; for the two cumulative names by NO_CO of the column's
            // first row. It then moves the shared row last and evaluates the set. Empty column
            // tables, or an empty dtDieukien, add nothing.
            if (dtDieukien.TableName == "SoDuDauKy")
            {
                for (int h = 0; h < dsCot.Tables.Count; h++)
                {
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[h].Rows.Count > 0)//2 dòng số dư đầu kỳ nợ/có
                    {
                        if (arrNoCo[h].ToString() == "N" || arrNoCo[h].ToString() == "N+C-")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDDK_No, dsCot.Tables[h], "parent", "", "");
                        }
                        else if (arrNoCo[h].ToString() == "C" || arrNoCo[h].ToString() == "N-C+")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDDK_Co, dsCot.Tables[h], "parent", "", "");
                        }
                    }
                }
            }
            else if (dtDieukien.TableName == "SoDuCuoiKy")
            {
                for (int h = 0; h < dsCot.Tables.Count; h++)
                {
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[h].Rows.Count > 0)
                    {
                        if (arrNoCo[h].ToString() == "N" || arrNoCo[h].ToString() == "N+C-")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDCK_No, dsCot.Tables[h], "parent", "", "");
                        }
                        else if (arrNoCo[h].ToString() == "C" || arrNoCo[h].ToString() == "N-C+")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDCK_Co, dsCot.Tables[h], "parent", "", "");
                        }
                    }
                }
            }
            else if (dtDieukien.TableName == "LuyKe_tudaunam")
            {
                for (int h = 0; h < dsCot.Tables.Count; h++)
                {
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[h].Rows.Count > 0)
                    {
                        if (dsCot.Tables[h].Rows[0]["NO_CO"].ToString() == "N")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tudaunam_No, dsCot.Tables[h], "parent", "", "");
                        }
                        else if (dsCot.Tables[h].Rows[0]["NO_CO"].ToString() == "C")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tudaunam_Co, dsCot.Tables[h], "parent", "", "");
                        }
                    }
                }
            }
            else if (dtDieukien.TableName == "LuyKe_tukhoidau")
            {
                for (int h = 0; h < dsCot.Tables.Count; h++)
                {
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[h].Rows.Count > 0)
                    {
                        if (dsCot.Tables[h].Rows[0]["NO_CO"].ToString() == "N")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tukhoidau_No, dsCot.Tables[h], "parent", "", "");
                        }
                        else if (dsCot.Tables[h].Rows[0]["NO_CO"].ToString() == "C")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tukhoidau_Co, dsCot.Tables[h], "parent", "", "");
                        }
                    }
                }
            }
            #endregion
            #region dua dong chung xuong cuoi
            // The first row without PR_KEY becomes the last row, which createTableSource_SoduLK
            // treats as shared and does not query.
            int odong_row = -1;
            for (int i = 0; i < dtDieukien.Rows.Count; i++)
            {
                if (dtDieukien.Rows[i]["PR_KEY"].ToString() == "")
                {
                    odong_row = i;
                    break;
                }
            }
            if (odong_row != -1)
            {
                CSupportForDR_THQT.setRowIndexInDTable(dtDieukien, odong_row, dtDieukien.Rows.Count - 1);
            }
            #endregion

            return createTableSource_SoduLK(dtDieukien);
        }
        /// <summary>
        /// Evaluates a condition set like getDataTableSource does for its columns: groups rows by
        /// COLUMNS_ID (skipping the last, shared row), queries each column, sums unions, joins the
        /// per-column tables and applies currency and unit scaling. Empty values become "0" and an
        /// empty query gets one placeholder row, so every column appears in the join. Unnamed sets
        /// on single-group detail ledgers collect codes into arrMa_Sodu and return early; named
        /// balance sets are split per code and collapsed into one total row.
        /// </summary>
        public DataTable createTableSource_SoduLK(DataTable dtDieukien)
        {
            DataTable dtable = new DataTable();
            try
            {
                #region Lấy danh sách column id
                TreeView tvdieukien = new TreeView();
                for (int i = 0; i < dtDieukien.Rows.Count - 1; i++)
                {
                    DataRow row = dtDieukien.Rows[i];
                    if (row != null)
                    {
                        string str = row["COLUMNS_ID"].ToString().Trim();
                        if (str != "")
                        {
                            // Same tree layout as in getDataTableSource: parent Name is the column
                            // id, child Name the row index, child Text CONG_TRU + NO_CO.
                            if (!tvdieukien.Nodes.ContainsKey(str)) tvdieukien.Nodes.Add(str, i.ToString());//id column
                            tvdieukien.Nodes[str].Nodes.Add(i.ToString(), row["CONG_TRU"].ToString() + row["NO_CO"].ToString());
                        }
                    }
                }
                #endregion
                DataSet ds = new DataSet();// để join số liệu//
                for (int i = 0; i < tvdieukien.Nodes.Count; i++)
                {
                    TreeNode tn = tvdieukien.Nodes[i];
                    DataTable dt = new DataTable();
                    string sql = "";
                    #region Tạo câu sql
                    if (tn.Nodes.Count > 1)
                    {
                        for (int j = 0; j < tn.Nodes.Count; j++)
                        {
                            int index = Convert.ToInt32(tn.Nodes[j].Name);
                            sql += getStrSelectDieukien(dtDieukien, index, "", arrMaNhom);
                            sql += " UNION ALL ";
                        }
                        if (sql.EndsWith(" UNION ALL ")) sql = sql.Substring(0, sql.Length - " UNION ALL ".Length);
                        if (frmRpViewer_THQT.sudung_QueryADataset == true)
                        {
                            dt = QueryADataSet.DsCommand.ExecuteToTable(sql, frmRpViewer_THQT.dsTotalView);
                        }
                        else
                        {
                            dt = m_getData.GetDataTableBySql(sql);
                        }
                        getDtGroupBy_Sum(dt, dt.Columns.Count - 1);//cột giá trị nằm cuối cùng
                    }
                    else if (tn.Nodes[0].Text.Length >= 2)
                    {
                        int index = Convert.ToInt32(tn.Nodes[0].Name);
                        sql = getStrSelectDieukien(dtDieukien, index, "", arrMaNhom);
                        if (frmRpViewer_THQT.sudung_QueryADataset == true)
                        {
                            dt = QueryADataSet.DsCommand.ExecuteToTable(sql, frmRpViewer_THQT.dsTotalView);
                        }
                        else
                        {
                            dt = m_getData.GetDataTableBySql(sql);
                        }
                    }
                    else
                    {
                        continue;
                    }
                    #endregion

                    string strCotId = tn.Name;
                    if (tn.Name.Length == 1)
                    {
                        strCotId = "0" + strCotId;
                    }
                    dt.TableName = "Table_C" + strCotId;
                    int c = dt.Columns.Count - 1;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j][c] != null && dt.Rows[j][c].ToString().EndsWith(".00"))
                        {
                            string str = dt.Rows[j][c].ToString();
                            dt.Rows[j][c] = str.Substring(0, str.Length - ".00".Length);
                        }
                        else if (dt.Rows[j][c] != null && dt.Rows[j][c].ToString().Trim() == "")
                        {
                            // Unlike the main table, empty values become "0" here so balance
                            // figures can be parsed.
                            dt.Rows[j][c] = "0";
                        }
                    }
                    #region khi bảng query rỗng, thêm dòng rỗng
                    // A query with no rows gets one row with "0" in text columns and null
                    // elsewhere, so the join still creates its column.
                    if (dt.Rows.Count == 0)
                    {
                        DataRow newrow = dt.NewRow();
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (dt.Columns[j].DataType == typeof(string))
                            {
                                newrow[dt.Columns[j].ColumnName] = "0";
                            }
                            else
                            {
                                newrow[dt.Columns[j].ColumnName] = DBNull.Value;
                            }
                        }
                        dt.Rows.Add(newrow);
                    }
                    #endregion
                    ds.Tables.Add(dt);
                }

                if (ds.Tables.Count > 0)//join column 2 bang voi nhau//
                {
                    if (tvGroup.Nodes.Count <= 0)
                    {
                        // Without grouping, the form "1439250550" still joins by its key columns;
                        // other forms reduce each table to its first cell.
                        if (Mabieu == "1439250550" || Ma_MauBC == "1439250550") dtable = joinDataTables(ds);
                        else dtable = joinDataTablesNotColMa(ds);//vi ko co ma nen khong the join//
                    }
                    else
                    {
                        //xoa cac column nhom khac truoc khi join//
                        if (frmRpViewer_THQT.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                        {
                            // Grouping code columns other than the first main grouping code are
                            // removed from each table before joining, so rows are keyed by that
                            // code alone.
                            ArrayList arr = (ArrayList)arrMaNhom.Clone();
                            if (arr.Contains(tvGroup.Nodes[0].Nodes[0].Text)) arr.Remove(tvGroup.Nodes[0].Nodes[0].Text);
                            for (int i = 0; i < ds.Tables.Count; i++)
                            {
                                for (int j = ds.Tables[i].Columns.Count - 1; j >= 0; j--)
                                {
                                    if (arr.Contains(ds.Tables[i].Columns[j].ColumnName))
                                    {
                                        ds.Tables[i].Columns.Remove(ds.Tables[i].Columns[j].ColumnName);
                                    }
                                }
                            }
                        }
                        dtable = joinDataTables(ds);
                        // Rows whose grouping code is "0" or blank are dropped, which also removes
                        // the placeholder rows of empty queries.
                        for (int i = dtable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dtable.Rows[i][tvGroup.Nodes[0].Nodes[0].Text].ToString() == "0"
                                || dtable.Rows[i][tvGroup.Nodes[0].Nodes[0].Text].ToString().Trim() == "")
                            {
                                dtable.Rows.RemoveAt(i);
                            }
                        }
                    }
                }
                #region Riêng cho số dư đầu kỳ nhật ký//
                if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")
                {
                    // For the opening balances of the form "1439250550", TYGIA_HT becomes C01,
                    // rows without a currency code are removed, and C03, C05 and C07 of the first
                    // row become C01 multiplied by C02, C04 and C06; with C01 23000 and C02 10,
                    // C03 is 230000. Blank factors count as 0.
                    if (dtDieukien.TableName == "SoDuDauKy"
                        && dtable.Columns.Contains("TYGIA_HT") && dtable.Columns.Contains("C01") == false)
                    {
                        dtable.Columns["TYGIA_HT"].ColumnName = "C01";
                        if (dtable.Columns.Contains("C03") == false && dtable.Columns.Contains("C03") == false && dtable.Columns.Contains("C07") == false)
                        {
                            dtable.Columns.Add("C03"); dtable.Columns.Add("C05"); dtable.Columns.Add("C07");
                            for (int i = dtable.Rows.Count - 1; i >= 0; i--)
                            {
                                if (dtable.Rows[i]["MA_NTE"].ToString().Trim() == "0"
                                    || dtable.Rows[i]["MA_NTE"].ToString().Trim() == "")
                                {
                                    dtable.Rows.RemoveAt(i);
                                }
                            }
                            if (dtable.Rows.Count > 0 && dtable.Columns.Contains("MA_NTE"))
                            {
                                if (dtable.Rows[0]["C01"].ToString().Trim() == "")
                                {
                                    dtable.Rows[0]["C01"] = "0";
                                }
                                if (dtable.Columns.Contains("C02") && dtable.Rows[0]["C02"].ToString().Trim() == "")
                                {
                                    dtable.Rows[0]["C02"] = "0";
                                }
                                if (dtable.Columns.Contains("C04") && dtable.Rows[0]["C04"].ToString().Trim() == "")
                                {
                                    dtable.Rows[0]["C04"] = "0";
                                }
                                if (dtable.Columns.Contains("C06") && dtable.Rows[0]["C06"].ToString().Trim() == "")
                                {
                                    dtable.Rows[0]["C06"] = "0";
                                }
                                dtable.Rows[0]["C03"] = (Convert.ToDouble(dtable.Rows[0]["C01"].ToString()) * Convert.ToDouble(dtable.Rows[0]["C02"].ToString())).ToString();
                                dtable.Rows[0]["C05"] = (Convert.ToDouble(dtable.Rows[0]["C01"].ToString()) * Convert.ToDouble(dtable.Rows[0]["C04"].ToString())).ToString();
                                dtable.Rows[0]["C07"] = (Convert.ToDouble(dtable.Rows[0]["C01"].ToString()) * Convert.ToDouble(dtable.Rows[0]["C06"].ToString())).ToString();
                            }
                        }
                    }
                }
                #endregion
                #region cho so chi tiet
                // Unnamed condition sets on a single-group detail ledger only collect the distinct
                // codes of every queried table into arrMa_Sodu and return the joined table; the
                // scaling at the end is skipped on this path.
                if (dtDieukien.TableName == "" && Loaibieu == 2 && tvGroup.Nodes.Count == 1)
                {
                    string th_Macot = tvGroup.Nodes[0].Nodes[0].Text;
                    // tim ma cua table//
                    for (int i = 0; i < ds.Tables.Count; i++)
                    {
                        if (ds.Tables[i].Columns.Contains(th_Macot))
                        {
                            for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                            {
                                if (!arrMa_Sodu.Contains(ds.Tables[i].Rows[j][th_Macot].ToString()))
                                {
                                    arrMa_Sodu.Add(ds.Tables[i].Rows[j][th_Macot].ToString());
                                }
                            }
                        }
                    }
                    return dtable;
                }
                else if (dtDieukien.TableName != "" && Loaibieu == 2 && tvGroup.Nodes.Count == 1 && dtable.Rows.Count > 0
                        && dtable.Columns.Contains(tvGroup.Nodes[0].Name))
                {
                    // Named balance sets with rows are split per code like the main table, using
                    // the codes already in arrMa, and then collapsed into one total row.
                    string strCot_ten = tvGroup.Nodes[0].Nodes[0].Text;
                    string strCot = tvGroup.Nodes[0].Name;
                    #region Chia theo
                    int ktra_nhomchia2rieng = 0;
                    if (tvGroup.Nodes[0].Nodes[2].Text != "" && tvGroup.Nodes[0].Nodes[2].Text != "0")
                    {
                        ktra_nhomchia2rieng = Convert.ToInt32(tvGroup.Nodes[0].Nodes[2].Text);
                    }
                    #endregion
                    if (frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN == false)
                    {
                        #region sua doi phan nay cho NKSC
                        if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            string strCot_ten1 = "TK_NO";
                            string strCot_ten2 = "TK_CO";
                            strCot_ten1 = strCot_ten2 = strCot_ten;
                            if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            string colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                            }
                            DataSet dsMa = new DataSet();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten1 + " = '' or " + strCot_ten1 + " is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan//
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(" + strCot_ten1 + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten1 + " = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 31);//Nợ khi ghi sổ sẽ luôn là cột lẻ, 31,33,35,...//
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                dtable = joinDataTables(dsMa);
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }

                            //CO
                            if (tencotPSCo_NKSC == "") tencotPSCo_NKSC = "C02";//truong hop khong them duoc cot PS co phia sau//
                            // tencotPSCo_NKSC falls back to "C02" just before this when no credit
                            // column was added in this run.
                            if (dtable.Columns[tencotPSCo_NKSC].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[tencotPSCo_NKSC].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][tencotPSCo_NKSC].ToString();
                            }
                            dsMa = new DataSet();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten2 + " = '' or " + strCot_ten2 + " is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(" + strCot_ten2 + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten2 + " = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 32);//Có khi ghi sổ sẽ luôn là cột chẵn, 32,34,36,...//
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                dtable = joinDataTables(dsMa);
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }
                            // The code column is removed first because the collapse below sums
                            // every column from the first one.
                            if (dtable.Columns.Contains(strCot_ten)) dtable.Columns.Remove(strCot_ten);
                            // A key count of 0 sums each column into row 0 and deletes the rest,
                            // leaving one row of totals per split column.
                            getDtGroupBy_Sum(dtable, 0);
                        }
                        else
                        {
                            if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            string colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                            }
                            DataSet dsMa = new DataSet();
                            htTableName_ColName.Clear();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                if (arrMa[i].ToString() == "")
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan//
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(i + 31);//bắt đầu từ cột 31//
                                htTableName_ColName.Add(dt.TableName, "C" + Convert.ToString(i + 31));
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                dtable = joinDataTables(dsMa);
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }
                            if (dtable.Columns.Contains(strCot_ten)) dtable.Columns.Remove(strCot_ten);
                            getDtGroupBy_Sum(dtable, 0);
                        }
                        #endregion
                    }
                    else if (frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN == true)
                    {
                        if (dtable.Columns.Contains(tencotLKDN_b2))
                        {
                            if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            string colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                            }
                            DataSet dsMa = new DataSet();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 31);//Nợ khi ghi sổ sẽ luôn là cột lẻ, 31,33,35,...//
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                dtable = joinDataTables(dsMa);
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }

                            //CO
                            if (tencotLKDN_b2 == "") tencotLKDN_b2 = "C06";
                            // tencotLKDN_b2 falls back to "C06" just before this when no
                            // year-to-date column was added in this run.
                            if (dtable.Columns[tencotLKDN_b2].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[tencotLKDN_b2].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][tencotLKDN_b2].ToString();
                            }
                            dsMa = new DataSet();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR_THQT.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 32);//Có khi ghi sổ sẽ luôn là cột chẵn, 32,34,36,...//
                                htTableName_ColName.Add(dt.TableName, "C" + Convert.ToString(2 * i + 32));
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                dtable = joinDataTables(dsMa);
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }
                            if (dtable.Columns.Contains(strCot_ten)) dtable.Columns.Remove(strCot_ten);
                            getDtGroupBy_Sum(dtable, 0);
                        }
                    }
                }
                #endregion

                #region Tinh ty gia neu la ngoai te -> thanh tien VND//
                // Same currency and unit scaling as the main table, so balances are expressed in
                // the report's amounts.
                if (frmRpViewer_THQT.tygiaNT > 0 && frmRpViewer_THQT.tygiaNT != 1)
                {
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtable.Columns.Count; j++)
                        {
                            if (dtable.Columns[j].ColumnName.StartsWith("C") && dtable.Columns[j].ColumnName.Length == 3)
                            {
                                string value = dtable.Rows[i][j].ToString().Replace(" ", "");
                                if (value != "")
                                {
                                    double value1 = Convert.ToDouble(value);
                                    dtable.Rows[i][j] = (value1 / frmRpViewer_THQT.tygiaNT).ToString();
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Dinh dang don vi tien USER chon//
                if (frmRpViewer_THQT.donvitinh != 1)
                {
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtable.Columns.Count; j++)
                        {
                            if (dtable.Columns[j].ColumnName.StartsWith("C") && dtable.Columns[j].ColumnName.Length == 3)
                            {
                                string value = dtable.Rows[i][j].ToString().Replace(" ", "");
                                if (value != "")
                                {
                                    double value1 = Convert.ToDouble(value);
                                    dtable.Rows[i][j] = (value1 / frmRpViewer_THQT.donvitinh).ToString();
                                }
                            }
                        }
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
                return dtable;
            }
            return dtable;
        }
        /// <summary>
        /// Appends one row per signed source id to dtable, each a copy of drowChuan with THOI_GIAN
        /// and NO_CO looked up by the id without its sign and CONG_TRU set from the sign (0 for
        /// "+", 1 for "-"); "-11" looks up key "11" and gets CONG_TRU 1. For strType "child" with
        /// an existing cotMa column, the code becomes maso and COLUMNS_ID the column recorded for
        /// maso in htTableName_ColName without its "C". A missing key throws, shows an alert and
        /// keeps the rows already added.
        /// </summary>
        public void createDtDK_by_arrNGUONSL_ID(DataTable dtable, Hashtable htNSLID_THOIGIAN, string[] arrNGUONSL_ID,
                                                DataRow drowChuan, string strType, string cotMa, string maso)
        {
            try
            {
                for (int i = 0; i < arrNGUONSL_ID.Length; i++)
                {
                    DataRow row = dtable.NewRow();
                    #region gán giá trị
                    row.ItemArray = drowChuan.ItemArray;
                    row["THOI_GIAN"] = htNSLID_THOIGIAN[arrNGUONSL_ID[i].Substring(1)].ToString();
                    if (arrNGUONSL_ID[i].StartsWith("+"))//cong tru//
                    {
                        row["CONG_TRU"] = 0;
                    }
                    else if (arrNGUONSL_ID[i].StartsWith("-"))
                    {
                        row["CONG_TRU"] = 1;
                    }
                    row["NO_CO"] = htNSLID_NoCo[arrNGUONSL_ID[i].Substring(1)].ToString();
                    if (strType == "child" && cotMa != "" && dtable.Columns.Contains(cotMa))
                    {
                        row[cotMa] = maso;
                        row["COLUMNS_ID"] = htTableName_ColName[maso].ToString().Substring(1);
                    }
                    #endregion
                    dtable.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
            }
        }
        /// <summary>
        /// Same as the row overload, repeated for every template row of dtChuan. Rows whose DBFS_SL
        /// is "TTKB" use alternate sources while keeping the sign: 10 becomes 107, 12 becomes 106
        /// and 18 becomes 109, so "+12" turns into "+106". The list is restored from its copy for
        /// each template row so one row's substitution does not carry over to the next.
        /// </summary>
        public void createDtDK_by_arrNGUONSL_ID(DataTable dtable, Hashtable htNSLID_THOIGIAN, string[] arrNGUONSL_ID,
                                        DataTable dtChuan, string strType, string cotMa, string maso)
        {
            try
            {
                string[] arrNGUONSL_ID_goc = (string[])arrNGUONSL_ID.Clone();
                for (int j = 0; j < dtChuan.Rows.Count; j++)
                {
                    arrNGUONSL_ID = (string[])arrNGUONSL_ID_goc.Clone();
                    if (dtChuan.Rows[j]["DBFS_SL"].ToString() == "TTKB")
                    {
                        for (int i = 0; i < arrNGUONSL_ID.Length; i++)
                        {
                            if (arrNGUONSL_ID[i].Substring(1) == "10")//(-) PS Nợ lũy kế từ đầu năm
                            {
                                arrNGUONSL_ID[i] = arrNGUONSL_ID[i].Replace("10", "107");
                            }
                            else if (arrNGUONSL_ID[i].Substring(1) == "12")
                            {
                                arrNGUONSL_ID[i] = arrNGUONSL_ID[i].Replace("12", "106");
                            }
                            else if (arrNGUONSL_ID[i].Substring(1) == "18")
                            {
                                arrNGUONSL_ID[i] = arrNGUONSL_ID[i].Replace("18", "109");
                            }

                        }
                    }
                    for (int i = 0; i < arrNGUONSL_ID.Length; i++)
                    {
                        DataRow row = dtable.NewRow();
                        #region gán giá trị
                        row.ItemArray = dtChuan.Rows[j].ItemArray;
                        row["THOI_GIAN"] = htNSLID_THOIGIAN[arrNGUONSL_ID[i].Substring(1)].ToString();
                        if (arrNGUONSL_ID[i].StartsWith("+"))//cong tru//
                        {
                            row["CONG_TRU"] = 0;
                        }
                        else if (arrNGUONSL_ID[i].StartsWith("-"))
                        {
                            row["CONG_TRU"] = 1;
                        }
                        row["NO_CO"] = htNSLID_NoCo[arrNGUONSL_ID[i].Substring(1)].ToString();
                        if (strType == "child" && cotMa != "" && dtable.Columns.Contains(cotMa))
                        {
                            row[cotMa] = maso;
                            row["COLUMNS_ID"] = htTableName_ColName[maso].ToString().Substring(1);
                        }
                        #endregion
                        dtable.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
            }
        }
        /// <summary>
        /// Variant with fixed numbering: COLUMNS_ID comes from columnID instead of
        /// htTableName_ColName, so "child" rows can be numbered before any split column exists.
        /// </summary>
        public void createDtDK_by_arrNGUONSL_ID(DataTable dtable, Hashtable htNSLID_THOIGIAN, string[] arrNGUONSL_ID,
                                        DataRow drowChuan, string strType, string cotMa, string maso, int columnID)
        {
            try
            {
                for (int i = 0; i < arrNGUONSL_ID.Length; i++)
                {
                    DataRow row = dtable.NewRow();
                    #region gán giá trị
                    row.ItemArray = drowChuan.ItemArray;
                    row["THOI_GIAN"] = htNSLID_THOIGIAN[arrNGUONSL_ID[i].Substring(1)].ToString();
                    if (arrNGUONSL_ID[i].StartsWith("+"))//cong tru//
                    {
                        row["CONG_TRU"] = 0;
                    }
                    else if (arrNGUONSL_ID[i].StartsWith("-"))
                    {
                        row["CONG_TRU"] = 1;
                    }
                    row["NO_CO"] = htNSLID_NoCo[arrNGUONSL_ID[i].Substring(1)].ToString();
                    if (strType == "child" && cotMa != "" && dtable.Columns.Contains(cotMa))
                    {
                        row[cotMa] = maso;
                        row["COLUMNS_ID"] = columnID.ToString();
                    }
                    #endregion
                    dtable.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
            }
        }
        #endregion
        
        #region các hàm khác so sánh dữ liệu...
        /// <summary>
        /// Applies each summary row's SO_SANH comparison, e.g. "&gt;=100", to its column by
        /// blanking every value that fails it, so only matching values stay. isCotTudo true handles
        /// columns without a CONGTRUCOT formula and false those with one, letting the caller filter
        /// plain columns before formulas and formula columns after. Any exception ends the
        /// processing without a message.
        /// </summary>
        private void getTableSource_daSosanh(DataTable dtDKsummary, DataTable dtable, bool isCotTudo)
        {

            try
            {
                string[] arrSoSanh = { ">=", "<=", "=", ">", "<", "<>" };
                ArrayList arrCooperation = new ArrayList(arrSoSanh);
                #region ***** So sánh ngang ********************/
                for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                {
                    string strCongthuc = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                    string strSoSanh = dtDKsummary.Rows[i]["SO_SANH"].ToString();
                    string tencot_c_goc = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                    int soPhanTu = 0;
                    double giaTriDem = 0;
                    if (strSoSanh.Trim() == "") continue;
                    if (isCotTudo == true)
                    {
                        if (strCongthuc.Trim() != "") continue;
                    }
                    else
                    {
                        if (strCongthuc.Trim() == "") continue;
                    }

                    // The operator is the first of ">=", "<=", "=", ">", "<" found in the text, so
                    // the two-character operators win over their one-character parts; "<>" is
                    // handled by starting the search at its index.
                    for (int j = strSoSanh.Contains("<>") ? 5 : 0; j < arrSoSanh.Length; j++)
                    {
                        if (strSoSanh.Contains(arrSoSanh[j].ToString()))
                        {
                            soPhanTu = j;
                            break;
                        }
                    }
                    string[] arrStr = strSoSanh.Trim().Split(new string[] { arrSoSanh[soPhanTu].ToString() }, StringSplitOptions.None);
                    // The number after the operator is the threshold, and nothing after it means
                    // 0. With ">=100", 50 is blanked and 150 kept.
                    if (arrStr[1].Trim() != "") giaTriDem = Convert.ToDouble(arrStr[1].Trim());//Neu gia tri so sanh rong thi mac dinh = 0//
                    for (int j = 0; j < dtable.Rows.Count; j++)
                    {
                        string value = dtable.Rows[j][tencot_c_goc].ToString();
                        switch (soPhanTu)
                        {
                            case 0:
                                if (value != "" && Convert.ToDouble(value) < giaTriDem) dtable.Rows[j][tencot_c_goc] = "";
                                break;
                            case 1:
                                if (value != "" && Convert.ToDouble(value) > giaTriDem) dtable.Rows[j][tencot_c_goc] = "";
                                break;
                            case 2:
                                if (value != "" && Convert.ToDouble(value) != giaTriDem) dtable.Rows[j][tencot_c_goc] = "";
                                break;
                            case 3:
                                if (value != "" && Convert.ToDouble(value) <= giaTriDem) dtable.Rows[j][tencot_c_goc] = "";
                                break;
                            case 4:
                                if (value != "" && Convert.ToDouble(value) >= giaTriDem) dtable.Rows[j][tencot_c_goc] = "";
                                break;
                            case 5:
                                if (value != "" && Convert.ToDouble(value) == giaTriDem) dtable.Rows[j][tencot_c_goc] = "";
                                break;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Hàm lấy câu select theo điều kiện lọc trong 1 bảng query tổng hợp
        /// </summary>
        /// <param name="dtDieukien"></param>
        /// <param name="index"></param>
        /// <param name="strAndWhere"></param>
        /// <param name="arrMaNhom"></param>
        /// <returns></returns>
        public string getStrSelectDieukien(DataTable dtDieukien, int index, string strAndWhere, ArrayList arrMaNhom)
        {
            // Builds the aggregate SELECT for condition row index: selects the grouping codes for
            // the row's side, sums the amount (negated for subtracted rows) as "Cxx", adds
            // approval, comparison, date, account and code filters and a GROUP BY over everything
            // selected; detail ledgers add voucher columns. The in-memory engine gets different
            // source names, no CASE wrappers and no double quotes. Errors show an alert and return
            // what was built. The group list is copied because a later step can drop MA_TK for
            // this query only.
            ArrayList arrMaNhom_temp = (ArrayList)arrMaNhom.Clone();
            string sql = "";
            string SoTienStr = "SO_TIEN";
            try
            {
                DataRow row = dtDieukien.Rows[index];
                if (row != null)
                {
                    
                    string maLoaiDT_NO = "";
                    #region check nếu thêm ngày thì đổi khác đi, hiệu quả
                    // A debit row filtered on an empty voucher date with a MA_LOAIDT switches to
                    // the "Empty(ngay_ctu)_NO" date key. MA_LOAIDT is kept for the placeholder
                    // only when that fragment contains "@maloaidt@", and it is cleared on the row,
                    // so any code filter built from MA_LOAIDT below comes out empty. These changes
                    // are written into the condition row itself.
                    if (row["THOI_GIAN"].ToString().Trim() == "Empty(ngay_ctu)" 
                    && row["NO_CO"].ToString().Trim() == "N" 
                    && row["MA_LOAIDT"].ToString().Trim() != "")
                    {
                        row["THOI_GIAN"] = "Empty(ngay_ctu)_NO";
                        if (HtDateFilterString["Empty(ngay_ctu)_NO"].ToString().Contains("@maloaidt@"))
                        {
                            maLoaiDT_NO = row["MA_LOAIDT"].ToString();
                        }
                        row["MA_LOAIDT"] = "";
                    }
                    #endregion
                    ////
                    string maTKNO = "", maTKCO = "";
                    // The row's side decides the main account: debit reads TK_NO as the account
                    // and TK_CO as the counter account, credit the reverse. Any other NO_CO leaves
                    // both empty, which skips account selection and account filters.
                    if (row["NO_CO"].ToString() == "N")
                    {
                        maTKNO = "TK_NO";
                        maTKCO = "TK_CO";
                    }
                    else if (row["NO_CO"].ToString() == "C")
                    {
                        maTKNO = "TK_CO";
                        maTKCO = "TK_NO";
                    }

                    //Select
                    string strSelectChinh = "";
                    if (arrMaNhom_temp.Contains("MA_TK"))
                    {
                        strSelectChinh += "\"" + maTKNO + "\" as \"MA_TK\", ";
                    }
                    if (arrMaNhom_temp.Contains("MA_TKDU"))
                    {
                        strSelectChinh += "\"" + maTKCO + "\" as \"MA_TKDU\", ";
                    }
                    // Other codes read the side-specific column: on a debit row "MA_KMCP" selects
                    // "KMCP_NO" as "MA_KMCP" (Substring(3) drops "MA_"). Codes in arrMaDMChuan2
                    // have no sides and are read as they are. The database form wraps each in CASE
                    // so nulls become '' and group together with blanks.
                    for (int i = 0; i < arrMaNhom_temp.Count; i++)
                    {
                        string ten_ma_Nhom = arrMaNhom_temp[i].ToString();
                        if (ten_ma_Nhom != "MA_TK" && ten_ma_Nhom != "MA_TKDU" && frmRpViewer_THQT.arrMaDMChuan2.Contains(ten_ma_Nhom) == false)
                        {
                            if (row["NO_CO"].ToString() == "N")
                            {
                                if (frmRpViewer_THQT.sudung_QueryADataset == true)
                                {
                                    strSelectChinh = strSelectChinh + "\"" + ten_ma_Nhom.Substring(3) + "_NO\" as \"" + ten_ma_Nhom + "\", ";
                                }
                                else
                                {
                                    strSelectChinh = strSelectChinh + "CASE WHEN \"" + ten_ma_Nhom.Substring(3) + "_NO\" is null THEN '' ELSE \"" + ten_ma_Nhom.Substring(3) + "_NO\" END as \"" + ten_ma_Nhom + "\", ";
                                }
                            }
                            else if (row["NO_CO"].ToString() == "C")
                            {
                                if (frmRpViewer_THQT.sudung_QueryADataset == true)
                                {
                                    strSelectChinh = strSelectChinh + "\"" + ten_ma_Nhom.Substring(3) + "_CO\" as \"" + ten_ma_Nhom + "\", ";
                                }
                                else
                                {
                                    strSelectChinh = strSelectChinh + "CASE WHEN \"" + ten_ma_Nhom.Substring(3) + "_CO\" is null THEN '' ELSE \"" + ten_ma_Nhom.Substring(3) + "_CO\" END as \"" + ten_ma_Nhom + "\", ";
                                }
                            }
                        }
                        else if (ten_ma_Nhom != "MA_TK" && ten_ma_Nhom != "MA_TKDU" && frmRpViewer_THQT.arrMaDMChuan2.Contains(ten_ma_Nhom))//danh muc chuan 2//
                        {
                            if (frmRpViewer_THQT.sudung_QueryADataset == true)
                            {
                                strSelectChinh = strSelectChinh + "\"" + ten_ma_Nhom + "\", ";
                            }
                            else
                            {
                                strSelectChinh = strSelectChinh + "CASE WHEN \"" + ten_ma_Nhom + "\" is null THEN '' ELSE \"" + ten_ma_Nhom + "\" END as \"" + ten_ma_Nhom + "\", ";
                            }
                        }

                    }

                    //Số lượng ngoại tệ//
                    if (row["DBFS_SL"].ToString() == "SL_NTE")
                    {
                        // Foreign-currency quantity rows sum LUONG_NTE and keep only positive
                        // quantities; strAndWhere is a local copy, so the added condition does not
                        // reach the caller.
                        SoTienStr = "LUONG_NTE";
                        strAndWhere += " and (\"LUONG_NTE\" is not null and \"LUONG_NTE\" > 0) ";
                    }
                    else
                    {
                        SoTienStr = "SO_TIEN";
                    }
                    string strSum = "";
                    // Subtracted rows return 0 minus the sum, so adding the rows of a UNION ALL
                    // gives the net value; a CONG_TRU other than 0 or 1 leaves the sum expression
                    // empty.
                    if (row["CONG_TRU"].ToString() == "0")//Neu lay cong
                    {
                        strSum = "sum(\"" + SoTienStr + "\")";
                    }
                    else if (row["CONG_TRU"].ToString() == "1")
                    {
                        strSum = "0-sum(\"" + SoTienStr + "\")";
                    }
                    // The alias pads the id to two digits: COLUMNS_ID 5 gives "C05".
                    string strCot = row["COLUMNS_ID"].ToString();
                    if (strCot.Length == 1)
                    {
                        strCot = "0" + strCot;
                    }
                    //
                    string there_is_duyet_ctu = "";
                    // The in-memory engine compares flags with 1, the database with true.
                    if (frmRpViewer_THQT.Use_DUYET_CTU == true)//Loc chung tu da duyet
                    {
                        if (frmRpViewer_THQT.sudung_QueryADataset == true)
                        {
                            there_is_duyet_ctu = " and \"DA_DUYET\" = 1 ";
                        }
                        else
                        {
                            there_is_duyet_ctu = " and \"DA_DUYET\" = true ";
                        }
                    }
                    string kiem_tra_ttkb = "";
                    if (row["DUYET_TTKB"].ToString().ToLower() == "true")
                    {
                        if (frmRpViewer_THQT.sudung_QueryADataset == true)
                        {
                            kiem_tra_ttkb = " and \"DUYET_TTKB\" = 1 ";
                        }
                        else
                        {
                            kiem_tra_ttkb = " and \"DUYET_TTKB\" = true ";
                        }
                    }
                    //
                    string select_ctu = "";
                    string group_by_select = "";
                    // Detail ledgers list voucher lines, so each query also selects and groups by
                    // voucher id, type, number, dates and description; balance and cumulative sets
                    // (table names starting with "SoDu" or "LuyKe") are excluded.
                    if (Loaibieu == 2 && dtDieukien.TableName.StartsWith("SoDu") == false && dtDieukien.TableName.StartsWith("LuyKe") == false)
                    {
                        #region chi tiet
                        select_ctu = "\"CTKT_ID\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_HT\", \"DIEN_GIAI\", ";
                        group_by_select = "\"CTKT_ID\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_HT\", \"DIEN_GIAI\", ";
                        // The counter account comes from the opposite side: TK_CO for debit rows,
                        // TK_NO otherwise, and MA_TK for SO_NKCH. The in-memory GROUP BY needs the
                        // source column, taken as the five characters after the opening quote,
                        // e.g. "TK_CO"; the database groups by the alias.
                        if (this.arrSelectedCols.Contains("MA_TKDU"))
                        {
                            string temp = "\"TK_NO\" as \"MA_TKDU\", ";
                            if (row["NO_CO"].ToString() == "N")
                            {
                                temp = "\"TK_CO\" as \"MA_TKDU\", ";
                            }
                            if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                            {
                                temp = "\"MA_TK\" as \"MA_TKDU\", ";
                            }
                            select_ctu += temp;
                            //Nhom theo cot goc cua MA_TKDU//
                            if (frmRpViewer_THQT.sudung_QueryADataset == true)
                            {
                                group_by_select = group_by_select + "\"" + temp.Substring(1, 5) + "\", ";
                            }
                            else
                            {
                                group_by_select += "\"MA_TKDU\", ";
                            }
                        }
                        if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH" || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            select_ctu += "\"NO_CO\", \"MA_TNB\", ";
                            group_by_select += "\"NO_CO\", \"MA_TNB\", ";
                        }
                        if (this.arrSelectedCols.Contains("TK_NO") && this.arrSelectedCols.Contains("TK_CO"))
                        {
                            select_ctu += "\"TK_NO\", \"TK_CO\", ";
                            group_by_select += "\"TK_NO\", \"TK_CO\", ";
                        }

                        if ((this.arrSelectedCols.Contains("SO_CTGS") || this.arrSelectedCols.Contains("NGAY_CTGS")))
                        {
                            select_ctu += "\"SO_CTGS\", \"NGAY_CTGS\", ";
                            group_by_select += "\"SO_CTGS\", \"NGAY_CTGS\", ";
                        }

                        // Splits the voucher number into debit and credit columns; the database
                        // groups by their aliases, the in-memory engine repeats the CASE
                        // expressions.
                        if (this.arrSelectedCols.Contains("SO_CTU_NO") || this.arrSelectedCols.Contains("SO_CTU_CO"))
                        {
                            select_ctu += "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_NO\", " + "CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_CO\", ";
                            if (frmRpViewer_THQT.sudung_QueryADataset == true)
                            {
                                group_by_select = group_by_select + "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END, " + "CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END, ";
                            }
                            else
                            {
                                group_by_select += "\"SO_CTU_NO\", \"SO_CTU_CO\", ";
                            }
                        }
                        #endregion
                    }
                    //
                    string dieu_kien_so_sanh = "";
                    #region  So sánh trong lúc select số dư
                    // A comparison in the row's SO_SANH filters amounts in the query itself: ">=
                    // 100" adds and "SO_TIEN" >= 100.
                    string strSoSanh = row["SO_SANH"].ToString().Trim();
                    if (strSoSanh != "" && strSoSanh.IndexOfAny(new char[] { '>', '<', '=' }) >= 0)
                    {
                        dieu_kien_so_sanh = " and " + "\"" + SoTienStr + "\" " + strSoSanh + " ";
                    }
                    #endregion
                    //
                    if (dtDieukien.TableName.StartsWith("SoDu") == false && dtDieukien.TableName.StartsWith("LuyKe") == false)
                    {
                        // Currency columns are added for detail ledgers or when any of them is
                        // selected; balance sets add MA_NTE and TYGIA_HT only for the form
                        // "1439250550".
                        if (Loaibieu == 2 || this.arrSelectedCols.Contains("MA_NTE") || this.arrSelectedCols.Contains("TYGIA_TTE") || this.arrSelectedCols.Contains("TYGIA_HT"))
                        {
                            select_ctu = select_ctu + "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                            group_by_select = group_by_select + "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                        }
                    }
                    else if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")//so nhat ky: xem ty gia HT cho so du
                    {
                        select_ctu = select_ctu + "\"MA_NTE\", \"TYGIA_HT\", ";
                        group_by_select = group_by_select + "\"MA_NTE\", \"TYGIA_HT\", ";
                    }
                    //
                    string from_table = "";
                    // Picks the source: a plain view, or for quarter or month grouping a database
                    // function or dtFunctionView in memory; SO_NKCH uses its own source and
                    // filters on the row's side. The database function receives the report year
                    // and the template code.
                    if (frmRpViewer_THQT.sudung_QueryADataset == true)
                    {
                        from_table = "\"dtView\"";
                        if (arrMaNhom_temp.Contains("MA_QUY") || arrMaNhom_temp.Contains("MA_THANG"))
                        {
                            from_table = "dtFunctionView";
                        }
                        if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                        {
                            from_table = "\"dtView\"";
                            strAndWhere = strAndWhere + " and \"NO_CO\" = '" + escapeSqlLiteral(row["NO_CO"].ToString()) + "'";
                        }
                    }
                    else
                    {
                        from_table = "\"VW_SLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB\"";
                        if (arrMaNhom_temp.Contains("MA_QUY") || arrMaNhom_temp.Contains("MA_THANG"))
                        {
                            from_table = "getSLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB(" + IFS2008_Controls.frmParent.m_strNamBC + ", '" + ("" + Ma_MauBC).Replace("'", "''") + "')";
                        }
                        if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                        {
                            from_table = "\"VW_for_Report_NKCHUNG\"";
                            strAndWhere = strAndWhere + " and \"NO_CO\" = '" + escapeSqlLiteral(row["NO_CO"].ToString()) + "'";
                        }

                    }
                    if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                    {
                        strAndWhere = strAndWhere + " and \"NO_CO\" = '" + escapeSqlLiteral(row["NO_CO"].ToString()) + "'";
                    }

                    #region MS0164
                    // The date fragment comes from HtDateFilterString by the row's THOI_GIAN. TTKB
                    // rows compare NGAY_TTKB instead of NGAY_HT except on SO_NKCH, SO_CTGS drops
                    // the date filter, and SDK_CTGS compares NGAY_CTGS.
                    string strWhenGetArises_byDateFilter = "";
                    if (row["THOI_GIAN"].ToString().Trim() != "")
                    {
                        if (HtDateFilterString.ContainsKey(row["THOI_GIAN"].ToString()))
                        {
                            strWhenGetArises_byDateFilter = HtDateFilterString[row["THOI_GIAN"].ToString()].ToString();
                            if (maLoaiDT_NO != "") strWhenGetArises_byDateFilter = strWhenGetArises_byDateFilter.Replace("@maloaidt@", maLoaiDT_NO);
                            if (row["DBFS_SL"].ToString() == "TTKB" && Mabieu != "SO_NKCH" && Ma_MauBC != "SO_NKCH")
                            {
                                strWhenGetArises_byDateFilter = strWhenGetArises_byDateFilter.Replace("NGAY_HT", "NGAY_TTKB");
                            }
                        }
                    }
                    if (Mabieu == "SO_CTGS" || Ma_MauBC == "SO_CTGS")
                    {
                        strWhenGetArises_byDateFilter = "";
                    }
                    #endregion MS0164
                    if (Mabieu == "SDK_CTGS" || Ma_MauBC == "SDK_CTGS")
                    {
                        //Do tham chieu voi cot ghi so
                        strWhenGetArises_byDateFilter = strWhenGetArises_byDateFilter.Replace("NGAY_HT", "NGAY_CTGS");
                    }
                    // Assembles "Select <voucher columns><code columns><sum> as "Cxx" from
                    // <source> where 1=1 ..."; the "1=1" lets every filter start with " and".
                    sql = "Select " + select_ctu + strSelectChinh + strSum + " as \"C" + strCot + "\" from " + from_table +
                          " where 1=1 " + strAndWhere + there_is_duyet_ctu + kiem_tra_ttkb + dieu_kien_so_sanh + strWhenGetArises_byDateFilter;
                    // SO_NKCH filters both account conditions on MA_TK.
                    if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")//Riêng trường hợp này lọc theo MA_TK
                    {
                        if (maTKNO != "") maTKNO = "MA_TK";
                        if (maTKCO != "") maTKCO = "MA_TK";
                    }
                    // Account filter: a comma list becomes prefix LIKE tests joined by OR, an item
                    // starting with "(NOT)" becomes NOT LIKE, and "[empty]" matches null or ''.
                    // Spaces are removed. Example: "111,(NOT)1121" on a debit row gives and
                    // ("TK_NO" like '111%' or "TK_NO" not like '1121%').
                    if (row["MA_TK"].ToString() != "" && maTKNO != "")
                    {
                        ArrayList arr = splitStringByComma(row["MA_TK"].ToString());
                        string strgan = "";
                        if (row["MA_TK"].ToString() == "[empty]")
                        {
                            strgan = " and (\"" + maTKNO + "\" is null or \"" + maTKNO + "\" = ''";
                        }
                        else
                        {
                            //dung like de lay ca cac tai khoan chi tiet
                            string tentk_dau = arr[0].ToString().Replace(" ", "");
                            if (tentk_dau.ToUpper().Contains("(NOT)"))
                            {
                                strgan = " and (\"" + maTKNO + "\" not like '" + escapeSqlLiteral(tentk_dau.Substring("(NOT)".Length)) + "%'";
                            }
                            else
                            {
                                strgan = " and (\"" + maTKNO + "\" like '" + escapeSqlLiteral(tentk_dau) + "%'";
                            }
                        }
                        if (arr.Count > 1)
                        {
                            for (int i = 1; i < arr.Count; i++)
                            {
                                string tentk_noi = arr[i].ToString().Replace(" ", "");
                                if (tentk_noi.ToUpper().Contains("(NOT)"))
                                {
                                    strgan = strgan + " or \"" + maTKNO + "\" not like '" + escapeSqlLiteral(tentk_noi.Substring("(NOT)".Length)) + "%'";
                                }
                                else
                                {
                                    strgan = strgan + " or \"" + maTKNO + "\" like '" + escapeSqlLiteral(tentk_noi) + "%'";
                                }
                            }
                        }
                        strgan = strgan + ")";
                        sql = sql + strgan;
                    }
                    // Counter-account filter: with PHU_DINH false the items are prefix LIKE tests
                    // joined by OR; with true they become NOT LIKE joined by AND, so "331,332" on
                    // a debit row gives and ("TK_CO" not like '331%' and "TK_CO" not like '332%').
                    // PHU_DINH must parse as a boolean, otherwise the error path returns the SQL
                    // built so far.
                    if (row["MA_TKDU"].ToString() != "" && maTKCO != "")
                    {
                        ArrayList arr = splitStringByComma(row["MA_TKDU"].ToString());
                        string strgan = "";
                        if (Convert.ToBoolean(row["PHU_DINH"].ToString()) == false)
                        {
                            if (row["MA_TKDU"].ToString() == "[empty]")
                            {
                                strgan = " and (\"" + maTKCO + "\" is null or \"" + maTKCO + "\" = ''";
                            }
                            else
                            {
                                strgan = " and (\"" + maTKCO + "\" like '" + escapeSqlLiteral(arr[0].ToString().Trim()) + "%'";
                            }
                            if (arr.Count > 1)
                            {
                                for (int i = 1; i < arr.Count; i++)
                                {
                                    strgan = strgan + " or \"" + maTKCO + "\" like '" + escapeSqlLiteral(arr[i].ToString().Trim()) + "%'";
                                }
                            }
                        }
                        else if (Convert.ToBoolean(row["PHU_DINH"].ToString()) == true)
                        {
                            if (row["MA_TKDU"].ToString() == "[empty]")
                            {
                                strgan = " and (\"" + maTKCO + "\" is null or \"" + maTKCO + "\" = ''";
                            }
                            else
                            {
                                strgan = " and (\"" + maTKCO + "\" not like '" + escapeSqlLiteral(arr[0].ToString().Trim()) + "%'";
                            }
                            if (arr.Count > 1)
                            {
                                for (int i = 1; i < arr.Count; i++)
                                {
                                    strgan = strgan + " and \"" + maTKCO + "\" not like '" + escapeSqlLiteral(arr[i].ToString().Trim()) + "%'";
                                }
                            }
                        }
                        strgan = strgan + ")";
                        sql = sql + strgan;
                    }
                    #region Cho dieu kien cac ma DM chuan 1
                    // Standard-1 codes other than the accounts are filtered on their side-specific
                    // columns and standard-2 codes on their plain columns; a condition row with no
                    // value for a code adds nothing for it.
                    ArrayList arrma_temp = (ArrayList)frmRpViewer_THQT.arrMaDMChuan1.Clone();
                    arrma_temp.Remove("MA_TK");
                    arrma_temp.Remove("MA_TKDU");
                    #endregion
                    #region Cho dieu kien cac ma DM chuan 2
                    ArrayList arrma_DMChuan2_temp = (ArrayList)frmRpViewer_THQT.arrMaDMChuan2.Clone();
                    #endregion
                    #region Tinh them dk WHERE cho dk theo ban chuan 1
                    for (int i = 0; i < arrma_temp.Count; i++)
                    {
                        if (dtDieukien.Columns.Contains(arrma_temp[i].ToString()))
                        {
                            sql = sql + getStrFilterByMaDM(arrma_temp[i].ToString(), row[arrma_temp[i].ToString()].ToString(), row["NO_CO"].ToString());
                        }
                    }
                    #endregion
                    #region Tinh them dk WHERE cho dk theo ban chuan 2
                    if (frmRpViewer_THQT.arrMaDMChuan2.Count > 0)
                    {
                        for (int i = 0; i < arrma_DMChuan2_temp.Count; i++)
                        {
                            if (dtDieukien.Columns.Contains(arrma_DMChuan2_temp[i].ToString()))
                            {
                                sql = sql + getStrFilterByMaDM(arrma_DMChuan2_temp[i].ToString(), row[arrma_DMChuan2_temp[i].ToString()].ToString(), "");
                            }
                        }

                    }
                    #endregion
                    #region group by
                    // The in-memory GROUP BY lists the side-specific source columns, the database
                    // one the aliases. When the only grouping code is MA_TK and the account is
                    // selected as MA_TK, the code list and strSelectChinh are emptied, so the
                    // GROUP BY below leaves out the grouping-code part.
                    string group_by_main = "";
                    if (frmRpViewer_THQT.sudung_QueryADataset == true)
                    {
                        #region MS0161
                        if (sql.Contains("\"TK_CO\" as \"MA_TK\"") || sql.Contains("\"TK_NO\" as \"MA_TK\""))
                        {
                            if (arrMaNhom_temp.Count == 1 && arrMaNhom_temp.Contains("MA_TK"))
                            {
                                arrMaNhom_temp.Remove("MA_TK");
                                strSelectChinh = "";
                            }
                        }
                        #endregion
                        for (int i = 0; i < arrMaNhom_temp.Count; i++)
                        {
                            string ten_ma_Nhom = arrMaNhom_temp[i].ToString();
                            if (frmRpViewer_THQT.arrMaDMChuan2.Contains(ten_ma_Nhom) == false)
                            {
                                if (row["NO_CO"].ToString() == "N")
                                {
                                    group_by_main = group_by_main + "\"" + ten_ma_Nhom.Substring(3) + "_NO\", ";
                                }
                                else if (row["NO_CO"].ToString() == "C")
                                {
                                    group_by_main = group_by_main + "\"" + ten_ma_Nhom.Substring(3) + "_CO\", ";
                                }
                            }
                            else if (frmRpViewer_THQT.arrMaDMChuan2.Contains(ten_ma_Nhom))
                            {
                                group_by_main = group_by_main + "\"" + ten_ma_Nhom + "\", ";
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < arrMaNhom_temp.Count; i++)
                        {
                            group_by_main = group_by_main + "\"" + arrMaNhom_temp[i].ToString() + "\", ";
                        }
                    }
                    if (group_by_main.EndsWith(", ")) group_by_main = group_by_main.Substring(0, group_by_main.Length - ", ".Length);
                    if (frmRpViewer_THQT.sudung_QueryADataset)
                    {
                        if (group_by_main.Contains("MA_TK")) group_by_main = group_by_main.Replace("MA_TK", maTKNO);
                        if (group_by_main.Contains("MA_TKDU")) group_by_main = group_by_main.Replace("MA_TKDU", maTKCO);
                    }
                    #endregion
                    // GROUP BY gets the code columns when any were selected, then the voucher
                    // columns; with neither, the query has no GROUP BY and returns one total row.
                    if (group_by_select.EndsWith(", ")) group_by_select = group_by_select.Substring(0, group_by_select.Length - ", ".Length);
                    if (strSelectChinh != "" || group_by_select != "")
                    {
                        sql = sql + " group by ";
                        if (strSelectChinh != "") sql = sql + group_by_main;
                        if (group_by_select != "" && strSelectChinh != "") sql = sql + ", " + group_by_select;
                        else if (group_by_select != "" && strSelectChinh == "") sql = sql + group_by_select;
                    }
                }
                if (frmRpViewer_THQT.sudung_QueryADataset == true)
                {
                    // The in-memory engine takes bare names, so every double quote is removed.
                    sql = sql.Replace("\"", "");
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
            }
            return sql;
        }
        /// <summary>
        /// Builds a WHERE fragment for one code column: the column is "&lt;suffix&gt;_NO" or
        /// "&lt;suffix&gt;_CO" for a debit or credit side and the name itself for "", and the comma
        /// list becomes prefix LIKE / NOT LIKE tests joined by OR, with "[empty]" matching null or
        /// ''. Example: ("MA_KMCP", "01,(NOT)0105", "N") gives and ("KMCP_NO" like '01%' or
        /// "KMCP_NO" not like '0105%'). An empty condition returns "".
        /// </summary>
        public string getStrFilterByMaDM(string strTenMaDM, string strDieukien, string NoCo)
        {
            string strWhere = "";
            if (strDieukien != "")
            {
                string PS = "";
                if (NoCo == "N")
                {
                    PS = strTenMaDM.Substring(3) + "_NO";
                }
                else if (NoCo == "C")
                {
                    PS = strTenMaDM.Substring(3) + "_CO";
                }
                else if (NoCo == "")
                {
                    PS = strTenMaDM;
                }
                ArrayList arrDieukien = splitStringByComma(strDieukien);
                if (strDieukien == "[empty]")
                {
                    strWhere = " and (\"" + PS + "\" is null or \"" + PS + "\" = ''";
                }
                else
                {
                    string tentk_dau = arrDieukien[0].ToString().Replace(" ", "");
                    if (tentk_dau.ToUpper().Contains("(NOT)"))
                    {
                        strWhere = " and (\"" + PS + "\" not like '" + escapeSqlLiteral(tentk_dau.Substring("(NOT)".Length)) + "%'";
                    }
                    else
                    {
                        strWhere = " and (\"" + PS + "\" like '" + escapeSqlLiteral(tentk_dau) + "%'";
                    }
                }
                if (arrDieukien.Count > 1)
                {
                    for (int i = 1; i < arrDieukien.Count; i++)
                    {
                        string tentk_noi = arrDieukien[i].ToString().Replace(" ", "");
                        if (tentk_noi.ToUpper().Contains("(NOT)"))
                        {
                            strWhere = strWhere + " or \"" + PS + "\" not like '" + escapeSqlLiteral(tentk_noi.Substring("(NOT)".Length)) + "%'";
                        }
                        else
                        {
                            strWhere = strWhere + " or \"" + PS + "\" like '" + escapeSqlLiteral(tentk_noi) + "%'";
                        }
                    }
                }

                strWhere = strWhere + ")";
            }
            return strWhere;
        }
        /// <summary>
        /// Hàm tách Chuỗi ký tự bởi dấu ','
        /// </summary>
        public ArrayList splitStringByComma(String str)
        {
            // Items are not trimmed: "a, b" gives "a" and " b", so callers remove or trim spaces
            // themselves.
            if (str.Contains(",") == false)
            {
                return new ArrayList(new String[] { str });
            }
            else
            {
                return new ArrayList(str.Split(new char[] { ',' }));
            }
        }
        /// <summary>
        /// Nhân đôi dấu nháy đơn để đặt giá trị vào chuỗi ký tự SQL
        /// </summary>
        private static string escapeSqlLiteral(string value)
        {
            // Doubles single quotes for a SQL literal, so "a'b" becomes "a''b"; a null value
            // becomes "" through the concatenation.
            return ("" + value).Replace("'", "''");
        }
        /// <summary>
        /// Hàm group row data trên datatable dựa vào các column nhóm đầu bảng
        /// </summary>
        /// <param name="dtable"></param>
        public static void getDtGroupBy_Sum(DataTable dtable, int socotTieuchuan)
        {
            // Merges rows with equal values in the first socotTieuchuan columns by adding every
            // later column into the first such row and deleting the others; values in parentheses
            // count as negative ("(1500)" → -1500). With key count 1, rows [111, 100], [112, 50],
            // [111, 20] become [111, 120], [112, 50]. Key count 0 sums every column into row 0 and
            // keeps only that row. Tables with fewer than two rows are left alone; sums are stored
            // as text.
            try
            {
                if (dtable.Rows.Count > 1 && socotTieuchuan > 0)
                {
                    ArrayList arr_index_temp = new ArrayList();
                    // str[i] records the key of row i only when it is the first row with that key;
                    // merged rows stay null and the lookup skips them.
                    string[][] str = new string[dtable.Rows.Count][];
                    for (int i = 0; i < str.Length; i++)
                    {
                        str[i] = new string[socotTieuchuan];
                    }
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        string[] str2 = new string[socotTieuchuan];
                        for (int j = 0; j < socotTieuchuan; j++)
                        {
                            str2[j] = dtable.Rows[i][j].ToString();
                        }
                        int index = getIndexArr1DinArr2D(str, str2);
                        if (index == -1)
                        {
                            for (int k = 0; k < str2.Length; k++)
                            {
                                str[i][k] = str2[k];
                            }
                        }
                        else
                        {
                            arr_index_temp.Add(i.ToString());//Tập chỉ số dòng trùng, xoá sau khi cộng dồn//
                            for (int c = socotTieuchuan; c < dtable.Columns.Count; c++)
                            {
                                string kq_old = dtable.Rows[index][c].ToString().Replace(" ", "");
                                if (kq_old.StartsWith("(")) //số âm dạng dấu ngoặc
                                {
                                    if (kq_old.Contains("-"))
                                    {
                                        kq_old = kq_old.Replace("(", "");
                                    }
                                    else
                                    {
                                        kq_old = kq_old.Replace("(", "-");
                                    }
                                    kq_old = kq_old.Replace(")", "");
                                }
                                string kq_adding = dtable.Rows[i][c].ToString().Replace(" ", "");
                                if (kq_adding.StartsWith("("))
                                {
                                    if (kq_adding.Contains("-"))
                                    {
                                        kq_adding = kq_adding.Replace("(", "");
                                    }
                                    else
                                    {
                                        kq_adding = kq_adding.Replace("(", "-");
                                    }
                                    kq_adding = kq_adding.Replace(")", "");
                                }
                                // Blank plus blank stays blank, blank plus a number gives that
                                // number, otherwise the two values are added.
                                if (kq_old == "" && kq_adding == "")
                                {
                                    dtable.Rows[index][c] = "";
                                }
                                else if (kq_old == "" && kq_adding != "")
                                {
                                    dtable.Rows[index][c] = Convert.ToDouble(kq_adding.Trim()).ToString();
                                }
                                else if (kq_old != "" && kq_adding == "")
                                {
                                    dtable.Rows[index][c] = Convert.ToDouble(kq_old.Trim()).ToString();
                                }
                                else
                                {
                                    dtable.Rows[index][c] = Convert.ToString(Convert.ToDouble(kq_old) + Convert.ToDouble(kq_adding));
                                }
                            }
                        }
                    }
                    // Merged rows are deleted from the highest index down so the earlier indexes
                    // stay valid.
                    for (int i = arr_index_temp.Count - 1; i >= 0; i--)
                    {
                        dtable.Rows.RemoveAt(Convert.ToInt32(arr_index_temp[i].ToString()));
                    }
                }
                else if (dtable.Rows.Count > 1 && socotTieuchuan == 0)
                {
                    for (int c = socotTieuchuan; c < dtable.Columns.Count; c++)//từ cột 1->
                    {
                        double ketqua = 0;
                        string strtemp = "";
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            if (dtable.Rows[i][c] != null && dtable.Rows[i][c].ToString().Trim() != "")
                            {
                                strtemp = dtable.Rows[i][c].ToString().Replace(" ", "");
                                if (strtemp.StartsWith("("))
                                {
                                    if (strtemp.Contains("-"))
                                    {
                                        strtemp = strtemp.Replace("(", "");
                                    }
                                    else
                                    {
                                        strtemp = strtemp.Replace("(", "-");
                                    }
                                    strtemp = strtemp.Replace(")", "");
                                }
                                ketqua += Convert.ToDouble(strtemp);
                            }
                        }
                        dtable.Rows[0][c] = Convert.ToString(ketqua);
                    }
                    for (int j = dtable.Rows.Count - 1; j > 0; j--)//chỉ giữ dòng đầu
                    {
                        dtable.Rows.RemoveAt(j);
                    }
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
            }
        }
        /// <summary>
        /// Tìm mảng 1 chiều trong mảng 2 chiều, trả về chỉ số giống nhau
        /// </summary>
        /// <param name="arrStr1D"></param>
        /// <returns>
        /// Trả về -1 nếu không tìm thấy
        /// </returns>
        public static int getIndexArr1DinArr2D(string[][] arrStr2D, string[] arrStr1D)
        {
            // Returns the first index whose row of arrStr2D equals arrStr1D entry by entry (string
            // value comparison), skipping null rows, or -1 when none does; each call scans every
            // row.
            int index = -1;
            for (int i = 0; i < arrStr2D.Length; i++)
            {
                bool ok = true;
                for (int j = 0; j < arrStr1D.Length; j++)
                {
                    if (arrStr2D[i] == null || arrStr2D[i][j] != arrStr1D[j])
                    {
                        ok = false; break;
                    }
                }
                if (ok == true)
                {
                    index = i; break;
                }
            }
            return index;
        }
        /// <summary>
        /// Hàm union nhiều bảng lại với nhau
        /// </summary>
        public DataTable joinDataTablesNotColMa(DataSet ds_input)
        {
            // Builds a single row with one column per input table, named after that table's last
            // column and holding its first row's first cell, or "0" when the table has no rows.
            // Example: a table C01 holding 100 and an empty table C02 give one row with C01 100
            // and C02 0.
            DataTable dtable = new DataTable();
            try
            {
                //add column và data//
                for (int i = 0; i < ds_input.Tables.Count; i++)
                {
                    dtable.Columns.Add(ds_input.Tables[i].Columns[ds_input.Tables[i].Columns.Count - 1].ColumnName);
                }
                object[] arrObj = new object[dtable.Columns.Count];
                for (int i = 0; i < arrObj.Length; i++)
                {
                    arrObj[i] = "0";
                }
                dtable.Rows.Add(arrObj);
                for (int j = 0; j < dtable.Columns.Count; j++)
                {
                    if (ds_input.Tables[j].Rows.Count > 0)
                    {
                        dtable.Rows[0][j] = ds_input.Tables[j].Rows[0][0];
                    }
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
                return dtable;
            }
            return dtable;
        }
        /// <summary>
        /// Hàm union nhiều bảng lại với nhau
        /// </summary>
        public DataTable joinDataTables(DataSet ds_input)
        {
            // Outer join by key: the first table's columns except the last form the key, and the
            // result has those key columns plus one value column per table, named after each
            // table's last column. All rows of the first table come first, then rows of later
            // tables whose concatenated key is new. Each value is taken from the first matching
            // row of its table, or "". Example: [111, 100] and [111, 5], [112, 7] give 111 (100,
            // 5) and 112 ("", 7). Every table needs the same key columns in the same order.
            DataTable dtable = new DataTable();
            try
            {
                string colMa = ds_input.Tables[0].Columns[0].ColumnName;
                string colDien_giyai = ds_input.Tables[0].Columns[1].ColumnName;
                //add column tai do chuan//
                for (int i = 0; i < ds_input.Tables[0].Columns.Count - 1; i++)
                {
                    dtable.Columns.Add(ds_input.Tables[0].Columns[i].ColumnName);
                }
                //tao dk join
                ArrayList listColumnName = new ArrayList();
                for (int i = 0; i < ds_input.Tables.Count; i++)
                {
                    listColumnName.Add(ds_input.Tables[i].Columns[ds_input.Tables[i].Columns.Count - 1].ColumnName);
                }
                for (int i = 0; i < ds_input.Tables.Count; i++)
                {
                    dtable.Columns.Add(listColumnName[i].ToString());
                }
                //add row value
                ArrayList listKey = new ArrayList();
                object[] arrObj = null;
                string strkey = "";
                for (int i = 0; i < ds_input.Tables.Count; i++)
                {
                    if (i == 0)
                    {
                        // arrObj is reused for every row because Rows.Add copies the values into a
                        // new row; its size comes from the first table's key count.
                        arrObj = new object[ds_input.Tables[0].Columns.Count - 1];
                    }
                    for (int j = 0; j < ds_input.Tables[i].Rows.Count; j++)
                    {
                        strkey = "";
                        if (i == 0)
                        {
                            for (int k = 0; k < ds_input.Tables[0].Columns.Count - 1; k++)
                            {
                                arrObj[k] = ds_input.Tables[0].Rows[j][k];
                                strkey += ds_input.Tables[0].Rows[j][k];
                            }
                            dtable.Rows.Add(arrObj);
                            listKey.Add(strkey);
                        }
                        else
                        {
                            strkey = "";
                            for (int k = 0; k < ds_input.Tables[i].Columns.Count - 1; k++)
                            {
                                arrObj[k] = ds_input.Tables[i].Rows[j][k];
                                strkey += ds_input.Tables[i].Rows[j][k];
                            }
                            if (!listKey.Contains(strkey))
                            {
                                dtable.Rows.Add(arrObj);
                                listKey.Add(strkey);
                            }
                        }
                    }
                }

                strkey = "";
                int kcap = 0;
                for (int i = 0; i < dtable.Rows.Count; i++)
                {
                    strkey = "";
                    for (int j = 0; j < ds_input.Tables[0].Columns.Count - 1; j++)
                    {
                        strkey = strkey + dtable.Rows[i][j];
                    }
                    // kcap walks the input tables in step with the value columns, which follow the
                    // key columns in the same order as the tables.
                    for (int j = ds_input.Tables[0].Columns.Count - 1; j < dtable.Columns.Count; j++)
                    {
                        dtable.Rows[i][listColumnName[kcap].ToString()] = setValueCellfromTable(strkey, kcap, ds_input);
                        kcap++;
                    }
                    kcap = 0;
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
                return dtable;
            }
            return dtable;
        }
        /// <summary>
        ///Hàm lấy giá trị cột số liệu của bảng thứ indexTable theo khoá dòng
        /// </summary>
        private string setValueCellfromTable(string valueMa, int indexTable, DataSet ds)
        {
            // Scans table indexTable for the first row whose key, built over the first table's key
            // width, equals valueMa, and returns its last column as text, or "" when none matches.
            string strkey = "";
            for (int i = 0; i < ds.Tables[indexTable].Rows.Count; i++)
            {
                strkey = "";
                for (int j = 0; j < ds.Tables[0].Columns.Count - 1; j++)
                {
                    strkey = strkey + ds.Tables[indexTable].Rows[i][j];
                }
                if (strkey.Equals(valueMa))
                {
                    return ds.Tables[indexTable].Rows[i][ds.Tables[indexTable].Columns.Count - 1].ToString();
                }
            }
            return "";

        }
        /// <summary>
        /// Lay ma va ten danh muc tu database cho vào Hashtable//
        /// </summary>
        public void getHtMaTenDanhmuc(ref Hashtable htable, string cotMA)
        {
            // Loads code names: "MA_KMCP" reads columns MA_KMCP and TEN_KMCP from table DM_KMCP
            // and stores each name under "MA_KMCP__<code>", keeping the first name when a code
            // repeats. Names are built by dropping the code's first two characters.
            try
            {
                string strTemp = "TEN" + cotMA.Substring(2);
                string tableDM = "DM" + cotMA.Substring(2);
                string sql = "select \"" + cotMA + "\", \"" + strTemp + "\" from \"" + tableDM + "\"";
                DataTable dt = m_getData.GetDataTableBySql(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!htable.Contains(cotMA + "__" + dt.Rows[i][0].ToString()))
                    {
                        htable.Add(cotMA + "__" + dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
            }
        }
        /// <summary>
        /// Hàm lưu summary table//
        /// </summary>
        public void getDsSumGroup(DataTable dtable, TreeView tvGroup)
        {
            // Builds dsSumGroup for dtable: one subtotal table per grouping level and a Total
            // table. Level i keeps the NHOM columns up to position i plus the numeric C columns,
            // lists distinct group value combinations joined with "~", and computes each numeric
            // cell through the six-argument getSummaryNhom; type 3 builds one level fewer.
            // Existing table names are not replaced. The grouping columns are taken to lead dtable
            // in the same order as in the clone.
            try
            {
                DataTable dstable = dtable.Clone();
                //remove các column không chuẩn//
                for (int i = dstable.Columns.Count - 1; i >= 0; i--)
                {
                    if (dstable.Columns[i].ColumnName.StartsWith("C") == false ||
                       dstable.Columns[i].ColumnName.Length != 3)
                    {
                        if (dstable.Columns[i].ColumnName.StartsWith("NHOM") == false)
                        {
                            dstable.Columns.RemoveAt(i);
                        }
                    }
                }
                int socotSummaryGroup = tvGroup.Nodes.Count;
                if (Loaibieu == 3) socotSummaryGroup -= 1;
                //nhóm dữ liệu chuẩn trước//
                for (int i = 0; i < socotSummaryGroup; i++)//socotSummaryGroup = 0 thi ko co group nao het
                {
                    DataTable Summary_C_of_arrayGroup = dstable.Clone();
                    // The name "<node name>_<source table name>" is the key the five-argument
                    // getSummaryNhom builds from the last grouping column.
                    Summary_C_of_arrayGroup.TableName = tvGroup.Nodes[i].Name + "_" + dtable.TableName;
                    #region lay string cac nhom hien tai
                    string cotNhomHienTai = "";
                    // NHOM columns after position i are removed, so level 0 keeps one grouping
                    // column, level 1 two, and so on.
                    for (int j = Summary_C_of_arrayGroup.Columns.Count - 1; j >= 0; j--)
                    {
                        if (Summary_C_of_arrayGroup.Columns[j].ColumnName.StartsWith("NHOM") && j > i)
                        {
                            Summary_C_of_arrayGroup.Columns.RemoveAt(j);
                        }
                    }
                    for (int j = 0; j < Summary_C_of_arrayGroup.Columns.Count; j++)
                    {
                        if (Summary_C_of_arrayGroup.Columns[j].ColumnName.StartsWith("NHOM"))
                        {
                            cotNhomHienTai = cotNhomHienTai + Summary_C_of_arrayGroup.Columns[j].ColumnName + "~";
                        }
                    }
                    if (cotNhomHienTai.EndsWith("~")) cotNhomHienTai = cotNhomHienTai.Substring(0, cotNhomHienTai.Length - 1);
                    #endregion
                    ArrayList arrNhom = new ArrayList();
                    // Group keys are values joined with "~", e.g. "111~01"; only the first
                    // occurrence of each is listed.
                    for (int j = 0; j < dtable.Rows.Count; j++)
                    {
                        string strNhom = "";
                        for (int k = 0; k < Summary_C_of_arrayGroup.Columns.Count; k++)
                        {
                            if (Summary_C_of_arrayGroup.Columns[k].ColumnName.StartsWith("NHOM"))
                            {
                                strNhom = strNhom + dtable.Rows[j][k].ToString() + "~";
                            }
                        }
                        if (strNhom.EndsWith("~")) strNhom = strNhom.Substring(0, strNhom.Length - 1);
                        if (arrNhom.Contains(strNhom) == false)//chỉ thêm nhóm chưa có//
                        {
                            arrNhom.Add(strNhom);
                        }
                    }
                    for (int j = 0; j < arrNhom.Count; j++)
                    {
                        DataRow newrow = Summary_C_of_arrayGroup.NewRow();
                        ArrayList arr = CSupportForDR_THQT.splitString(arrNhom[j].ToString(), '~');
                        for (int k = 0; k < arr.Count; k++)
                        {
                            newrow[k] = arr[k].ToString();
                        }
                        //Tính giá trị cộng dồn cho các cột số liệu//
                        for (int k = arr.Count; k < Summary_C_of_arrayGroup.Columns.Count; k++)
                        {
                            newrow[k] = getSummaryNhom(cotNhomHienTai, Summary_C_of_arrayGroup.Columns[k].ColumnName, arrNhom[j].ToString(), "t", "", dtable.TableName);
                        }
                        Summary_C_of_arrayGroup.Rows.Add(newrow);
                    }
                    if (!dsSumGroup.Tables.Contains(Summary_C_of_arrayGroup.TableName))
                    {
                        dsSumGroup.Tables.Add(Summary_C_of_arrayGroup);
                    }
                }
                //bảng tổng cộng//
                DataTable Summary_table = new DataTable();
                bool sumcolnhom = false;
                // If the first-level table has a non-blank value in its first row, the grand total
                // is the sum of that table with its group column removed.
                if (tvGroup.Nodes.Count > 0)
                {
                    string tenbangMa = tvGroup.Nodes[0].Name + "_" + dtable.TableName;
                    if (dsSumGroup.Tables.Contains(tenbangMa) && dsSumGroup.Tables[tenbangMa].Rows.Count > 0)
                    {
                        for (int k = 1; k < dsSumGroup.Tables[tenbangMa].Columns.Count; k++)//bỏ qua column nhóm
                        {
                            if (dsSumGroup.Tables[tenbangMa].Rows[0][k].ToString().Trim() != "")
                            {
                                sumcolnhom = true;
                                break;
                            }
                        }
                    }
                    if (sumcolnhom)
                    {
                        Summary_table = dsSumGroup.Tables[tenbangMa].Copy();
                        Summary_table.TableName = "Total_" + dtable.TableName;
                        Summary_table.Columns.RemoveAt(0);//remove column nhom ra khỏi bảng summary
                        getDtGroupBy_Sum(Summary_table, 0);
                    }
                }
                // Otherwise the total sums the numeric columns of dtable directly; on detail
                // ledgers the running balance column is zeroed first so balances of successive
                // rows are not added together.
                if (tvGroup.Nodes.Count == 0 || sumcolnhom == false)
                {
                    Summary_table = dtable.Copy();
                    Summary_table.TableName = "Total_" + dtable.TableName;
                    for (int i = Summary_table.Columns.Count - 1; i >= 0; i--)
                    {
                        if (Summary_table.Columns[i].ColumnName.StartsWith("C") == false ||
                            Summary_table.Columns[i].ColumnName.Length != 3)
                        {
                            Summary_table.Columns.RemoveAt(i);
                        }
                    }
                    //trường hợp bieu 2 ko có nhóm: cột số dư không cộng dồn
                    if (Loaibieu == 2)
                    {
                        string colPS = "";
                        for (int i = 0; i < m_dtDieukien.Rows.Count; i++)
                        {
                            string Nguon_sl = m_dtDieukien.Rows[i]["NGUON_SL"].ToString();
                            if (Nguon_sl == "98" || Nguon_sl == "99" || Nguon_sl == "103" || Nguon_sl == "104")
                            {
                                colPS = "C" + m_dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                                if (colPS.Length == 2)
                                {
                                    colPS = colPS.Insert(1, "0");
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        for (int i = 0; i < Summary_table.Rows.Count; i++)
                        {
                            if (Summary_table.Columns.Contains(colPS))
                            {
                                Summary_table.Rows[i][colPS] = "0";
                            }
                        }
                    }
                    //
                    getDtGroupBy_Sum(Summary_table, 0);
                }

                if (!dsSumGroup.Tables.Contains(Summary_table.TableName))
                {
                    dsSumGroup.Tables.Add(Summary_table);
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
            }
        }
        /// <summary>
        /// Hàm lấy string tên danh mục
        /// </summary>
        /// <param name="cotMA"></param>
        /// <param name="maso"></param>
        /// <returns></returns>
        public static string getStrTenDanhmuc(string cotMA, string maso)
        {
            // Returns the cached name for a code, or "" when the constructor loaded none for it.
            string str = "";
            if (htMaTenDM.ContainsKey(cotMA + "__" + maso))
            {
                str = htMaTenDM[cotMA + "__" + maso].ToString();
            }
            return str;
        }
        #endregion

        #region public hàm dùng chung xài được trong cả 2 trường hợp gốc/nhóm. 
        /*-------------------------Hàm SummaryGroup---------------------------
        cotNhom: danh sách cột nhóm,  cotSummary_C: cột cần cộng
        valueNhom: giá trị nhóm, 
        isSumGroup "t" cộng theo nhóm, "f" không
        */
        /// <summary>
        /// Tính tổng cột theo nhóm
        /// </summary>
        /// <returns></returns>
        private static double getSumGroup(string cotNhom, string cotSummary_C, string valueNhom, DataTable dtBangSL)
        {
            // Adds cotSummary_C over source rows whose every grouping column equals the matching
            // "~"-separated value; rows with a blank cell are skipped, and nothing is summed if
            // the last grouping column is absent. Values go through convertStrSoam_ToStrDouble so
            // parenthesised negatives count. Exceptions return the sum so far.
            double sumCotNhom_Gop_8934_4232_1111 = 0;
            try
            {
                ArrayList arrCotNhom = CSupportForDR_THQT.splitString(cotNhom, '~');
                ArrayList arrValueNhom = CSupportForDR_THQT.splitString(valueNhom, '~');
                for (int i = 0; i < dtBangSL.Rows.Count; i++)
                {
                    if (dtBangSL.Columns.Contains(arrCotNhom[arrCotNhom.Count - 1].ToString()) &&
                        dtBangSL.Rows[i][cotSummary_C].ToString() != ""
                        && dtBangSL.Rows[i][cotSummary_C].ToString().Replace(" ", "") != "")
                    {
                        bool isSum = true;
                        for (int j = 0; j < arrCotNhom.Count; j++)
                        {
                            if (dtBangSL.Rows[i][arrCotNhom[j].ToString()].ToString() != arrValueNhom[j].ToString())
                            {
                                isSum = false;
                                break;
                            }
                        }
                        if (isSum == true)
                        {
                            sumCotNhom_Gop_8934_4232_1111 += Convert.ToDouble(CSupportForDR_THQT.convertStrSoam_ToStrDouble(dtBangSL.Rows[i][cotSummary_C].ToString().Replace(" ", "")));
                        }
                    }
                }
            }
            catch (Exception ex) { }
            return sumCotNhom_Gop_8934_4232_1111;
        }
        /// <summary>
        /// Hàm trả về giá trị trên bảng summary
        /// </summary>
        public static string getSummaryNhom(string cotNhom, string cotSummary_C, string valueNhom, string isSumGroup, string tableName)
        {
            //Khởi tạo mặc định//
            string retSummary = " ";
            // Looks up a precomputed figure in dsSumGroup, returning " " when nothing matches.
            // With "t" it finds the row of "<last group column>_<table>" whose group columns match
            // valueNhom and returns its cell; with "f" and "SUMMARY" it returns the first row of
            // "Total_<table>" formatted, blank counting as 0.
            string keytable = "";
            ArrayList arrTemp_cotNhom = CSupportForDR_THQT.splitString(cotNhom, '~');
            ArrayList arrTemp_valueNhom = CSupportForDR_THQT.splitString(valueNhom, '~');
            if (cotNhom == "SUMMARY")
            {
                keytable = "Total_" + tableName;
            }
            else
            {
                keytable = arrTemp_cotNhom[arrTemp_cotNhom.Count - 1].ToString() + "_" + tableName;
            }
            if (isSumGroup == "t" && cotNhom != ""
                && dsSumGroup.Tables.Contains(keytable))
            {
                for (int i = 0; i < dsSumGroup.Tables[keytable].Rows.Count; i++)
                {
                    bool ok = true;
                    for (int j = 0; j < arrTemp_cotNhom.Count; j++)
                    {
                        if (dsSumGroup.Tables[keytable].Rows[i][arrTemp_cotNhom[j].ToString()].ToString()
                            != arrTemp_valueNhom[j].ToString())
                        {
                            ok = false;
                            break;
                        }
                    }
                    if (ok == true && dsSumGroup.Tables[keytable].Columns.Contains(cotSummary_C))
                    {
                        retSummary = dsSumGroup.Tables[keytable].Rows[i][cotSummary_C].ToString();
                        break;
                    }
                }
            }
            else if (isSumGroup == "f" && cotNhom == "SUMMARY" && dsSumGroup.Tables.Contains(keytable)
                && dsSumGroup.Tables[keytable].Rows.Count > 0 && dsSumGroup.Tables[keytable].Columns.Contains(cotSummary_C))
            {
                retSummary = dsSumGroup.Tables[keytable].Rows[0][cotSummary_C].ToString().Replace(" ", "");
                if (retSummary == "")
                    retSummary = "0";
                retSummary = CSupportForDR_THQT.getNumberString_AfterGrouping(
                                      Convert.ToDouble(CSupportForDR_THQT.convertStrSoam_ToStrDouble(retSummary)), false);
            }
            return retSummary;
        }
        /// <summary>
        /// Hàm trả về giá trị trên bảng dtable source
        /// </summary>
        public static string getSummaryNhom(string cotNhom, string cotSummary_C, string valueNhom, string isSumGroup, string prkey, string tableName)
        {
            // Computes a figure from the source table instead of the precomputed ones. Source:
            // dtBangsolieu or a named table of dsData_TKTB_TKNB when prkey is empty, else
            // dsBangsolieu by prkey, or with nhomChaLoaikhoan by the table-name part after the
            // first underscore ("C05_ABC" → "ABC"). The rule comes from this column's dtDKsummary
            // row, in the column named after the last grouping column.
            DataTable dtBangSL = new DataTable();
            if (prkey == "")
            {
                if (tableName == "" || tableName == "tableMain")
                {
                    dtBangSL = dtBangsolieu;
                }
                else
                {
                    dtBangSL = frmRpViewer_THQT.dsData_TKTB_TKNB.Tables[tableName];
                }
            }
            else
            {
                if (frmRpViewer_THQT.nhomChaLoaikhoan)
                {
                    dtBangSL = dsBangsolieu.Tables[tableName.Substring(tableName.IndexOf("_") + 1)];
                }
                else
                {
                    dtBangSL = dsBangsolieu.Tables[prkey];
                }
            }
            double sumall = 0;
            double sumCotNhom = 0;
            string ht_congthuc = "";
            int index = -1;
            //Tim dong dieu kien summary cua cot c//
            for (int i = 0; i < dtDKsummary.Rows.Count; i++)
            {
                if (cotSummary_C == dtDKsummary.Rows[i]["FIELD_ID"].ToString())
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                ArrayList arrtemp_2 = CSupportForDR_THQT.splitString(cotNhom, '~');
                ht_congthuc = dtDKsummary.Rows[index][arrtemp_2[arrtemp_2.Count - 1].ToString()].ToString().Trim();
            }
            try
            {
                // SUMMARY with a SUM rule adds every non-blank cell of the column; that total is
                // returned only when prkey is set, otherwise the formatted group figure (0 here)
                // is returned.
                if (index != -1 && cotNhom == "SUMMARY" && ht_congthuc == "SUM" && valueNhom == "" && isSumGroup == "f")
                {
                    for (int i = 0; i < dtBangSL.Rows.Count; i++)
                    {
                        if (dtBangSL.Rows[i][cotSummary_C].ToString().Replace(" ", "") != "")
                        {
                            sumall += Convert.ToDouble(CSupportForDR_THQT.convertStrSoam_ToStrDouble(dtBangSL.Rows[i][cotSummary_C].ToString().Replace(" ", "")));
                        }
                    }
                }
            }
            catch (Exception ex) { }
            // A SUM rule for a group adds the column over that group's rows.
            if (index != -1 && ht_congthuc == "SUM" && valueNhom != "" && isSumGroup == "t")
            {
                sumCotNhom += getSumGroup(cotNhom, cotSummary_C, valueNhom, dtBangSL);
            }
            else if (index != -1 && ht_congthuc != "SUM" && ht_congthuc != "" && valueNhom != ""
                                        && isSumGroup == "t")//Cong thuc tu viet + dieu kien so sanh
            {
                // Other rules have the form "formula,comparison", e.g. "C01-C02,>0": each operand
                // is summed over the group and combined left to right, and the result is set to 0
                // when it fails the comparison. Group sums C01 500 and C02 300 give 200, which
                // passes >0.
                string tt = "";
                string ss = "";
                if (ht_congthuc.Contains(","))
                {
                    tt = ht_congthuc.Split(',')[0].Trim();
                    ss = ht_congthuc.Split(',')[1].Trim();
                }
                else
                {
                    tt = ht_congthuc.Trim();
                }
                string[] arrSoSanh = { "+", "-", "*", "/" };
                ArrayList arrCooperation = new ArrayList(arrSoSanh);
                if (tt != "")
                {
                    if (tt.Contains("+") || tt.Contains("-") || tt.Contains("*") || tt.Contains("/"))
                    {
                        string[] arrCot = tt.Split(arrSoSanh, System.StringSplitOptions.RemoveEmptyEntries);
                        string[] arrItem = new string[arrCot.Length - 1];
                        int count = 0;
                        for (int k = 0; k < tt.Length; k++)
                        {
                            if (arrCooperation.Contains(tt[k].ToString()))
                            {
                                //arrItem là dấu cộng, trừ, nhân, chia giữa các cột//
                                arrItem[count] = tt[k].ToString();
                                count++;
                            }
                        }
                        //Lặp từng toán tử tính kết quả//
                        for (int k = 0; k < arrCot.Length; k++)
                        {
                            double value = getSumGroup(cotNhom, arrCot[k].ToString().Trim(), valueNhom, dtBangSL);
                            if (k == 0)
                            {
                                sumCotNhom = value;
                            }
                            else
                            {
                                char cong_tru_nhan = Convert.ToChar(arrItem[k - 1]);
                                switch (cong_tru_nhan)
                                {
                                    case '+':
                                        sumCotNhom = sumCotNhom + value;
                                        break;
                                    case '-':
                                        sumCotNhom = sumCotNhom - value;
                                        break;
                                    case '*':
                                        sumCotNhom = sumCotNhom * value;
                                        break;
                                    case '/':
                                        sumCotNhom = sumCotNhom / value;
                                        break;
                                }
                            }
                        }
                    }
                }
                // The comparison zeroes the figure when it fails, mirroring
                // getTableSource_daSosanh: ">=" zeroes values below the threshold, "<>" zeroes
                // values equal to it.
                if (ss != "")
                {
                    ArrayList arrSoSanh1 = new ArrayList(new string[] { ">=", "<=", "=", ">", "<", "<>" });
                    int vitri = 0;
                    double giatricmdk = 0;
                    for (int j = ss.Contains("<>") ? 5 : 0; j < arrSoSanh1.Count; j++)
                    {
                        if (ss.Contains(arrSoSanh1[j].ToString()))
                        {
                            vitri = j;
                            break;
                        }
                    }
                    string[] arrStr = ss.Trim().Split(new string[] { arrSoSanh1[vitri].ToString() }, StringSplitOptions.None);
                    if (arrStr[1].Trim() != "") giatricmdk = Convert.ToDouble(arrStr[1].Trim());//Neu gia tri so sanh rong thi mac dinh = 0//
                    switch (vitri)
                    {
                        case 0:
                            if (sumCotNhom < giatricmdk) sumCotNhom = 0;
                            break;
                        case 1:
                            if (sumCotNhom > giatricmdk) sumCotNhom = 0;
                            break;
                        case 2:
                            if (sumCotNhom != giatricmdk) sumCotNhom = 0;
                            break;
                        case 3:
                            if (sumCotNhom <= giatricmdk) sumCotNhom = 0;
                            break;
                        case 4:
                            if (sumCotNhom >= giatricmdk) sumCotNhom = 0;
                            break;
                        case 5:
                            if (sumCotNhom == giatricmdk) sumCotNhom = 0;
                            break;
                    }
                }
            }
            string str = "";
            if (cotNhom == "SUMMARY" && ht_congthuc == "SUM" && isSumGroup == "f" && prkey != "")
            {
                str = CSupportForDR_THQT.getNumberString_AfterGrouping(sumall, false);
            }
            else
            {
                str = CSupportForDR_THQT.getNumberString_AfterGrouping(sumCotNhom, false);
            }
            return str;
        }
        /// <summary>
        /// Hàm trả về số dư ở bảng sổ dư, dựa vào tableName dtable và tên column
        /// </summary>
        public static string getSodu_LuyKe(string tableName, string tencot)
        {
            // Reads row 0 of a balance table for one column, converting the user's decimal symbol
            // to "." before parsing; a missing table, column or blank value counts as 0. If
            // formatting yields blank, SDCK and the cumulative tables show "0" for their tracked
            // columns while SDDK stays blank.
            double number = 0;
            if (dsSodu_LuyKe.Tables.Contains(tableName) && dsSodu_LuyKe.Tables[tableName].Columns.Contains(tencot)
                && dsSodu_LuyKe.Tables[tableName].Rows.Count > 0)
            {
                string value = dsSodu_LuyKe.Tables[tableName].Rows[0][tencot].ToString().Replace(" ", "");
                if (frmRpViewer_THQT.decimalSymbol != ".")
                {
                    value = value.ToString().Replace(frmRpViewer_THQT.decimalSymbol, ".");
                }
                if (value != "")
                {
                    number = Convert.ToDouble(value);
                }
            }
            string value2 = CSupportForDR_THQT.getNumberString_AfterGrouping(number, false);
            if (value2.Trim() == "" && tableName != "SDDK")
            {
                if ((tableName == "SDCK" && m_arrCotSodu.Contains(tencot)) || (tableName == "LK_Tukhoidau" && m_arrCotLKKD.Contains(tencot)) || (tableName ==
                        "LK_Tudaunam" && m_arrCotLKDN.Contains(tencot)))
                {
                    value2 = "0";
                }
            }
            return value2;
        }
        /// <summary>
        /// Hàm trả về value cell theo tên cot (C1... C31) và công thức
        /// </summary>
        /// <param name="tencotC"></param>
        /// <param name="congthuc">Công thức theo mã số</param>
        /// <param name="khoan">Mã khoản khi nhóm cha theo loại khoản</param>
        /// <returns></returns>
        public static string getValueSummaryTable_byCONGTHUC(string tencotC, string congthuc, string khoan)
        {
            // Evaluates a formula over codes, e.g. "100+200", with values from
            // HtMaso_ValueSumTable for column tencotC (key "<code>_<column>", plus "__<khoan>"
            // when nhomChaLoaikhoan). Codes defined in HtMaso_Congthuc are first replaced by their
            // own formulas. Terms are combined left to right without precedence, and a missing
            // value counts as 0; values 5 and 7 give 12, returned formatted.
            double KQ = 0;
            string[] arrSoSanh = { "+", "-", "*", "/" };
            ArrayList congtru = new ArrayList(arrSoSanh);
            if (congthuc != "")
            {
                if (congthuc.Contains("+") || congthuc.Contains("-") || congthuc.Contains("*") || congthuc.Contains("/"))
                {
                    //Thay mã số bằng công thức của mã số đó
                    foreach (string key0 in HtMaso_Congthuc.Keys)
                    {
                        if (congthuc.Contains(key0))
                        {
                            #region Coding
                            congthuc = congthuc.Replace(" ", "");
                            int indexM = congthuc.IndexOf(key0);
                            // A code at the start or after "+" is replaced by its formula as it
                            // is; after any other character every "+" and "-" in the inserted
                            // formula is swapped, so "300-100" with 100 defined as "110+120"
                            // becomes "300-110-120", i.e. 300 − (110 + 120).
                            if (indexM == 0 || (indexM > 0 && congthuc[indexM - 1] == '+'))
                            {
                                //Ma dang sau dau + thi giu nguyen//
                                congthuc = congthuc.Replace(key0, HtMaso_Congthuc[key0].ToString());
                            }
                            else
                            {
                                //Ma dang sau dau - thi dao dau cong thuc//
                                string temp = HtMaso_Congthuc[key0].ToString();
                                // Danh sách vị trí dấu - và + cần chuyển đổi
                                Hashtable htvitridau = new Hashtable();
                                // Positions are recorded first and swapped in a second pass; each
                                // swap replaces one character with one, so the recorded positions
                                // stay valid.
                                for (int k0 = 0; k0 < temp.Length; k0++)
                                {
                                    if (temp[k0] == '-')
                                    {
                                        htvitridau.Add(k0, "+");
                                    }
                                    else if (temp[k0] == '+')
                                    {
                                        htvitridau.Add(k0, "-");
                                    }
                                }

                                //Đổi dấu theo danh sách vị trí
                                for (int k0 = 0; k0 < temp.Length; k0++)
                                {
                                    if (htvitridau.ContainsKey(k0))
                                    {
                                        temp = temp.Remove(k0, 1);
                                        temp = temp.Insert(k0, htvitridau[k0].ToString());
                                    }
                                }
                                congthuc = congthuc.Replace(key0, temp);
                            }
                            #endregion
                        }
                    }
                    // Operands and operators pair as in the row formulas: operator i-1 sits
                    // between operand i-1 and operand i.
                    string[] arrCot = congthuc.Split(arrSoSanh, System.StringSplitOptions.RemoveEmptyEntries);
                    string[] arrItem = new string[arrCot.Length - 1];
                    int count = 0;
                    for (int i = 0; i < congthuc.Length; i++)
                    {
                        if (congtru.Contains(congthuc[i].ToString()))
                        {
                            arrItem[count] = congthuc[i].ToString();
                            count++;
                        }
                    }
                    //Lặp từng toán tử tính kết quả//
                    for (int i = 0; i < arrCot.Length; i++)
                    {
                        double value = 0;
                        try
                        {
                            // A missing key makes ToString throw, and the empty catch leaves the
                            // value at 0.
                            if (frmRpViewer_THQT.nhomChaLoaikhoan)
                            {
                                value = Convert.ToDouble(HtMaso_ValueSumTable[arrCot[i] + "_" + tencotC + "__" + khoan].ToString().Replace(" ", ""));
                            }
                            else
                            {
                                value = Convert.ToDouble(HtMaso_ValueSumTable[arrCot[i] + "_" + tencotC].ToString().Replace(" ", ""));
                            }
                        }
                        catch (Exception ex) { }
                        if (i == 0)
                        {
                            KQ = value;
                        }
                        else
                        {
                            char cong_tru_nhan = Convert.ToChar(arrItem[i - 1]);
                            switch (cong_tru_nhan)
                            {
                                case '+':
                                    KQ = KQ + value;
                                    break;
                                case '-':
                                    KQ = KQ - value;
                                    break;
                                case '*':
                                    KQ = KQ * value;
                                    break;
                                case '/':
                                    KQ = KQ / value;
                                    break;
                            }
                        }
                    }
                }
            }
            return CSupportForDR_THQT.getNumberString_AfterGrouping(KQ, false);
        }
        #endregion

    }
#endregion
}
