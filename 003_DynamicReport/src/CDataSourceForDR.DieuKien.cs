/*
 * Builds PostgreSQL-style SELECT text for report conditions, one statement per condition row. It
 * also stores the results of the document (VB) queries back into the database. chendulieuchovanban
 * reads the FD_FLD rows of the current Mabieu and passes each one to getStrSelectDieukien_VB,
 * which returns a one-column query. It then runs that query, formats the number and writes it into
 * FD_FLD.COMMENT. getStrSelectDieukien_LUONG and getStrSelectDieukien_VTHH build grouped queries
 * over the salary or goods source, with the value column aliased "C" plus a two-digit id. All of
 * them read shared settings on frmRpViewer (data-set mode, view-to-temp-table map, catalogue and
 * number-column lists) and instance members such as Mabieu, Loaibieu, arrSelectedCols,
 * HtDateFilterString and m_dtDieukien.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using Npgsql;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// Trả về câu dynamic select dữ liệu cho chứng từ VANBAN
        /// ngay tại table FD_FLD 
        /// </summary>
        public string getStrSelectDieukien_VB(DataTable dtDieukien, int index, string strAndWhere, ArrayList arrMaNhom, ref bool isCotsotien)
        {
            // strSelect2 collects the whole statement. If anything inside the try throws, such as
            // an index past the row count, a warning dialog is shown and whatever was built so far
            // is returned, which is an empty string if the failure came first.
            string strSelect2 = "";
            string strSum_mor = "";

            // Columns in this list are selected as they are instead of being wrapped in sum(). The
            // list is rebuilt on every call.
            ArrayList arrIgnoreCot = null;
            try
            {
                // Rows[index] throws when index is outside the table; the catch below turns that
                // into a dialog and an empty result.
                DataRow dr = dtDieukien.Rows[index];
                if (dr != null)
                {
                    string strSelect = "";
                    string strMoreCols = "";

                    string _DV_ID = "";

                    string _dbfs = "";
                    // In data-set mode the query targets the in-memory table name "dtView".
                    // Otherwise the real source is looked up in _dictView_tempTbl, whose keys are
                    // view names that already include their double quotes.
                    if (frmRpViewer.sudung_QueryADataset)
                    {
                        _dbfs = "\"dtView\"";
                    }
                    else
                    {
                        // The KTCB total view is the default, BKE_CTCT switches to its own view,
                        // and a non-blank DBFS_SL on the row overrides both. For example, DBFS_SL
                        // "DONVI" gives the source "\"DONVI\"".
                        _dbfs = (string)frmRpViewer._dictView_tempTbl["\"VW_Total_KTCB\""];
                        if (Mabieu == "BKE_CTCT")
                            _dbfs = (string)frmRpViewer._dictView_tempTbl["\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\""];

                        if (dr["DBFS_SL"].ToString().Trim().Length > 0)
                        {
                            _dbfs = "\"" + dr["DBFS_SL"].ToString().Trim() + "\"";
                        }
                    }
                    // dk thoi gian
                    string strThoiGian = "";
                    // The time filter is looked up with the untrimmed THOI_GIAN_VB text, so the
                    // key has to match exactly. A missing key simply adds no time filter.
                    if (dr["THOI_GIAN_VB"].ToString().Trim() != "" && HtDateFilterString.ContainsKey(dr["THOI_GIAN_VB"].ToString()))
                    {
                        strThoiGian = (string)HtDateFilterString[dr["THOI_GIAN_VB"].ToString()];
                    }
                    // Queries on the DONVI source carry no time filter; chendulieuchovanban runs
                    // them on the system connection rather than the report one.
                    if (dr["DBFS_SL"].ToString().Trim() == "DONVI")
                        strThoiGian = "";
                    string strFieldID_VB = dr["FIELD_ID_VB"].ToString().Trim();
                    string strCompareField_mor = "";

                    strCompareField_mor = "\"" + strFieldID_VB + "\"";
                    arrIgnoreCot = new ArrayList();
                    arrIgnoreCot.Add("TEN_DONVI");
                    arrIgnoreCot.Add("MASO_DV_SDNS");
                    arrIgnoreCot.Add("DIACHI");
                    arrIgnoreCot.Add("TK_NGANSACH_KB");
                    arrIgnoreCot.Add("KETOAN_TRUONG");
                    arrIgnoreCot.Add("KETOAN_TRUONG");
                    arrIgnoreCot.Add("MA_CTMT");
                    arrIgnoreCot.Add("CHU_TAIKHOAN");

                    arrIgnoreCot.Add("MUC_NO");
                    arrIgnoreCot.Add("MUC_CO");
                    arrIgnoreCot.Add("KMCP_NO");
                    arrIgnoreCot.Add("KMCP_CO");
                    arrIgnoreCot.Add("CHUONG_NO");
                    arrIgnoreCot.Add("CHUONG_CO");
                    arrIgnoreCot.Add("LOAI_NO");
                    arrIgnoreCot.Add("LOAI_CO");
                    arrIgnoreCot.Add("LOAIKHOAN_NO");
                    arrIgnoreCot.Add("LOAIKHOAN_CO");
                    arrIgnoreCot.Add("NVON_NO");
                    arrIgnoreCot.Add("NVON_CO");
                    arrIgnoreCot.Add("CTMT_NO");
                    arrIgnoreCot.Add("CTMT_CO");
                    arrIgnoreCot.Add("DUAN_NO");
                    arrIgnoreCot.Add("DUAN_CO");
                    arrIgnoreCot.Add("TK_NO");
                    arrIgnoreCot.Add("TK_CO");

                    arrIgnoreCot.Add("TEN_VTU");
                    arrIgnoreCot.Add("MA_VTU");
                    arrIgnoreCot.Add("MA_DVT");

                    // Columns found in arrCotKoSum or in the ignore list are selected plainly.
                    // Every other column is summed, and isCotsotien is set so the caller formats
                    // the result as a number. For example, FIELD_ID_VB "SO_TIEN" in neither list
                    // gives sum("SO_TIEN") as "SO_TIEN".
                    if (frmRpViewer.arrCotKoSum.Contains(strFieldID_VB) || arrIgnoreCot.Contains(strFieldID_VB))
                    {
                        strCompareField_mor = "\"" + strFieldID_VB + "\"";
                    }
                    else
                    {
                        strCompareField_mor = "sum(\"" + strFieldID_VB + "\")";
                        isCotsotien = true;
                    }

                    strSelect += strCompareField_mor + " as \"" + strFieldID_VB + "\", ";
                    // Columns listed in arrCotKoSum are also collected into strMoreCols.
                    if (frmRpViewer.arrCotKoSum.Contains(strFieldID_VB))
                        strMoreCols += "\"" + strFieldID_VB + "\", ";

                    string _strSelect = strSelect;
                    // Removes the trailing ", " left by the column builder so the select list ends
                    // cleanly.
                    if (_strSelect.EndsWith(", "))
                        _strSelect = _strSelect.Substring(0, _strSelect.Length - 2);
                    // For THE_KHO, the goods name, code and unit columns are read from the DM_HHOA
                    // table. This overrides any DBFS_SL source set above.
                    if(Mabieu == "THE_KHO")
                    {
                        if (strFieldID_VB == "TEN_VTU" || strFieldID_VB == "MA_VTU" || strFieldID_VB == "MA_DVT")
                            _dbfs = "\"DM_HHOA\"";
                    }
                    // The "where 1=1" lets the caller's clause, the time filter and every
                    // catalogue filter below start with " and " without tracking which one comes
                    // first.
                    strSelect2 = "Select " + _strSelect + " from " + _dbfs + " where 1=1 " + strAndWhere + _DV_ID + strThoiGian;

                    // Works on a clone of the standard catalogue codes. Each code that is a column
                    // of dtDieukien turns this row's value into a filter through
                    // getStrFilterByMaDM.
                    ArrayList arrMaDMChuan2 = (ArrayList)frmRpViewer.arrMaDMChuan2.Clone();
                    string filter_DMDM = "";
                    for (int i = 0; i < arrMaDMChuan2.Count; i++)
                    {
                        if (dtDieukien.Columns.Contains(arrMaDMChuan2[i].ToString()))
                        {
                            strSelect2 += getStrFilterByMaDM(arrMaDMChuan2[i].ToString(), dr[arrMaDMChuan2[i].ToString()].ToString(), ""); // danh muc
                        }
                        // Second pass over the report's condition table m_dtDieukien. Rows whose
                        // FIELD_ID equals this field add their own catalogue filters. For THE_KHO
                        // goods fields, each other row adds an MA_VTU filter instead. This happens
                        // inside the per-code loop, so it is repeated for every catalogue code
                        // that m_dtDieukien has as a column.
                        if (m_dtDieukien.Columns.Contains(arrMaDMChuan2[i].ToString()))
                        {
                            for (int j = 0; j < m_dtDieukien.Rows.Count; j++)
                            {
                                if (m_dtDieukien.Rows[j]["FIELD_ID"].ToString() == strFieldID_VB)
                                {
                                    DataRow drdk = m_dtDieukien.Rows[j];
                                    filter_DMDM += getStrFilterByMaDM(arrMaDMChuan2[i].ToString(), drdk[arrMaDMChuan2[i].ToString()].ToString(), "");
                                }
                                else if (Mabieu == "THE_KHO")
                                {
                                    if (strFieldID_VB == "TEN_VTU" || strFieldID_VB == "MA_VTU" || strFieldID_VB == "MA_DVT")
                                    {
                                        DataRow drdk = m_dtDieukien.Rows[j];
                                        filter_DMDM += getStrFilterByMaDM("MA_VTU", drdk["MA_VTU"].ToString(), "");
                                    }
                                }
                            }
                        }
                    }
                    // The filters gathered from m_dtDieukien go after the row-level catalogue
                    // filters.
                    strSelect2 += filter_DMDM;
                }
            }
            catch (Exception ex)
            {
                // The message is shown as a warning and execution continues, so the caller still
                // receives a string.
                alert.showDialog(ex.Message, alertStyle.Warning);
            }
            strSelect2 += strSum_mor;
            return strSelect2;
        }
        // chendulieuchovanban
        public void chendulieuchovanban()
        {
            // Selects every FD_FLD row of the current Mabieu that has a non-empty FIELD_ID_VB,
            // joined to NGUON_SL on that field to get its source DBFS_SL. A null Mabieu is treated
            // as empty, and single quotes are doubled inside the literal.
            string strSql = " select \"FD_FLD\".*,\"NGUON_SL\".\"DBFS_SL\" from \"FD_FLD\"  inner join \"NGUON_SL\" on \"FD_FLD\".\"FIELD_ID_VB\"=\"NGUON_SL\".\"FIELD_ID\"  where \"MA_BIEU\"='" + (Mabieu ?? "").Replace("'", "''") + "' and length(\"FIELD_ID_VB\")>0 ";

            DataTable dtDieukien_VB = m_getData.GetDataTableBySql(strSql);

            // strSumThueXNK is reused on each row: first it holds the SQL, then the scalar result,
            // then the formatted text that is written back.
            string strSumThueXNK = "",strCol="";
            for (int i = 0; i < dtDieukien_VB.Rows.Count; i++)
            {
                bool _isCot = false;
                // Each row gets a fresh _isCot flag, an empty extra where clause and a null
                // grouping list, so only the row's own filters apply.
                strSumThueXNK = getStrSelectDieukien_VB(dtDieukien_VB, i, "", null, ref _isCot);
                // For THE_KHO, a blank MA_VTU in the first condition row clears the query. The
                // COMMENT is then written as an empty string instead of a total.
                if (Mabieu == "THE_KHO" && m_dtDieukien.Columns.Contains("MA_VTU"))
                {
                    if(m_dtDieukien.Rows[0]["MA_VTU"].ToString().Trim().Length == 0)
                    {
                        strSumThueXNK = "";
                    }
                }
                if (strSumThueXNK.Length > 0)
                {
                    // The DONVI source is queried through a new CGetData on
                    // frmParent.m_strConDBSYS; all other sources use m_getData.
                    if (dtDieukien_VB.Rows[i]["DBFS_SL"].ToString() == "DONVI")
                    {
                        CGetData data = new CGetData(frmParent.m_strConDBSYS);
                        // Convert.ToString turns a null or DBNull scalar into "", which skips the
                        // later formatting only if _isCot is false.
                        strSumThueXNK = Convert.ToString(data.GetDataAsObject(strSumThueXNK));
                    }
                    else
                    {
                        strSumThueXNK = Convert.ToString(m_getData.GetDataAsObject(strSumThueXNK));
                    }

                    // Only summed columns are reformatted as numbers; plain columns keep the text
                    // the database returned.
                    if (_isCot)
                    {
                        // When donvitinh is not 1, fields starting with GT_TSDAT, NGUYEN_ or NGIA_
                        // are divided by it before formatting. For example, 2500000 with donvitinh
                        // 1000 becomes 2500. Every other summed field is formatted without
                        // scaling.
                        if (frmRpViewer.donvitinh != 1 &&
                            (dtDieukien_VB.Rows[i]["FIELD_ID_VB"].ToString().Trim().StartsWith("GT_TSDAT")
                            || dtDieukien_VB.Rows[i]["FIELD_ID_VB"].ToString().Trim().StartsWith("NGUYEN_")
                            || dtDieukien_VB.Rows[i]["FIELD_ID_VB"].ToString().Trim().StartsWith("NGIA_")))
                        {
                            strSumThueXNK = CSupportForDR.getNumberString_AfterGrouping(WELTADOR.ConvertIFS.ToDouble(strSumThueXNK) / (double)frmRpViewer.donvitinh, false);
                        }
                        else
                        {
                            strSumThueXNK = CSupportForDR.getNumberString_AfterGrouping(WELTADOR.ConvertIFS.ToDouble(strSumThueXNK), false);
                        }
                    }
                }

                // The WHERE matches on FIELD_ID_VB alone, so every FD_FLD row with that field id
                // gets this COMMENT, whatever its MA_BIEU. Both values have their single quotes
                // doubled.
                m_updateData.UpdateBySql("update \"FD_FLD\" set \"COMMENT\"='" + (strSumThueXNK ?? "").Replace("'", "''") + "' where \"FIELD_ID_VB\"='" + dtDieukien_VB.Rows[i]["FIELD_ID_VB"].ToString().Trim().Replace("'", "''") + "' ");
            }
        }
        /// <summary>
        /// Trả về câu dynamic select dữ liệu cho chứng từ LUONG
        /// </summary>
        public string getStrSelectDieukien_LUONG(DataTable dtDieukien, int index, string strAndWhere, ArrayList arrMaNhom, bool isCotsotien)
        {
            // arrMaNhom is cloned before the try, so a null list throws straight to the caller
            // instead of showing a dialog.
            ArrayList arrMaNhom2 = (ArrayList)arrMaNhom.Clone();
            string strSelect = "";
            try
            {
                DataRow dr = dtDieukien.Rows[index];
                string _strColMoney = "";
                if (dr != null)
                {
                    // them dieu kien vao sql
                    if (frmRpViewer._strMaDKPS == "VT_N" || frmRpViewer._strMaDKPS == "VT_X")
                    {
                        // The code after "VT_" becomes the NHAP_XUAT filter: VT_N gives 'N' and
                        // VT_X gives 'X'. It is added to the local copy of strAndWhere only.
                        strAndWhere += " and \"NHAP_XUAT\" = '" + frmRpViewer._strMaDKPS.Substring(3) + "' ";
                    }
                    // select cot theo dieu kien danh muc
                    for (int i = 0; i < arrMaNhom2.Count; i++)
                    {
                        // Grouping codes that are standard catalogues become leading select
                        // columns. In SQL mode a null becomes '' through CASE. A non-empty
                        // _strColMoney later decides whether the grouping list is emitted.
                        string ma = (string)arrMaNhom2[i];
                        if (frmRpViewer.arrMaDMChuan2.Contains(ma))
                        {
                            if (frmRpViewer.sudung_QueryADataset)
                                _strColMoney += "\"" + ma + "\", ";
                            else
                                _strColMoney += "CASE WHEN \"" + ma + "\" is null THEN '' ELSE \"" + ma + "\" END as \"" + ma + "\", ";
                        }
                    }

                    string strCotID = dr["COLUMNS_ID"].ToString();
                    if (strCotID.Length == 1)
                    {
                        strCotID = "0" + strCotID;
                    }

                    // Select cot chung tu
                    // cot tong hop
                    string strCotCTu_TongHop = "", strGroupByCtu = "";
                    // Loaibieu 2 is a detail listing: document identity, number, date and
                    // description columns are selected and also added to the GROUP BY list in the
                    // same order.
                    if (Loaibieu == 2)
                    {
                        strCotCTu_TongHop += "\"CTNX_ID\", \"HDNX_ID\", \"MA_CTU\", \"SO_CTU\", \"SO_CTUNHAP\", \"SO_CTUXUAT\", \"NGAY_CTU\", \"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", \"NGAY_HT\", \"DIEN_GIAI\", \"MA_CBO\", \"MA_NCC\", \"MA_CV\",";
                        strGroupByCtu += "\"CTNX_ID\", \"HDNX_ID\", \"MA_CTU\", \"SO_CTU\", \"SO_CTUNHAP\", \"SO_CTUXUAT\", \"NGAY_CTU\", \"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", \"NGAY_HT\", \"DIEN_GIAI\", \"MA_CBO\", \"MA_NCC\",\"MA_CV\", ";

                        // SO_CTU is split into debit and credit columns by NO_CO. Data-set mode
                        // repeats the CASE expressions in GROUP BY, while SQL mode groups by the
                        // output aliases.
                        if (arrSelectedCols.Contains("SO_CTU_NO") || arrSelectedCols.Contains("SO_CTU_CO"))
                        {
                            strCotCTu_TongHop += "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_NO\", CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_CO\", ";
                            if (frmRpViewer.sudung_QueryADataset)
                                strGroupByCtu += "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END, CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END, ";
                            else
                                strGroupByCtu += "\"SO_CTU_NO\", \"SO_CTU_CO\", ";
                        }

                        // For BKE_CTCT, the first quoted "CTNX_ID" becomes MA_CTID plus a suffixed
                        // CTNX_ID and the CTKT ids. For example, CTNX_ID 15 gives MA_CTID '15_HH',
                        // and a null CTNX_ID with CTKT_ID 7 gives '7'.
                        if (Mabieu == "BKE_CTCT")
                        {
                            string str1 = "case when \"CTNX_ID\" is not null then (cast(\"CTNX_ID\" as varchar) || '_HH') else cast(\"CTKT_ID\" as varchar) end as \"MA_CTID\"";
                            strCotCTu_TongHop = strCotCTu_TongHop.Replace("\"CTNX_ID\"", str1 + ", \"CTNX_ID\" || '_HH' as \"CTNX_ID\", \"CTKT_ID\", \"CTKT_NN_ID\"");
                            strGroupByCtu = strGroupByCtu.Replace("\"CTNX_ID\"", "\"MA_CTID\", \"CTNX_ID\", \"CTKT_ID\", \"CTKT_NN_ID\"");
                        }
                    }

                    // cot so tien
                    string strCotGiaTri = "C" + dr["COLUMNS_ID"].ToString();
                    // The value alias is "C" plus COLUMNS_ID, padded to two digits. For example,
                    // COLUMNS_ID 5 gives "C5", which the Replace turns into "C05", while 12 stays
                    // "C12".
                    if (strCotGiaTri.Length == 2)
                    {
                        strCotGiaTri = strCotGiaTri.Replace("C", "C0");
                    }

                    // dieu kien
                    //   voi don vi
                    string strDieuKienDonVi = "";
                    // Adds a member-unit filter unless m_strMaDVthanhvien is empty or "1".
                    if (frmParent.m_strMaDVthanhvien != "" && frmParent.m_strMaDVthanhvien != "1")
                    {
                        strDieuKienDonVi = " and \"MA_DONVI\" = '" + frmParent.m_strMaDVthanhvien + "' ";
                    }

                    string strLastComma = "";
                    // Currency code and both rates are selected and grouped for Loaibieu 2, or
                    // whenever any one of them is among the selected report columns.
                    if (Loaibieu == 2 || arrSelectedCols.Contains("MA_NTE") || arrSelectedCols.Contains("TYGIA_TTE") || arrSelectedCols.Contains("TYGIA_HT"))
                    {
                        strCotCTu_TongHop += "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                        strGroupByCtu += "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                    }

                    string strDieuKienBKe_CTCT = "";
                    // A BKE_CTCT report showing TK_NO, TK_CO and SO_TIEN drops the currency
                    // columns and the separate import/export number and date columns, then adds
                    // the account and amount columns. The Replace calls only match text spaced
                    // exactly as written above.
                    if (Mabieu == "BKE_CTCT" && arrSelectedCols.Contains("TK_NO") && arrSelectedCols.Contains("TK_CO") && arrSelectedCols.Contains("SO_TIEN"))
                    {
                        strCotCTu_TongHop = strCotCTu_TongHop.Replace("\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ", "");
                        strGroupByCtu = strGroupByCtu.Replace("\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ", "");

                        strCotCTu_TongHop = strCotCTu_TongHop.Replace("\"SO_CTUNHAP\", \"SO_CTUXUAT\", ", "");
                        strGroupByCtu = strGroupByCtu.Replace("\"SO_CTUNHAP\", \"SO_CTUXUAT\", ", "");

                        strCotCTu_TongHop = strCotCTu_TongHop.Replace("\"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", ", "");
                        strGroupByCtu = strGroupByCtu.Replace("\"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", ", "");

                        strCotCTu_TongHop += "\"TK_NO\", \"TK_CO\", \"SO_TIEN\", ";
                        strGroupByCtu += "\"TK_NO\", \"TK_CO\", \"SO_TIEN\", ";

                        // dieu kien cua tai khoan
                        if (dr["MA_TK"].ToString() != "")
                        {
                            // MA_TK is split on commas, and each item becomes a prefix match on
                            // both account columns. An item containing "(NOT)" has its first five
                            // characters cut and turns into a NOT LIKE pair. For example,
                            // "111,112" gives and ((TK_NO like '111%' or TK_CO like '111%') or
                            // (TK_NO like '112%' or TK_CO like '112%')).
                            ArrayList arrString = splitStringByComma(dr["MA_TK"].ToString());
                            string strAndWhereSplitComma = "";
                            string s1 = arrString[0].ToString().Replace(" ", "");
                            if (s1.ToUpper().Contains("(NOT)")) // bat dau bang NOT ; -> ko tuong tu nhu ma cha con
                            {
                                strAndWhereSplitComma = " and ((\"TK_NO\" not like '" + s1.Substring(5) + "%' and \"TK_CO\" not like '" + s1.Substring(5) + "%')";
                            }
                            else // tuong tu
                            {
                                strAndWhereSplitComma = " and ((\"TK_NO\" like '" + s1 + "%' or \"TK_CO\" like '" + s1 + "%')";
                            }

                            if (arrString.Count > 1)
                            {
                                for (int i = 1; i < arrString.Count; i++)
                                {
                                    string s = arrString[i].ToString().Replace(" ", "");
                                    if (s.ToUpper().Contains("(NOT)"))
                                    {
                                        strAndWhereSplitComma = strAndWhereSplitComma + " and (\"TK_NO\" not like '" + s.Substring(5) + "%' and \"TK_CO\" not like '" + s.Substring(5) + "%')";
                                    }
                                    else
                                    {
                                        strAndWhereSplitComma = strAndWhereSplitComma + " or (\"TK_NO\" like '" + s + "%' or \"TK_CO\" like '" + s + "%')";
                                    }
                                }
                            }
                            // Closes the outer bracket opened by the first item so that the whole
                            // account group is a single condition.
                            strAndWhereSplitComma += ")";

                            strAndWhere += strAndWhereSplitComma;
                        }


                        // When document approval is in use, only approved documents are kept; the
                        // flag is compared with 1 in data-set mode and with true in SQL.
                        if (frmRpViewer.Use_DUYET_CTU)
                        {
                            if (frmRpViewer.sudung_QueryADataset)
                                strDieuKienBKe_CTCT = " and \"DA_DUYET\" = 1 ";
                            else
                                strDieuKienBKe_CTCT = " and \"DA_DUYET\" = true ";
                        }
                    }

                    // tu view
                    string sViewTable = "";
                    // In data-set mode, grouping by MA_QUY or MA_THANG switches to dtFunctionView,
                    // which is not quoted. Otherwise the mapped LUONG temp table is used, replaced
                    // by the back-pay view when DBFS_SL says so and by the BKE_CTCT view last.
                    if (frmRpViewer.sudung_QueryADataset)
                    {
                        sViewTable = "\"dtView\"";
                        if (arrMaNhom2.Contains("MA_QUY") || arrMaNhom2.Contains("MA_THANG"))
                        {
                            sViewTable = "dtFunctionView";
                        }
                    }
                    else
                    {
                        sViewTable = (string)frmRpViewer._dictView_tempTbl["\"VW_Total_LUONG\""];
                        if (dr["DBFS_SL"].ToString().Trim() == "VW_Total_LUONGTRUYLINH")
                            sViewTable = (string)frmRpViewer._dictView_tempTbl["\"VW_Total_LUONGTRUYLINH\""];

                        if (Mabieu == "BKE_CTCT")
                            sViewTable = (string)frmRpViewer._dictView_tempTbl["\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\""];
                    }

                    // dk thoi gian
                    string strThoiGian = "";
                    // The time filter is chosen the same way as in the VB builder, but from the
                    // THOI_GIAN column.
                    if (dr["THOI_GIAN"].ToString().Trim() != "" && HtDateFilterString.ContainsKey(dr["THOI_GIAN"].ToString()))
                    {
                        strThoiGian = (string)HtDateFilterString[dr["THOI_GIAN"].ToString()];
                    }

                    // dk cua col
                    string strfield = "";
                    // CONG_TRU 0 takes the field as it is, and 1 negates it as "0 - field".
                    // Loaibieu 3 wraps either form in sum().
                    if (dr["CONG_TRU"].ToString() == "0")
                    {
                        strfield = "\"" + dr["FIELD_ID"].ToString().Trim() + "\"";
                        if (Loaibieu == 3)
                        {
                            strfield = "sum(\"" + dr["FIELD_ID"].ToString().Trim() + "\")";
                        }
                    }
                    else if (dr["CONG_TRU"].ToString() == "1")
                    {
                        strfield = "0 - \"" + dr["FIELD_ID"].ToString().Trim() + "\"";
                        if (Loaibieu == 3)
                        {
                            strfield = "0 - sum(\"" + dr["FIELD_ID"].ToString().Trim() + "\")";
                        }
                    }

                    string strDieuKienSoSanh = "", strHavingSoSanh = "";
                    // A comparison from SO_SANH applies only to value columns listed in
                    // arrCotCisNumber, and the text must contain >, < or =. For example, "> 0" on
                    // Loaibieu 3 gives having sum("X") > 0, and otherwise gives and "X" > 0. The
                    // text is appended verbatim.
                    if (frmRpViewer.arrCotCisNumber.Contains(strCotGiaTri))
                    {
                        string dk_SoSanh = dr["SO_SANH"].ToString().Trim();
                        if (dk_SoSanh != "" && dk_SoSanh.IndexOfAny(new char[] { '>', '<', '=' }) >= 0)
                        {
                            if (Loaibieu == 3)
                                strHavingSoSanh = " having " + strfield + " " + dk_SoSanh + " ";
                            else
                                strDieuKienSoSanh = " and " + strfield + " " + dk_SoSanh + " ";
                        }
                    }

                    // The value column always goes last in the select list. It is grouped by its
                    // alias except in Loaibieu 3, where it is already aggregated.
                    strCotCTu_TongHop = strCotCTu_TongHop + strfield + " as \"" + strCotGiaTri + "\", ";
                    if (Loaibieu != 3)
                    {
                        strGroupByCtu += "\"" + strCotGiaTri + "\", ";
                    }

                    // bo dau , cuoi cung
                    string _strSelect = strLastComma + _strColMoney + strCotCTu_TongHop;
                    if (_strSelect.EndsWith(", "))
                        _strSelect = _strSelect.Substring(0, _strSelect.Length - 2);

                    // Clause order: caller filters, comparison, approval, unit, time; catalogue
                    // filters follow in the loop below.
                    strSelect = "Select " + _strSelect + " from " + sViewTable + " where 1=1 " + strAndWhere + strDieuKienSoSanh + strDieuKienBKe_CTCT + strDieuKienDonVi + strThoiGian;

                    ArrayList arrMaDMChuan2 = (ArrayList)frmRpViewer.arrMaDMChuan2.Clone();
                    for (int i = 0; i < arrMaDMChuan2.Count; i++)
                    {
                        if (dtDieukien.Columns.Contains(arrMaDMChuan2[i].ToString()))
                        {
                            strSelect += getStrFilterByMaDM(arrMaDMChuan2[i].ToString(), dr[arrMaDMChuan2[i].ToString()].ToString(), ""); // danh muc
                        }
                    }
                    string strGroupBy = "";
                    // The GROUP BY names come from every grouping code, including codes that were
                    // not selected as columns because they are not standard catalogues.
                    for (int i = 0; i < arrMaNhom2.Count; i++)
                    {
                        strGroupBy += "\"" + arrMaNhom2[i].ToString() + "\", ";
                    }
                    if (strGroupBy.EndsWith(", "))
                        strGroupBy = strGroupBy.Substring(0, strGroupBy.Length - 2);
                    if (strGroupByCtu.EndsWith(", "))
                        strGroupByCtu = strGroupByCtu.Substring(0, strGroupByCtu.Length - 2);
                    // group theo
                    if (_strColMoney != "" || strGroupByCtu != "")
                    {
                        // GROUP BY is emitted only when there are catalogue or document columns.
                        // Catalogue codes come first, then the document and value list. For
                        // example, Loaibieu 1 grouped on catalogue MA_CHUONG gives group by
                        // "MA_CHUONG", "C05".
                        strSelect += " group by ";

                        if (_strColMoney != "")
                            strSelect += strGroupBy;
                        if (strGroupByCtu != "" && _strColMoney != "")
                            strSelect += ", " + strGroupByCtu;
                        else if (strGroupByCtu != "" && _strColMoney == "")
                            strSelect += strGroupByCtu;
                    }
                    // HAVING is only set for Loaibieu 3, and it is placed after GROUP BY as SQL
                    // requires.
                    strSelect += strHavingSoSanh;
                }
            }
            catch (Exception ex)
            {
                // Shows the error and returns the statement built so far, or an empty string if
                // the failure came before assembly.
                alert.showDialog(ex.Message, alertStyle.Warning);
            }
            return strSelect;
        }
        /// <summary>
        /// Trả về câu dynamic select dữ liệu cho chứng từ VTHH
        /// </summary>
        public string getStrSelectDieukien_VTHH(DataTable dtDieukien, int index, string strAndWhere, ArrayList arrMaNhom, bool isCotsotien)
        {
            // As in the LUONG builder, a null arrMaNhom throws to the caller because the clone is
            // outside the try.
            ArrayList arrMaNhom2 = (ArrayList)arrMaNhom.Clone();
            string strSelect = "";
            try
            {
                DataRow dr = dtDieukien.Rows[index];
                string _strColMoney = "";
                if (dr != null)
                {

                    // them dieu kien vao sql
                    if (frmRpViewer._strMaDKPS == "VT_N" || frmRpViewer._strMaDKPS == "VT_X")
                    {
                        // Adds the 'N' or 'X' movement filter to the local where clause, as in the
                        // LUONG builder.
                        strAndWhere += " and \"NHAP_XUAT\" = '" + frmRpViewer._strMaDKPS.Substring(3) + "' ";
                    }
                    // select cot theo dieu kien danh muc
                    for (int i = 0; i < arrMaNhom2.Count; i++)
                    {
                        string ma = (string)arrMaNhom2[i];
                        if (frmRpViewer.arrMaDMChuan2.Contains(ma))
                        {
                            if (frmRpViewer.sudung_QueryADataset)
                                _strColMoney += "\"" + ma + "\", ";
                            else
                                _strColMoney += "CASE WHEN \"" + ma + "\" is null THEN '' ELSE \"" + ma + "\" END as \"" + ma + "\", ";
                        }
                    }

                    string strCotID = dr["COLUMNS_ID"].ToString();
                    if (strCotID.Length == 1)
                    {
                        strCotID = "0" + strCotID;
                    }

                    // Select cot chung tu
                    // cot tong hop
                    string strCotCTu_TongHop = "", strGroupByCtu = "";
                    if (Loaibieu == 2)
                    {
                        // The goods listing adds the SO_CTGS and NGAY_CTGS columns and leaves out
                        // MA_CBO, MA_NCC and MA_CV, which the LUONG listing has.
                        strCotCTu_TongHop += "\"CTNX_ID\", \"HDNX_ID\", \"MA_CTU\", \"SO_CTU\",\"SO_CTGS\", \"SO_CTUNHAP\", \"SO_CTUXUAT\", \"NGAY_CTU\",\"NGAY_CTGS\", \"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", \"NGAY_HT\", \"DIEN_GIAI\", ";
                        strGroupByCtu += "\"CTNX_ID\", \"HDNX_ID\", \"MA_CTU\", \"SO_CTU\",\"SO_CTGS\", \"SO_CTUNHAP\", \"SO_CTUXUAT\", \"NGAY_CTU\",\"NGAY_CTGS\", \"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", \"NGAY_HT\", \"DIEN_GIAI\", ";

                        if (arrSelectedCols.Contains("SO_CTU_NO") || arrSelectedCols.Contains("SO_CTU_CO"))
                        {
                            // Debit and credit document numbers are derived from NO_CO in the same
                            // way as in the LUONG builder.
                            strCotCTu_TongHop += "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_NO\", CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_CO\", ";
                            if (frmRpViewer.sudung_QueryADataset)
                                strGroupByCtu += "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END, CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END, ";
                            else
                                strGroupByCtu += "\"SO_CTU_NO\", \"SO_CTU_CO\", ";
                        }

                        // Applies the same MA_CTID rewrite as the LUONG builder to the first
                        // quoted CTNX_ID.
                        if (Mabieu == "BKE_CTCT")
                        {
                            string str1 = "case when \"CTNX_ID\" is not null then (cast(\"CTNX_ID\" as varchar) || '_HH') else cast(\"CTKT_ID\" as varchar) end as \"MA_CTID\"";
                            strCotCTu_TongHop = strCotCTu_TongHop.Replace("\"CTNX_ID\"", str1 + ", \"CTNX_ID\" || '_HH' as \"CTNX_ID\", \"CTKT_ID\", \"CTKT_NN_ID\"");
                            strGroupByCtu = strGroupByCtu.Replace("\"CTNX_ID\"", "\"MA_CTID\", \"CTNX_ID\", \"CTKT_ID\", \"CTKT_NN_ID\"");
                        }
                    }

                    // cot so tien
                    string strCotGiaTri = "C" + dr["COLUMNS_ID"].ToString();
                    // Pads the value alias to two digits, for example "C7" to "C07".
                    if (strCotGiaTri.Length == 2)
                    {
                        strCotGiaTri = strCotGiaTri.Replace("C", "C0");
                    }

                    // dieu kien
                    //   voi don vi
                    string strDieuKienDonVi = "";
                    if (frmParent.m_strMaDVthanhvien != "" && frmParent.m_strMaDVthanhvien != "1")
                    {
                        strDieuKienDonVi = " and \"MA_DONVI\" = '" + frmParent.m_strMaDVthanhvien + "' ";
                    }

                    string strLastComma = "";
                    if (Loaibieu == 2 || arrSelectedCols.Contains("MA_NTE") || arrSelectedCols.Contains("TYGIA_TTE") || arrSelectedCols.Contains("TYGIA_HT"))
                    {
                        strCotCTu_TongHop += "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                        strGroupByCtu += "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                    }

                    string strDieuKienBKe_CTCT = "";
                    // Applies the same BKE_CTCT column swap as the LUONG builder. The exact-text
                    // Replace calls depend on the spacing of the goods list above.
                    if (Mabieu == "BKE_CTCT" && arrSelectedCols.Contains("TK_NO") && arrSelectedCols.Contains("TK_CO") && arrSelectedCols.Contains("SO_TIEN"))
                    {
                        strCotCTu_TongHop = strCotCTu_TongHop.Replace("\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ", "");
                        strGroupByCtu = strGroupByCtu.Replace("\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ", "");

                        strCotCTu_TongHop = strCotCTu_TongHop.Replace("\"SO_CTUNHAP\", \"SO_CTUXUAT\", ", "");
                        strGroupByCtu = strGroupByCtu.Replace("\"SO_CTUNHAP\", \"SO_CTUXUAT\", ", "");

                        strCotCTu_TongHop = strCotCTu_TongHop.Replace("\"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", ", "");
                        strGroupByCtu = strGroupByCtu.Replace("\"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", ", "");

                        strCotCTu_TongHop += "\"TK_NO\", \"TK_CO\", \"SO_TIEN\", ";
                        strGroupByCtu += "\"TK_NO\", \"TK_CO\", \"SO_TIEN\", ";

                        // dieu kien cua tai khoan
                        if (dr["MA_TK"].ToString() != "")
                        {
                            // The account filter is built the same way: comma-separated prefixes,
                            // with "(NOT)" items turned into NOT LIKE pairs, closed with a final
                            // bracket.
                            ArrayList arrString = splitStringByComma(dr["MA_TK"].ToString());
                            string strAndWhereSplitComma = "";
                            string s1 = arrString[0].ToString().Replace(" ", "");
                            if (s1.ToUpper().Contains("(NOT)")) // bat dau bang NOT ; -> ko tuong tu nhu ma cha con
                            {
                                strAndWhereSplitComma = " and ((\"TK_NO\" not like '" + s1.Substring(5) + "%' and \"TK_CO\" not like '" + s1.Substring(5) + "%')";
                            }
                            else // tuong tu
                            {
                                strAndWhereSplitComma = " and ((\"TK_NO\" like '" + s1 + "%' or \"TK_CO\" like '" + s1 + "%')";
                            }

                            if (arrString.Count > 1)
                            {
                                for (int i = 1; i < arrString.Count; i++)
                                {
                                    string s = arrString[i].ToString().Replace(" ", "");
                                    if (s.ToUpper().Contains("(NOT)"))
                                    {
                                        strAndWhereSplitComma = strAndWhereSplitComma + " and (\"TK_NO\" not like '" + s.Substring(5) + "%' and \"TK_CO\" not like '" + s.Substring(5) + "%')";
                                    }
                                    else
                                    {
                                        strAndWhereSplitComma = strAndWhereSplitComma + " or (\"TK_NO\" like '" + s + "%' or \"TK_CO\" like '" + s + "%')";
                                    }
                                }
                            }
                            strAndWhereSplitComma += ")";

                            strAndWhere += strAndWhereSplitComma;
                        }


                        // Adds the approved-only filter in the boolean form that matches the
                        // active mode.
                        if (frmRpViewer.Use_DUYET_CTU)
                        {
                            if (frmRpViewer.sudung_QueryADataset)
                                strDieuKienBKe_CTCT = " and \"DA_DUYET\" = 1 ";
                            else
                                strDieuKienBKe_CTCT = " and \"DA_DUYET\" = true ";
                        }
                    }

                    // tu view
                    string sViewTable = "";
                    if (frmRpViewer.sudung_QueryADataset)
                    {
                        sViewTable = "\"dtView\"";
                        if (arrMaNhom2.Contains("MA_QUY") || arrMaNhom2.Contains("MA_THANG"))
                        {
                            sViewTable = "dtFunctionView";
                        }
                    }
                    else
                    {
                        // Outside data-set mode the goods temp table is used, except for BKE_CTCT.
                        // DBFS_SL has no effect here.
                        sViewTable = (string)frmRpViewer._dictView_tempTbl["\"VW_Total_VTHH\""];
                        if (Mabieu == "BKE_CTCT")
                            sViewTable = (string)frmRpViewer._dictView_tempTbl["\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\""];
                    }

                    // dk thoi gian
                    string strThoiGian = "";
                    if (dr["THOI_GIAN"].ToString().Trim() != "" && HtDateFilterString.ContainsKey(dr["THOI_GIAN"].ToString()))
                    {
                        strThoiGian = (string)HtDateFilterString[dr["THOI_GIAN"].ToString()];
                    }
                    // dk cua col
                    string strfield = "";
                    if (dr["CONG_TRU"].ToString() == "0")
                    {
                        strfield = "\"" + dr["FIELD_ID"].ToString().Trim() + "\"";
                        // Unlike the LUONG builder, Loaibieu 3 sums only value columns listed in
                        // arrCotCisNumber. Other columns stay plain so they can be grouped.
                        if (Loaibieu == 3 && frmRpViewer.arrCotCisNumber.Contains(strCotGiaTri))
                        {
                            strfield = "sum(\"" + dr["FIELD_ID"].ToString().Trim() + "\")";
                        }
                    }
                    else if (dr["CONG_TRU"].ToString() == "1")
                    {
                        strfield = "0 - \"" + dr["FIELD_ID"].ToString().Trim() + "\"";
                        if (Loaibieu == 3 && frmRpViewer.arrCotCisNumber.Contains(strCotGiaTri))
                        {
                            strfield = "0 - sum(\"" + dr["FIELD_ID"].ToString().Trim() + "\")";
                        }
                    }

                    string strDieuKienSoSanh = "", strHavingSoSanh = "";
                    // The SO_SANH comparison goes into HAVING for Loaibieu 3 and into WHERE
                    // otherwise, and only for numeric value columns.
                    if (frmRpViewer.arrCotCisNumber.Contains(strCotGiaTri))
                    {
                        string dk_SoSanh = dr["SO_SANH"].ToString().Trim();
                        if (dk_SoSanh != "" && dk_SoSanh.IndexOfAny(new char[] { '>', '<', '=' }) >= 0)
                        {
                            if (Loaibieu == 3)
                                strHavingSoSanh = " having " + strfield + " " + dk_SoSanh + " ";
                            else
                                strDieuKienSoSanh = " and " + strfield + " " + dk_SoSanh + " ";
                        }
                    }

                    strCotCTu_TongHop = strCotCTu_TongHop + strfield + " as \"" + strCotGiaTri + "\", ";
                    // The value alias is grouped unless it was summed, which happens only for
                    // numeric columns on Loaibieu 3.
                    if (Loaibieu != 3 || (Loaibieu == 3 && !frmRpViewer.arrCotCisNumber.Contains(strCotGiaTri)))
                    {
                        strGroupByCtu += "\"" + strCotGiaTri + "\", ";
                    }

                    // bo dau , cuoi cung
                    string _strSelect = strLastComma + _strColMoney + strCotCTu_TongHop;
                    if (_strSelect.EndsWith(", "))
                        _strSelect = _strSelect.Substring(0, _strSelect.Length - 2);

                    strSelect = "Select " + _strSelect + " from " + sViewTable + " where 1=1 " + strAndWhere + strDieuKienSoSanh + strDieuKienBKe_CTCT + strDieuKienDonVi + strThoiGian;

                    // Adds the row's standard catalogue filters, taken from the columns dtDieukien
                    // has.
                    ArrayList arrMaDMChuan2 = (ArrayList)frmRpViewer.arrMaDMChuan2.Clone();
                    for (int i = 0; i < arrMaDMChuan2.Count; i++)
                    {
                        if (dtDieukien.Columns.Contains(arrMaDMChuan2[i].ToString()))
                        {
                            strSelect += getStrFilterByMaDM(arrMaDMChuan2[i].ToString(), dr[arrMaDMChuan2[i].ToString()].ToString(), ""); // danh muc
                        }
                    }
                    string strGroupBy = "";
                    for (int i = 0; i < arrMaNhom2.Count; i++)
                    {
                        strGroupBy += "\"" + arrMaNhom2[i].ToString() + "\", ";
                    }
                    if (strGroupBy.EndsWith(", "))
                        strGroupBy = strGroupBy.Substring(0, strGroupBy.Length - 2);
                    if (strGroupByCtu.EndsWith(", "))
                        strGroupByCtu = strGroupByCtu.Substring(0, strGroupByCtu.Length - 2);
                    // group theo
                    if (_strColMoney != "" || (strGroupByCtu != "" && Loaibieu != 2))
                    {
                        // A Loaibieu 2 listing with no catalogue grouping gets no GROUP BY, so it
                        // returns one row per source row. Every other report groups whenever
                        // document or value columns exist.
                        strSelect += " group by ";

                        if (_strColMoney != "")
                            strSelect += strGroupBy;
                        if (strGroupByCtu != "" && _strColMoney != "")
                            strSelect += ", " + strGroupByCtu;
                        else if (strGroupByCtu != "" && _strColMoney == "")
                            strSelect += strGroupByCtu;
                    }
                    // The HAVING text, which is empty unless Loaibieu is 3, is appended last.
                    strSelect += strHavingSoSanh;
                }
            }
            catch (Exception ex)
            {
                // Errors become a warning dialog, and the partial statement is returned to the
                // caller.
                alert.showDialog(ex.Message, alertStyle.Warning);
            }
            return strSelect;
        }
    }
}
