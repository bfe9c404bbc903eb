/*
 * Prepares the grouping codes, name lookups and temporary source tables for a dynamic report, and
 * expands the report's condition table for several fixed report codes. The constructor copies the
 * caller's column lists, condition table and group tree into fields. It then builds arrMaNhom from
 * the group trees, normalizes that list with getArrMaNhomTemp, and loads a code-to-name table for
 * each resulting code. checkTempTable picks which views or functions frmRpViewer.createTableTemp
 * should materialize, based on frmRpViewer.phanheKT and the report code. GendtDieukien clones
 * condition rows once per qualifying column of dtableCols.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IFS2008_Controls;
using WELTADOR;
using Aspose.Cells;
using Npgsql;
namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        #region Variables
        /// <summary>
        /// Report code; checkTempTable and GendtDieukien branch on its exact value.
        /// </summary>
        private string Mabieu = "";
        private string Ma_MauBC = "";
        private string prkey = "";
        /// <summary>
        /// Report type; the constructor handles 2 and 3 one way and every other value through the
        /// frmRpViewer.isBieu4_Conhom path. The default of 3 is always overwritten by the
        /// constructor argument.
        /// </summary>
        private int Loaibieu = 3;
        /// <summary>
        /// Ordered list of grouping codes from the group trees, rebuilt by every constructor call.
        /// The list can contain MA_KMCP more than once.
        /// </summary>
        public ArrayList arrMaNhom = new ArrayList();
        private DataTable m_dtDieukien = new DataTable();
        public ArrayList arrAllCols = new ArrayList();
        public ArrayList arrSelectedCols = new ArrayList();
        public ArrayList arrCotDuocCongTru = new ArrayList();
        /// <summary>
        /// Both data-access objects read frmParent.m_strCon at field initialization, so that
        /// connection string must be set before the class is constructed.
        /// </summary>
        private IFS2008_DataAccess.CGetData m_getData = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
        private IFS2008_DataAccess.CUpdateData m_updateData = new IFS2008_DataAccess.CUpdateData(frmParent.m_strCon);
        private bool isUsingVW_KH_HM = false;
        public string ngaydau = "";
        public string ngaycuoi = "";
        private bool tklaygtduong = false;//true tk có giá trị dương. false tk có giá trị âm
        private Hashtable htNSLID_NoCo = new Hashtable();
        public Hashtable htCotSodu_LuyKe = new Hashtable();
        /// <summary>
        /// The _No and _Co arrays are mirrored pairs of signed codes: each _Co array holds the same
        /// numbers as its _No partner with the signs swapped. The SDDK and SDCK arrays extend the
        /// SDDN pair with two more codes each.
        /// </summary>
        private string[] arrSDDN_No = { "+2", "-3" };
        private string[] arrSDDN_Co = { "+3", "-2" };
        private string[] arrSDDK_No = { "+2", "-3", "+10", "-11" };
        private string[] arrSDDK_Co = { "+3", "-2", "+11", "-10" };
        private string[] arrSDCK_No = { "+2", "-3", "+12", "-13" };
        private string[] arrSDCK_Co = { "+3", "-2", "+13", "-12" };
        /// <summary>
        /// The year-to-date and from-start arrays each hold a single positive code.
        /// </summary>
        private string[] arrLK_tudaunam_No = { "+12" };
        private string[] arrLK_tudaunam_Co = { "+13" };
        private string[] arrLK_tukhoidau_No = { "+18" };
        private string[] arrLK_tukhoidau_Co = { "+19" };
        private string tencotPSCo_NKSC = "";
        private string tencotLKDN_b2 = "";
        private Hashtable htDulieuCot = new Hashtable();//Mã - tên các cột trong MAU_BC_COLUMNS
        #endregion
        private DataHelper dataHelper = new DataHelper();
        /// <summary>
        /// Every collection argument is stored by reference, so later changes the caller makes to
        /// these lists, the table or the hashtable show up here.
        /// </summary>
        public CDataSourceForDR(string Mabieu, string Ma_MauBC, int Loaibieu, TreeView paramtvGroup, ArrayList arrAllCols, ArrayList arrSelectedCols, ArrayList arrCotDuocCongTru, string prkey, DataTable m_dtDieukien, Hashtable htDulieuCot)
        {
            this.Mabieu = Mabieu;
            this.Ma_MauBC = Ma_MauBC;
            this.prkey = prkey;
            this.arrAllCols = arrAllCols;
            this.arrSelectedCols = arrSelectedCols;//các cột đc chọn bên textgrid và các cột có công thức
            this.arrCotDuocCongTru = arrCotDuocCongTru;
            this.htDulieuCot = htDulieuCot;
            tvGroup = paramtvGroup;
            this.Loaibieu = Loaibieu;
            this.m_dtDieukien = m_dtDieukien;
            tongsonhom = tvGroup.Nodes.Count;
            // The list is cleared because it is public and may hold codes from an earlier use.
            arrMaNhom.Clear();
            // For report type 2, codes from the detail-ledger group tree are added first, so they
            // come before the codes from tvGroup.
            if(Loaibieu==2)
            {
                for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                {
                    if (!arrMaNhom.Contains(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text))
                    {
                        arrMaNhom.Add(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text);
                    }
                }
            }    
            for (int i = 0; i < tvGroup.Nodes.Count; i++)
            {
                // A duplicate code is skipped, except MA_KMCP, which is appended again every time
                // it appears. For example, with tree codes MA_TK, MA_KMCP, MA_TK, MA_KMCP, the
                // result is MA_TK, MA_KMCP, MA_KMCP.
                if (!arrMaNhom.Contains(tvGroup.Nodes[i].Nodes[0].Text)||tvGroup.Nodes[i].Nodes[0].Text== "MA_KMCP")
                {
                    arrMaNhom.Add(tvGroup.Nodes[i].Nodes[0].Text);
                }
            }

            // Names are loaded for the normalized codes rather than for the raw list. A detail
            // code such as MA_TKDU therefore triggers a lookup for MA_TK instead.
            if (Loaibieu == 2||Loaibieu==3)
            {
                ArrayList arrMaNhomTemp = getArrMaNhomTemp(arrMaNhom);
                for (int i = 0; i < arrMaNhomTemp.Count; i++)
                {
                    getHtMaTenDanhmuc(ref htMaTenDM, arrMaNhomTemp[i].ToString());
                }
            }   
            else
            {
                // For other report types, names are loaded only when isBieu4_Conhom is set and
                // htNhom_bieu4 is still empty. Otherwise the constructor skips both the NHOM
                // mapping and the name loading.
                if ((frmRpViewer.isBieu4_Conhom) && frmRpViewer.htNhom_bieu4.Count == 0)
                {
                    if (arrMaNhom.Count > 0)
                    {
                        // Keys are one-based by position. With arrMaNhom = [MA_TK, MA_KMCP], the
                        // keys become NHOM1 for MA_TK and NHOM2 for MA_KMCP. A code listed in
                        // htMaNhom_dacbiet is stored as its mapped value instead.
                        for (int i = 1; i <= arrMaNhom.Count; i++)
                        {
                            if (!frmRpViewer.htNhom_bieu4.ContainsKey("NHOM" + i))
                            {
                                string value = arrMaNhom[i - 1].ToString();
                                if (frmRpViewer.htMaNhom_dacbiet.ContainsKey(value))
                                {
                                    value = frmRpViewer.htMaNhom_dacbiet[value].ToString();
                                }

                                frmRpViewer.htNhom_bieu4.Add("NHOM" + i, value);
                            }

                        }

                        ArrayList arrMaNhomTemp = getArrMaNhomTemp(arrMaNhom);
                        for (int i = 0; i < arrMaNhomTemp.Count; i++)
                        {
                            getHtMaTenDanhmuc(ref htMaTenDM, arrMaNhomTemp[i].ToString());
                        }
                    }
                }
            }

            // For report BCTH2, unit codes are mapped to a display value read from the system
            // database through a separate connection. The query excludes the two database names
            // listed in it.
            if(frmRpViewer.MA_BIEU=="BCTH2")
            {
                IFS2008_DataAccess.CGetData m_getSysData = new IFS2008_DataAccess.CGetData(frmParent.m_strConDBSYS);
                string strSql = "select \"DONVI\".\"MA_DONVI\", case when (\"DONVI\".\"EMAIL\" != null or \"DONVI\".\"EMAIL\" != '') then \"DONVI\".\"EMAIL\" else \"DONVI\".\"TEN_DONVI\" end as \"EMAIL\" from \"DONVI\", \"DM_DB\" where \"DONVI\".\"MA_DONVI\" = \"DM_DB\".\"MA_DONVI\" and \"TEN_DB\" not in('IFS2008','THBCQTTC2018' )";
                DataTable dtSys = m_getSysData.GetDataTableBySql(strSql);
                foreach (DataRow dr in dtSys.Rows)
                {
                    // The first row for a unit code wins, and later duplicates are ignored, so Add
                    // never throws on a repeated key.
                    if (!htMaTenDM_DONVI.Contains(dr["MA_DONVI"].ToString()))
                    {
                        htMaTenDM_DONVI.Add(dr["MA_DONVI"].ToString(), dr["EMAIL"].ToString());//ghi mã và tên của những cột được hiển thị
                    }
                }
            }    
        }
        #region Public methods
        /// <summary>
        /// Returns a normalized copy and leaves the argument unchanged. Each block below handles
        /// one pair made of a subordinate code and its parent code. When both are present, the
        /// subordinate is dropped. When only the subordinate is present, it is removed and the
        /// parent is appended at the end. For example, [MA_TKDU, MA_KMCP] becomes [MA_KMCP, MA_TK].
        /// Remove deletes only the first occurrence of a code.
        /// </summary>
        public ArrayList getArrMaNhomTemp(ArrayList arrMaNhom)
        {
            ArrayList arrMaNhomTemp = (ArrayList)arrMaNhom.Clone();
            if (arrMaNhomTemp.Contains("MA_TK") && arrMaNhomTemp.Contains("MA_TKDU")) { arrMaNhomTemp.Remove("MA_TKDU"); }
            if (!arrMaNhomTemp.Contains("MA_TK") && arrMaNhomTemp.Contains("MA_TKDU")) { arrMaNhomTemp.Remove("MA_TKDU"); arrMaNhomTemp.Add("MA_TK"); }

            if (arrMaNhomTemp.Contains("MA_LOAI") && arrMaNhomTemp.Contains("MA_LOAIKHOAN")) { arrMaNhomTemp.Remove("MA_LOAI"); }
            if (!arrMaNhomTemp.Contains("MA_LOAIKHOAN") && arrMaNhomTemp.Contains("MA_LOAI")) { arrMaNhomTemp.Remove("MA_LOAI"); arrMaNhomTemp.Add("MA_LOAIKHOAN"); }

            if (arrMaNhomTemp.Contains("MA_MUC") && arrMaNhomTemp.Contains("MA_KMCP")) { arrMaNhomTemp.Remove("MA_MUC"); }
            if (!arrMaNhomTemp.Contains("MA_KMCP") && arrMaNhomTemp.Contains("MA_MUC")) { arrMaNhomTemp.Remove("MA_MUC"); arrMaNhomTemp.Add("MA_KMCP"); }

            if (arrMaNhomTemp.Contains("MA_NNVON") && arrMaNhomTemp.Contains("MA_NVON")) { arrMaNhomTemp.Remove("MA_NNVON"); }
            if (!arrMaNhomTemp.Contains("MA_NVON") && arrMaNhomTemp.Contains("MA_NNVON")) { arrMaNhomTemp.Remove("MA_NNVON"); arrMaNhomTemp.Add("MA_NVON"); }

            if (arrMaNhomTemp.Contains("MA_NNVON2") && arrMaNhomTemp.Contains("MA_NVON")) { arrMaNhomTemp.Remove("MA_NNVON2"); }
            if (!arrMaNhomTemp.Contains("MA_NVON") && arrMaNhomTemp.Contains("MA_NNVON2")) { arrMaNhomTemp.Remove("MA_NNVON2"); arrMaNhomTemp.Add("MA_NVON"); }

            if (arrMaNhomTemp.Contains("MA_NCPHI") && arrMaNhomTemp.Contains("MA_CPXD")) { arrMaNhomTemp.Remove("MA_NCPHI"); }
            if (!arrMaNhomTemp.Contains("MA_CPXD") && arrMaNhomTemp.Contains("MA_NCPHI")) { arrMaNhomTemp.Remove("MA_NCPHI"); arrMaNhomTemp.Add("MA_CPXD"); }

            if (arrMaNhomTemp.Contains("MA_NDTPN") && arrMaNhomTemp.Contains("MA_DTPN")) { arrMaNhomTemp.Remove("MA_NDTPN"); }
            if (!arrMaNhomTemp.Contains("MA_DTPN") && arrMaNhomTemp.Contains("MA_NDTPN")) { arrMaNhomTemp.Remove("MA_NDTPN"); arrMaNhomTemp.Add("MA_DTPN"); }

            if (arrMaNhomTemp.Contains("MA_NDTTH") && arrMaNhomTemp.Contains("MA_DTTH")) { arrMaNhomTemp.Remove("MA_NDTTH"); }
            if (!arrMaNhomTemp.Contains("MA_DTTH") && arrMaNhomTemp.Contains("MA_NDTTH")) { arrMaNhomTemp.Remove("MA_NDTTH"); arrMaNhomTemp.Add("MA_DTTH"); }

            if (arrMaNhomTemp.Contains("MA_NLQ2") && arrMaNhomTemp.Contains("MA_LQ2")) { arrMaNhomTemp.Remove("MA_NLQ2"); }
            if (!arrMaNhomTemp.Contains("MA_LQ2") && arrMaNhomTemp.Contains("MA_NLQ2")) { arrMaNhomTemp.Remove("MA_NLQ2"); arrMaNhomTemp.Add("MA_LQ2"); }

            return arrMaNhomTemp;
        }
        /// <summary>
        /// Kiểm tra bảng tạm tìm kiếm dữ liệu
        /// </summary>
        private void checkTempTable()
        {
            if (frmRpViewer.phanheKT == "KTCB")
            {
                if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                {
                    frmRpViewer.createTableTemp("\"VW_for_Report_NKCHUNG\"");
                }
                else
                {
                    // With quarter or month grouping, the source is a function call instead of a
                    // view. Its arguments are the report year and Ma_MauBC, quoted with embedded
                    // single quotes doubled. A null Ma_MauBC is passed as an empty string.
                    if (frmRpViewer.coNhomtheo_QUY_THANG)
                    {
                        frmRpViewer.createTableTemp("getTotalData_KTCB", "(" + frmParent.m_strNamBC + ", '" + (Ma_MauBC ?? "").Replace("'", "''") + "')");
                    }
                    else
                    {
                        frmRpViewer.createTableTemp("\"VW_Total_KTCB\"");
                    }
                }
            }
            else if (frmRpViewer.phanheKT == "VTHH")
            {
                // VTHH and CCDC share the same detail view for BKE_CTCT and use different total
                // views otherwise.
                if (Mabieu == "BKE_CTCT")
                {
                    frmRpViewer.createTableTemp("\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\"");
                }
                else
                {
                    frmRpViewer.createTableTemp("\"VW_Total_VTHH\"");
                }
            }
            else if (frmRpViewer.phanheKT == "CCDC")
            {
                if (Mabieu == "BKE_CTCT")
                {
                    frmRpViewer.createTableTemp("\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\"");
                }
                else
                {
                    frmRpViewer.createTableTemp("\"VW_Total_CCDC\"");
                }
            }
            else if (frmRpViewer.phanheKT == "LUONG")
            {
                // LUONG and TSCD each need two temporary tables, created one after the other.
                frmRpViewer.createTableTemp("\"VW_Total_LUONG\"");
                frmRpViewer.createTableTemp("\"VW_Total_LUONGTRUYLINH\"");
            }
            else if (frmRpViewer.phanheKT == "TSCD")
            {
                frmRpViewer.createTableTemp("\"VW_Total_TSCD\"");
                frmRpViewer.createTableTemp("\"VW_KH_HM\"");
            }

        }
        /// <summary>
        /// Thêm một số biểu mẫu bổ sung vào bảng điều kiện.
        /// </summary>
        /// <param name="dtDieukien">Bảng điều kiện.</param>
        /// <returns></returns>
        private DataTable GendtDieukien(DataTable dtDieukien)
        {
            if (Mabieu == "01_BCQT" || Mabieu == "01_BCQT_DP")
            {
                // The loop reads from a copy because rows are added to dtDieukien inside it.
                // Iterating the live table would also visit the newly added rows.
                DataTable dtConvert = dtDieukien.Copy();
                for (int i = 0; i < dtConvert.Rows.Count; i++)
                {
                    // Rows with an empty MA_BIEU serve only as spacers or headers, and are never
                    // expanded.
                    if (dtConvert.Rows[i]["MA_BIEU"].ToString().Length != 0)
                    {
                        DataRow drSample = dtConvert.Rows[i];
                        int columns_id = ConvertIFS.ToInt32(drSample["COLUMNS_ID"]);
                        for (int j = 0; j < dtableCols.Rows.Count; j++)
                        {
                            // A FIELD_ID such as C12 becomes 12 after the C is removed. A column
                            // qualifies only if its ID contains C, its number is greater than the
                            // sample row's COLUMNS_ID, and it has a GRP1_CAP. For example, a row
                            // with COLUMNS_ID 3 and columns C4 and C5 that carry group captions
                            // yields two clones, with COLUMNS_ID 4 and 5.
                            int FIELD_ID = ConvertIFS.ToInt32(dtableCols.Rows[j]["FIELD_ID"].ToString().Replace("C", ""));
                            if (dtableCols.Rows[j]["FIELD_ID"].ToString().Contains("C") && FIELD_ID> columns_id && dtableCols.Rows[j]["GRP1_CAP"].ToString().Length > 0)// add DP
                            {
                                DataRow drNew = dtDieukien.NewRow();
                                drNew.ItemArray = drSample.ItemArray;
                                drNew["COLUMNS_ID"] = FIELD_ID;
                                drNew["MA_LOAI"] = dtableCols.Rows[j]["GRP1_CAP"];
                                // A column captioned TỔNG SỐ keeps the sample's MA_LOAIKHOAN,
                                // because only MA_LOAI is overwritten for it.
                                if (dtableCols.Rows[j]["FIELD_CAP"].ToString().Trim() != "TỔNG SỐ")
                                {
                                    drNew["MA_LOAIKHOAN"] = dtableCols.Rows[j]["FIELD_CAP"];
                                }
                                dtDieukien.Rows.Add(drNew);
                            }
                        }
                    }
                }
            }
            //hai cột này c7 ghép vào c6
            else if ((Mabieu == "01-02_BCQT"))
            {

                DataTable dtConvert = dtDieukien.Copy();
                // Setting RowFilter on the input's DefaultView drops every COLUMNS_ID 8 row from
                // the returned table. The filter stays set on the caller's table after this method
                // returns.
                DataView dview2 = dtDieukien.DefaultView;
                dview2.RowFilter = "[COLUMNS_ID]<>8";
                dtDieukien = dview2.ToTable();
                for (int i = 0; i < dtConvert.Rows.Count; i++)
                {
                    // Rows with COLUMNS_ID 8 and rows with COLUMNS_ID 0 are never used as samples.
                    // A COLUMNS_ID 8 row serves only as the template for the columns after the
                    // merge marker.
                    if (dtConvert.Rows[i]["MA_BIEU"].ToString().Length != 0 && ConvertIFS.ToInt32(dtConvert.Rows[i]["COLUMNS_ID"]) != 8)
                    {
                        DataRow drSample = dtConvert.Rows[i];
                        int columns_id = ConvertIFS.ToInt32(drSample["COLUMNS_ID"]);
                        if (columns_id != 0)
                        {
                            // add8 resets for each sample row, but once a column with GRP1_CAP
                            // [none]2 is reached it stays true for all later columns of that row.
                            // Those later columns are built from the COLUMNS_ID 8 template instead
                            // of the sample row.
                            bool add8 = false;
                            for (int j = 0; j < dtableCols.Rows.Count; j++)
                            {
                                int FIELD_ID = ConvertIFS.ToInt32(dtableCols.Rows[j]["FIELD_ID"].ToString().Replace("C", ""));
                                if (dtableCols.Rows[j]["FIELD_ID"].ToString().Contains("C") && FIELD_ID > columns_id && dtableCols.Rows[j]["GRP1_CAP"].ToString().Length > 0)// add DP
                                {
                                    if(dtableCols.Rows[j]["GRP1_CAP"].ToString()== "[none]2")//cột 7 ghép vào cột 6 nên k add
                                    {
                                        add8 = true;//đánh dấu luôn thêm cột 8
                                    }    
                                    if (columns_id != 8 && !add8)// add DP
                                    {
                                        DataRow drNew = dtDieukien.NewRow();
                                        drNew.ItemArray = drSample.ItemArray;
                                        drNew["COLUMNS_ID"] = FIELD_ID;
                                        drNew["MA_LOAI"] = dtableCols.Rows[j]["GRP1_CAP"];
                                        // This branch compares the caption after ToUpper as well
                                        // as Trim, while the other branches compare after Trim
                                        // only.
                                        if (dtableCols.Rows[j]["FIELD_CAP"].ToString().Trim().ToUpper() != "TỔNG SỐ")
                                        {
                                            drNew["MA_LOAIKHOAN"] = dtableCols.Rows[j]["FIELD_CAP"];
                                        }
                                        dtDieukien.Rows.Add(drNew);                                           
                                    }
                                    else
                                    {
                                        DataView dview = dtConvert.DefaultView;
                                        // The template is the first COLUMNS_ID 8 row of the copy.
                                        // If there is none, the columns after the marker get no
                                        // row at all.
                                        dview.RowFilter = "[COLUMNS_ID]=8";
                                        DataTable dtTmp = dview.ToTable();
                                        if (dtTmp.Rows.Count > 0)
                                        {
                                            drSample = dtTmp.Rows[0];
                                            DataRow drNew = dtDieukien.NewRow();
                                            drNew.ItemArray = drSample.ItemArray;
                                            drNew["COLUMNS_ID"] = FIELD_ID;
                                            drNew["MA_LOAI"] = dtableCols.Rows[j]["GRP1_CAP"];
                                            if (dtableCols.Rows[j]["FIELD_CAP"].ToString().Trim().ToUpper() != "TỔNG SỐ")
                                            {
                                                drNew["MA_LOAIKHOAN"] = dtableCols.Rows[j]["FIELD_CAP"];
                                            }
                                            // The merge marker itself is not kept as a category
                                            // code; MA_LOAI is cleared for that column's row.
                                            if(drNew["MA_LOAI"].ToString().ToLower() == "[none]2")
                                            {
                                                drNew["MA_LOAI"] = null;
                                            }
                                            dtDieukien.Rows.Add(drNew);                                          
                                        }
                                    }
                                }
                            }                            
                        }                        
                    }
                }
            }
            else if (Mabieu == "S101_H")
            {
                // Unlike 01_BCQT, no GRP1_CAP is required, so every C column numbered above the
                // sample's COLUMNS_ID is cloned.
                DataTable dtConvert = dtDieukien.Copy();
                for (int i = 0; i < dtConvert.Rows.Count; i++)
                {
                    if (dtConvert.Rows[i]["MA_BIEU"].ToString().Length != 0)
                    {
                        DataRow drSample = dtConvert.Rows[i];
                        int columns_id = ConvertIFS.ToInt32(drSample["COLUMNS_ID"]);
                        for (int j = 0; j < dtableCols.Rows.Count; j++)
                        {
                            int FIELD_ID = ConvertIFS.ToInt32(dtableCols.Rows[j]["FIELD_ID"].ToString().Replace("C", ""));
                            if (dtableCols.Rows[j]["FIELD_ID"].ToString().Contains("C") && FIELD_ID > columns_id)// add DP
                            {
                                DataRow drNew = dtDieukien.NewRow();
                                drNew.ItemArray = drSample.ItemArray;
                                drNew["COLUMNS_ID"] = FIELD_ID;
                                if (dtableCols.Rows[j]["FIELD_CAP"].ToString().Trim() != "TỔNG SỐ")
                                {
                                    // FIELD_CAP must contain a '-', or Split(...)[1] throws. The
                                    // caption A-B gives MA_LOAI A and MA_LOAIKHOAN B, and any text
                                    // after a second '-' is ignored.
                                    drNew["MA_LOAIKHOAN"] = dtableCols.Rows[j]["FIELD_CAP"].ToString().Split('-')[1];
                                    drNew["MA_LOAI"] = dtableCols.Rows[j]["FIELD_CAP"].ToString().Split('-')[0];
                                }
                                dtDieukien.Rows.Add(drNew);
                            }
                        }
                        // After each sample row's clones, an all-empty row is appended, which
                        // separates the groups in the output.
                        DataRow drNull = dtDieukien.NewRow();
                        dtDieukien.Rows.Add(drNull);

                    }
                }
            }
            else if (Mabieu == "S102_H")
            {
                DataTable dtConvert = dtDieukien.Copy();
                for (int i = 0; i < dtConvert.Rows.Count; i++)
                {
                    if (dtConvert.Rows[i]["MA_BIEU"].ToString().Length != 0)
                    {
                        DataRow drSample = dtConvert.Rows[i];
                        int columns_id = ConvertIFS.ToInt32(drSample["COLUMNS_ID"]);
                        for (int j = 0; j < dtableCols.Rows.Count; j++)
                        {
                            int FIELD_ID = ConvertIFS.ToInt32(dtableCols.Rows[j]["FIELD_ID"].ToString().Replace("C", ""));
                            if (dtableCols.Rows[j]["FIELD_ID"].ToString().Contains("C") && FIELD_ID > columns_id)
                            {
                                DataRow drNew = dtDieukien.NewRow();
                                drNew.ItemArray = drSample.ItemArray;
                                drNew["COLUMNS_ID"] = FIELD_ID;
                                if (dtableCols.Rows[j]["FIELD_CAP"].ToString().Trim() != "TỔNG SỐ")
                                {
                                    // S102_H stores the whole caption as MA_LOAI and leaves
                                    // MA_LOAIKHOAN as copied from the sample.
                                    drNew["MA_LOAI"] = dtableCols.Rows[j]["FIELD_CAP"];
                                }
                                dtDieukien.Rows.Add(drNew);
                            }
                        }
                        DataRow drNull = dtDieukien.NewRow();
                        dtDieukien.Rows.Add(drNull);
                    }
                }
            }
            else if (Mabieu == "S103_H")
            {
                DataTable dtConvert = dtDieukien.Copy();
                for (int i = 0; i < dtConvert.Rows.Count; i++)
                {
                    if (dtConvert.Rows[i]["MA_BIEU"].ToString().Length != 0)
                    {
                        DataRow drSample = dtConvert.Rows[i];
                        int columns_id = ConvertIFS.ToInt32(drSample["COLUMNS_ID"]);
                        for (int j = 0; j < dtableCols.Rows.Count; j++)
                        {
                            int FIELD_ID = ConvertIFS.ToInt32(dtableCols.Rows[j]["FIELD_ID"].ToString().Replace("C", ""));
                            if (dtableCols.Rows[j]["FIELD_ID"].ToString().Contains("C") && FIELD_ID > columns_id)// add DP
                            {
                                DataRow drNew = dtDieukien.NewRow();
                                drNew.ItemArray = drSample.ItemArray;
                                drNew["COLUMNS_ID"] = FIELD_ID;
                                if (dtableCols.Rows[j]["FIELD_CAP"].ToString().Trim() != "TỔNG SỐ")
                                {
                                    // This is the same split as S101_H, so a caption without '-'
                                    // throws here as well.
                                    drNew["MA_LOAIKHOAN"] = dtableCols.Rows[j]["FIELD_CAP"].ToString().Split('-')[1];
                                    drNew["MA_LOAI"] = dtableCols.Rows[j]["FIELD_CAP"].ToString().Split('-')[0];
                                }
                                dtDieukien.Rows.Add(drNew);
                            }
                        }
                        DataRow drNull = dtDieukien.NewRow();
                        dtDieukien.Rows.Add(drNull);


                    }
                }
            }
            // The caller should use this return value. For 01-02_BCQT it is a different table from
            // the one passed in.
            return dtDieukien;
        }
        #endregion
    }
}
