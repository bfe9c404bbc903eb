/*
 * Builds the grid data for each of the three modes picked in cbbPhanHe, by composing PostgreSQL
 * text from the filter controls and loading it through m_getData.GetDataTableBySql. LocChungTu is
 * the entry point: it trims the grid back to its first two columns, calls LocChungTuKTCB,
 * LocChungTuDuToan or LocChungTuSoDu, then sets column 1 from each row's THU_CHI and formats the
 * amount columns. Each LocChungTu* method loads a parent table named tblParent and stores it in
 * the shared dtDuyet. Two of the modes also link a child table named tblChild to it through a
 * DataRelation on FR_KEY, and every mode binds through masterBindingSource and
 * detailsBindingSource. getStrTrangThai later reads dtDuyet and the grid side by side, row by row,
 * to tell whether any check box was changed. getstrLocdm turns comma-separated code lists into
 * prefix LIKE conditions, and Validate checks the from/to pairs of the filters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using IFS2008_Controls;

namespace DynamicReport
{
    public partial class frmDUYET_CTU_GHICHI : frmDReport_Parent
    {
        /// <summary>
        /// Loads SODU_DKY rows for the parent table. The query starts with "where 1=1" so each
        /// filter below can append its own " and ..." without checking whether it is the first
        /// condition. If anything throws, the alert shows the message and the empty DataTable
        /// created first is returned, still named tblParent.
        /// </summary>
        private System.Data.DataTable getDtParentOfSoDu()
        {

            DataTable dtData = new DataTable();
            //đã bỏ MA_TAISAN trên cột select khi so sánh cho ra bảng ket_qua
            string sqlSelect = "SELECT \"MA_TK\", \"DESCRIP\", \"NO_DKY\", \"CO_DKY\", \"MA_DTPN\", \"MA_DTTH\", \"MA_NVON\",\"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_HMCT\", \"MA_CTMT\" , \"MA_PBAN\" , \"MA_CPXD\", \"MA_HDKT\",\"MA_NTN\",\"MA_NTE\",\"TYGIA_HT\",\"NO_DKY_NTE\",\"CO_DKY_NTE\",\"THU_CHI\",\"UNIQUEID\" FROM \"SODU_DKY\" where 1=1 ";
            try
            {
                //lọc theo đơn vị
                if (pnlDM_DONVI__DM_DONVI.Visible)
                {
                    // When the unit panel is shown, its text is a comma-separated list of codes.
                    // Quotes are doubled and each comma becomes ',' so that, for example, 01,02
                    // yields "MA_DONVI" IN ('01','02'). Spaces next to a comma stay part of the
                    // code.
                    if (!"".Equals(txtDM_DONVI__DM_DONVI.Text.Trim()))
                    {
                        string strDVtemp = txtDM_DONVI__DM_DONVI.Text.Replace("'", "''").Replace(",", "','");
                        sqlSelect += string.Format(" AND \"MA_DONVI\" IN ('{0}')", strDVtemp);
                    }
                }
                else if (!"".Equals(frmParent.m_strMaDVthanhvien.Trim()))
                {
                    // With the panel hidden, m_strMaDVthanhvien is used as a PostgreSQL
                    // regular-expression pattern through the ~ operator, so a row matches when
                    // MA_DONVI contains a match of the pattern rather than equals it.
                    sqlSelect += string.Format(" AND \"MA_DONVI\" ~'{0}'", frmParent.m_strMaDVthanhvien.Replace("'", "''"));
                }

                //lọc theo người tạo
                if (!cbbSoDu_UserName.Text.Equals(""))
                {
                    // Both sides are upper-cased, so the user name matches regardless of case.
                    sqlSelect = sqlSelect + " and upper(\"USER_NAME\") = '" + cbbSoDu_UserName.Text.ToUpper().Replace("'", "''") + "'";
                }

                //lọc theo tài khoản
                if (!txtSoDu__DM_TK.Text.Equals(""))
                {
                    // With tach_NO_CO false, getstrLocdm adds one parenthesised OR group of prefix
                    // matches on the single column MA_TK. The MA_CHUONG and MA_LOAIKHOAN filters
                    // below work the same way on their columns.
                    sqlSelect = getstrLocdm(sqlSelect, txtSoDu__DM_TK.Text.Trim(), "MA_TK", false);
                }
                //lọc theo chương
                if (!txtSoDu__DM_CHUONG.Text.Equals(""))
                {
                    sqlSelect = getstrLocdm(sqlSelect, txtSoDu__DM_CHUONG.Text.Trim(), "MA_CHUONG", false);
                }
                //lọc theo loại khoản
                if (!txtSoDu__DM_LOAIKHOAN.Text.Equals(""))
                {
                    sqlSelect = getstrLocdm(sqlSelect, txtSoDu__DM_LOAIKHOAN.Text.Trim(), "MA_LOAIKHOAN", false);
                }

                //lọc theo số dư có của tài khoản từ đến
                if (Convert.ToDouble(txtSoDu_TienCo1.Value) > 0)
                {
                    sqlSelect = sqlSelect + " and \"CO_DKY\" >= " + txtSoDu_TienCo1.Value + "";
                }
                if (Convert.ToDouble(txtSoDu_TienCo2.Value) > 0)
                {
                    sqlSelect = sqlSelect + " and (\"CO_DKY\" <= " + txtSoDu_TienCo2.Value + " OR \"CO_DKY\" IS NULL)";
                }
                //lọc theo số dư nợ của tài khoản từ đến
                if (Convert.ToDouble(txtSoDu_TienNo1.Value) > 0)
                {
                    // The NO_DKY pair follows the same rules as the CO_DKY pair above.
                    sqlSelect = sqlSelect + " and \"NO_DKY\" >= " + txtSoDu_TienNo1.Value + "";
                }
                if (Convert.ToDouble(txtSoDu_TienNo2.Value) > 0)
                {
                    sqlSelect = sqlSelect + " and (\"NO_DKY\" <= " + txtSoDu_TienNo2.Value + " OR \"NO_DKY\" IS NULL)";
                }
                //lọc theo trạng thái duyệt                
                if (!cbbTrangThai.Text.Equals(""))
                {
                    // strTatCa adds no condition, and the other two states compare THU_CHI with
                    // the literals 'TRUE' and 'FALSE'. Any other text leaves the query unfiltered
                    // by state. Case labels must be constants, so these names are compile-time
                    // strings.
                    switch (cbbTrangThai.Text)
                    {
                        case strTatCa:
                            break;
                        case strDaDuyet:
                            sqlSelect = sqlSelect + " and \"THU_CHI\" = 'TRUE'";
                            break;
                        case strChuaDuyet:
                            sqlSelect = sqlSelect + " and \"THU_CHI\" = 'FALSE'";
                            break;
                        default:
                            break;
                    }
                }
                // In this ORDER BY, desc applies only to NO_DKY; MA_TK and CO_DKY sort ascending.
                sqlSelect += " order by \"MA_TK\",\"CO_DKY\",\"NO_DKY\" desc";
                dtData = m_getData.GetDataTableBySql(sqlSelect);
                ArrayList arrCol = new ArrayList();
                arrCol.Add("CO_DKY");
                arrCol.Add("NO_DKY");
                // CO_DKY and NO_DKY are handed to dgr.formatCols_ToString, and the table it
                // returns replaces the fetched one.
                dtData = dgr.formatCols_ToString(dtData, arrCol);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
            // The name is set outside the try, so even a failed load returns a table named
            // tblParent. That is the DataMember the LocChungTu* methods give masterBindingSource.
            dtData.TableName = tblParent;
            return dtData;
        }
        /// <summary>
        /// Loads CTU_DT01 rows with the same unit, user, MA_TK, MA_CHUONG, MA_LOAIKHOAN and state
        /// filters as the SODU_DKY query, plus date, SO_CTU and MA_LOAIDT filters. PR_KEY is
        /// selected because the child query and the grid relation join on it. Unlike the SODU_DKY
        /// query, no column is passed to formatCols_ToString.
        /// </summary>
        private System.Data.DataTable getDtParentOfDuToan()
        {
            DataTable dtData = new DataTable();
            string sqlSelect = "SELECT \"SO_CTU\", \"NGAY_CTU\", \"MA_TK\", \"MA_LOAIDT\", \"MA_NVON\",\"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_DUAN\", \"THU_CHI\", \"PR_KEY\",\"USER_NAME\" FROM \"CTU_DT01\" where 1=1 ";
            try
            {
                //lọc theo đơn vị
                if (pnlDM_DONVI__DM_DONVI.Visible)
                {
                    if (!"".Equals(txtDM_DONVI__DM_DONVI.Text.Trim()))
                    {
                        string strDVtemp = txtDM_DONVI__DM_DONVI.Text.Replace("'", "''").Replace(",", "','");
                        sqlSelect += string.Format(" AND \"MA_DONVI\" IN ('{0}')", strDVtemp);
                    }
                }
                else if (!"".Equals(frmParent.m_strMaDVthanhvien.Trim()))
                {
                    sqlSelect += string.Format(" AND \"MA_DONVI\" ~'{0}'", frmParent.m_strMaDVthanhvien.Replace("'", "''"));
                }

                //lọc theo người tạo
                if (!cbbDuToan_UserName.Text.Equals(""))
                {
                    sqlSelect = sqlSelect + " and upper(\"USER_NAME\") = '" + cbbDuToan_UserName.Text.ToUpper().Replace("'", "''") + "'";
                }

                //lọc theo ngày                
                if (!txtDuToan_Ngay1.isTextNull)
                {
                    // The start date is inclusive. The end date is widened by one day and compared
                    // with <, so for an end date D any NGAY_CTU timestamp during D still qualifies
                    // while the first instant of D plus one day does not.
                    sqlSelect = sqlSelect + " and \"NGAY_CTU\" >= '" + txtDuToan_Ngay1.Text_DateDatabaseType + "'";
                }
                if (!txtDuToan_Ngay2.isTextNull)
                {
                    sqlSelect = sqlSelect + "and \"NGAY_CTU\" < (TIMESTAMP '" + txtDuToan_Ngay2.Text_DateDatabaseType + "' + INTERVAL '1 days')";
                }
                //lọc theo số chứng từ
                if (txtDuToan_So1.Text.Trim() != "")
                {
                    // Both SO_CTU bounds are inclusive and are written as quoted literals with
                    // their quotes doubled.
                    sqlSelect = sqlSelect + " and \"SO_CTU\" >= '" + txtDuToan_So1.Text.Trim().Replace("'", "''") + "'";
                }
                if (txtDuToan_So2.Text.Trim() != "")
                {
                    sqlSelect = sqlSelect + " and \"SO_CTU\" <= '" + txtDuToan_So2.Text.Trim().Replace("'", "''") + "'";
                }
                //lọc theo tài khoản
                if (!txtDuToan__DM_TK.Text.Equals(""))
                {
                    sqlSelect = getstrLocdm(sqlSelect, txtDuToan__DM_TK.Text.Trim(), "MA_TK", false);
                }
                //lọc theo loại dự toán
                if (!txtDuToan__DM_LOAIDT.Text.Equals(""))
                {
                    sqlSelect = getstrLocdm(sqlSelect, txtDuToan__DM_LOAIDT.Text.Trim(), "MA_LOAIDT", false);
                }
                //lọc theo chương
                if (!txtDuToan__DM_CHUONG.Text.Equals(""))
                {
                    sqlSelect = getstrLocdm(sqlSelect, txtDuToan__DM_CHUONG.Text.Trim(), "MA_CHUONG", false);
                }
                //lọc theo loại khoản
                if (!txtDuToan__DM_LOAIKHOAN.Text.Equals(""))
                {
                    sqlSelect = getstrLocdm(sqlSelect, txtDuToan__DM_LOAIKHOAN.Text.Trim(), "MA_LOAIKHOAN", false);
                }
                //lọc theo trạng thái duyệt                
                if (!cbbTrangThai.Text.Equals(""))
                {
                    switch (cbbTrangThai.Text)
                    {
                        case strTatCa:
                            break;
                        case strDaDuyet:
                            sqlSelect = sqlSelect + " and \"THU_CHI\" = 'TRUE'";
                            break;
                        case strChuaDuyet:
                            sqlSelect = sqlSelect + " and \"THU_CHI\" = 'FALSE'";
                            break;
                        default:
                            break;
                    }
                }
                // Rows sort by MA_LOAIDT, SO_CTU and NGAY_CTU ascending, with desc only on the
                // last column listed.
                sqlSelect += " order by \"MA_LOAIDT\",\"SO_CTU\",\"NGAY_CTU\", \"TAI_KHOAN\" desc";

                dtData = m_getData.GetDataTableBySql(sqlSelect);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
            dtData.TableName = tblParent;
            return dtData;
        }
        /// <summary>
        /// Loads the CTU_DT02 rows whose FR_KEY is among the PR_KEY values of DtParent. The child
        /// table therefore only holds rows that the DataRelation in LocChungTuDuToan can attach to
        /// a parent row.
        /// </summary>
        private System.Data.DataTable getDtChildOfDuToan(System.Data.DataTable DtParent)
        {
            DataTable dtData = new DataTable();
            string sqlSelect = "SELECT * FROM \"CTU_DT02\"  where 1=1 ";
            try
            {
                // Each key is quoted, with its quotes doubled, and followed by a comma. For keys 5
                // and 7 the list is '5','7', and the trailing comma is cut before the list goes
                // into IN (...).
                string lstPR_KEY = "";
                for (int i = 0; i < DtParent.Rows.Count; i++)
                {
                    lstPR_KEY += ("'" + DtParent.Rows[i]["PR_KEY"].ToString().Replace("'", "''") + "',");
                }
                // When DtParent has no rows, no FR_KEY condition is added and the query returns
                // every CTU_DT02 row; the Rows.Clear below then empties the result.
                if (lstPR_KEY.EndsWith(","))
                {
                    sqlSelect += " and \"FR_KEY\" in (" + lstPR_KEY.Substring(0, lstPR_KEY.Length - 1) + ") ";
                }
                dtData = m_getData.GetDataTableBySql(sqlSelect);
                ArrayList arrCol = new ArrayList();
                arrCol.Add("SO_TIEN");
                dtData = dgr.formatCols_ToString(dtData, arrCol);
                if (lstPR_KEY == "")
                {
                    // Clearing the rows keeps the columns, so FR_KEY still exists for the
                    // DataRelation. If those rows stayed, adding the relation with its default
                    // constraints would fail, because their FR_KEY values would have no parent
                    // row.
                    dtData.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
            // Named tblChild whether or not the load succeeded, as the second table of the
            // DataSet.
            dtData.TableName = tblChild;
            return dtData;
        }
        /// <summary>
        /// Loads the CTKT parent rows whose PR_KEY is in strLisPR_KEY. The string is placed into IN
        /// (...) as given, so it must already be a comma-separated SQL list, as returned by
        /// ucLocCTKT1.search in LocChungTuKTCB. Errors go to WELTADOR.ExceptionHandler.Process
        /// instead of an alert, and the table is still named tblParent.
        /// </summary>
        private System.Data.DataTable getDtParentKTCB(string strLisPR_KEY)
        {
            DataTable dtData = new DataTable();
            try
            {
                StringBuilder sqlSelect = new StringBuilder();
                sqlSelect.Append("SELECT \"THU_CHI\", \"MA_CTU\", \"NGAY_CTU\", \"SO_CTU\", \"SO_TIEN\", ");
                sqlSelect.AppendFormat("\"SO_CTGS\", \"NGAY_CTGS\", \"NGAY_HT\", \"USER_NAME\", \"PR_KEY\" FROM \"CTKT\" WHERE \"PR_KEY\" IN ({0})", strLisPR_KEY);
                dtData = m_getData.GetDataTableBySql(sqlSelect.ToString());
                ArrayList arrCol = new ArrayList();
                arrCol.Add("SO_TIEN");
                dtData = dgr.formatCols_ToString(dtData, arrCol);

            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            dtData.TableName = tblParent;
            return dtData;
        }

        /// <summary>
        /// Loads the CTKT_NN child rows whose FR_KEY is in the same key list used for the parent
        /// query. The SQL text is built before the try, so only the query and the formatting are
        /// guarded.
        /// </summary>
        private System.Data.DataTable getDtChildKTCB(string strLisPR_KEY)
        {
            System.Data.DataTable dtData = new System.Data.DataTable();
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append("SELECT \"DIEN_GIAI\", \"TK_NO\", \"TK_CO\", \"SO_TIEN\", \"CHUONG_NO\", \"CHUONG_CO\",\"LOAIKHOAN_NO\", \"LOAIKHOAN_CO\",");
            sqlSelect.Append(" \"DTTH_NO\", \"DTTH_CO\", \"NVON_NO\", \"NVON_CO\", \"NO_CO\", \"DTPN_NO\", \"DTPN_CO\", \"KMCP_NO\", \"KMCP_CO\", ");
            sqlSelect.Append(" \"MA_NTE\", \"TYGIA_TTE\", \"LUONG_NTE\", \"TKNB_NO\", \"TKNB_CO\", \"MA_NVU\", \"HMCT_NO\", \"HMCT_CO\",\"HDKT_NO\", \"HDKT_CO\", ");
            sqlSelect.Append("\"DUAN_NO\", \"DUAN_CO\", \"HMDA_NO\", \"HMDA_CO\", \"HMGN_NO\",\"HMGN_CO\", \"HMCT_NO\", \"HMCT_CO\", \"CPXD_NO\", \"CPXD_CO\", \"HDKT_NO\", ");
            sqlSelect.Append("\"HDKT_CO\", \"NTN_NO\", \"NTN_CO\", \"KCHI_NO\", \"KCHI_CO\", \"HTCV_NO\", \"HTCV_CO\" , \"CTMT_NO\", \"CTMT_CO\",\"PBAN_NO\", \"PBAN_CO\",");
            sqlSelect.Append("\"LQ2_NO\", \"LQ2_CO\",  \"FR_KEY\",\"PR_KEY\", \"SO_HDON\", \"NGAY_HDON\" ");
            sqlSelect.AppendFormat(" FROM \"CTKT_NN\" WHERE \"FR_KEY\" IN ({0})", strLisPR_KEY);
            try
            {
                dtData = m_getData.GetDataTableBySql(sqlSelect.ToString());
                ArrayList arrCol = new ArrayList();
                arrCol.Add("SO_TIEN");
                dtData = dgr.formatCols_ToString(dtData, arrCol);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            dtData.TableName = tblChild;
            // Gives the child SO_TIEN column its display caption.
            dtData.Columns["SO_TIEN"].Caption = "Số tiền";
            return dtData;
        }

        /// <summary>
        /// Appends to sql one condition that matches tenmadm against each comma-separated code in
        /// strgiatri, as a case-insensitive prefix. Quotes are doubled before splitting, and spaces
        /// inside each code are removed. With tach_NO_CO true, the same list is tested on the
        /// columns tenmadm_NO and tenmadm_CO, and the two groups are joined by OR, so a row matches
        /// if either side matches.
        /// </summary>
        private string getstrLocdm(String sql, String strgiatri, String tenmadm, bool tach_NO_CO)
        {
            string returnsql = sql;
            ArrayList dsgiatri = splitStringByComma(strgiatri.Replace("'", "''"));
            //nếu không tồn tại dấu '.' thì giữ lại toàn bộ mã phân cấp và chạy như bình thường
            //nếu tồn tại dấu'.' thì lấy mã bên phải dấu '.' làm chuẩn locas
            if (strgiatri.Contains("."))
            {
                // Only codes that contain a dot are changed, and each keeps only the part after
                // its first dot. For 1.112,111 the codes become 112 and 111, and a code a.b.c
                // becomes b.
                for (int i = 0; i < dsgiatri.Count; i++)
                {
                    String[] arrTemp = dsgiatri[i].ToString().Split('.');
                    if (arrTemp.Length > 1) dsgiatri[i] = arrTemp[1];
                }
            }
            if (!tach_NO_CO)
            {
                // The first code opens the group with AND and the rest join it with OR. For MA_TK
                // and codes 111,112 this gives and (lower("MA_TK") like lower('111%') or
                // lower("MA_TK") like lower('112%')). An empty strgiatri still yields one empty
                // code, that is like '%', but the callers here only pass non-empty text.
                string tk = dsgiatri[0].ToString().Replace(" ", "");
                returnsql = returnsql + " and (lower(\"" + tenmadm + "\") like lower('" + tk + "%')";
                if (dsgiatri.Count > 1)
                {
                    for (int i = 1; i < dsgiatri.Count; i++)
                    {
                        string tk1 = dsgiatri[i].ToString().Replace(" ", "");
                        returnsql = returnsql + " or lower(\"" + tenmadm + "\") like lower('" + tk1 + "%')";
                    }
                }
                returnsql += ")";
            }
            else
            {
                // The same construction is done twice, first on the _NO column and then on the _CO
                // column, and the result is wrapped as and ((...) or (...)).
                string tk = dsgiatri[0].ToString().Replace(" ", "");
                returnsql = returnsql + " and ((lower(\"" + tenmadm + "_NO\") like lower('" + tk + "%')";
                if (dsgiatri.Count > 1)
                {
                    for (int i = 1; i < dsgiatri.Count; i++)
                    {
                        string tk1 = dsgiatri[i].ToString().Replace(" ", "");
                        returnsql = returnsql + " or lower(\"" + tenmadm + "_NO\") like lower('" + tk1 + "%')";
                    }
                }
                returnsql += ")";
                returnsql = returnsql + " or (lower(\"" + tenmadm + "_CO\") like lower('" + tk + "%')";
                if (dsgiatri.Count > 1)
                {
                    for (int i = 1; i < dsgiatri.Count; i++)
                    {
                        string tk1 = dsgiatri[i].ToString().Replace(" ", "");
                        returnsql = returnsql + " or lower(\"" + tenmadm + "_CO\") like lower('" + tk1 + "%')";
                    }
                }
                returnsql += "))";
            }
            return returnsql;
        }

        /// <summary>
        /// Splits on commas without trimming. Text with no comma, including the empty string, gives
        /// a one-element list, so callers can always read element 0.
        /// </summary>
        public ArrayList splitStringByComma(string str)
        {
            if (str.Contains(","))
            {
                return new ArrayList(str.Split(','));
            }
            else
            {
                return new ArrayList(new string[] { str });
            }
        }

        /// <summary>
        /// Checks the from/to filters of the mode in cbbPhanHe. When a pair is reversed it shows an
        /// error, focuses the first field of the pair and returns false; modes other than the two
        /// checked always pass. An exception is passed to WELTADOR.ExceptionHandler.Process, and
        /// whatever chk holds is returned.
        /// </summary>
        private bool Validate(string strPhanHe)
        {
            bool chk = true;
            try
            {
                switch (cbbPhanHe.Text)
                {
                    case strDuToan:
                        // The order of the dates is checked only when both are filled in.
                        if (!txtDuToan_Ngay1.isTextNull && !txtDuToan_Ngay2.isTextNull)
                        {
                            if (Convert.ToDateTime(txtDuToan_Ngay1.Date_DatabaseType) > Convert.ToDateTime(txtDuToan_Ngay2.Date_DatabaseType))
                            {
                                alert.showDialog("Giá trị nhập vào không hợp lệ, 'Từ ngày' phải nhỏ hơn 'Đến ngày'", alertStyle.Error);
                                txtDuToan_Ngay1.Focus();
                                chk = false;
                            }
                        }
                        break;
                    // An amount of zero means the bound is unset, as in getDtParentOfSoDu. Because
                    // of the else if, when both pairs are reversed only the CO_DKY pair is
                    // reported.
                    case strSodu:
                        if (Convert.ToDouble(txtSoDu_TienCo1.Value) > 0 && Convert.ToDouble(txtSoDu_TienCo2.Value) > 0
                            && Convert.ToDouble(txtSoDu_TienCo1.Value) > Convert.ToDouble(txtSoDu_TienCo2.Value))
                        {
                            alert.showDialog("Số tiền min phải nhỏ hơn số tiền max", alertStyle.Error);
                            txtSoDu_TienCo1.Focus();
                            chk = false;
                        }
                        else if (Convert.ToDouble(txtSoDu_TienNo1.Value) > 0 && Convert.ToDouble(txtSoDu_TienNo2.Value) > 0
                            && Convert.ToDouble(txtSoDu_TienNo1.Value) > Convert.ToDouble(txtSoDu_TienNo2.Value))
                        {
                            alert.showDialog("Số tiền min phải nhỏ hơn số tiền max", alertStyle.Error);
                            txtSoDu_TienNo1.Focus();
                            chk = false;
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            return chk;
        }

        /// <summary>
        /// Tells whether any check box in the grid differs from THU_CHI in dtDuyet. It returns
        /// strDaduyet if so, strNoEventChangeState otherwise, and an empty string after an
        /// exception. Rows are paired by position, so the grid must still show dtDuyet's rows in
        /// the same order; when the two row counts differ, nothing is compared.
        /// </summary>
        private string getStrTrangThai()
        {
            try
            {
                bool flagChange = false;
                if (dgr.Rows.Count == dtDuyet.Rows.Count)
                {
                    for (int i = 0; i < dtDuyet.Rows.Count; i++)
                    {
                        // A DBNull THU_CHI converts to an empty string and takes the else branch.
                        // A stored value is compared with the cell by their text, so True in the
                        // table against a False cell counts as a change.
                        if (dtDuyet.Rows[i]["THU_CHI"] != null && !dtDuyet.Rows[i]["THU_CHI"].ToString().Equals(""))
                        {
                            // An unset cell is written as false first. This gives the comparison a
                            // value, and it also changes the grid itself.
                            if (dgr.Rows[i].Cells["Thuchi"].Value == null)
                            {
                                dgr.Rows[i].Cells["Thuchi"].Value = false;
                            }
                            if (dgr.Rows[i].Cells["Thuchi"] != null && !dtDuyet.Rows[i]["THU_CHI"].ToString().Equals(dgr.Rows[i].Cells["Thuchi"].Value.ToString()))
                            {
                                flagChange = true;
                            }
                        }
                        else
                        {
                            // With no stored state, only a ticked box counts as a change.
                            if (dtDuyet.Rows[i]["THU_CHI"] != null && dtDuyet.Rows[i]["THU_CHI"].ToString().Equals("") && Convert.ToBoolean(dgr["Thuchi", i].Value))
                            {
                                flagChange = true;
                            }
                        }
                    }
                }
                if (flagChange)
                {
                    return strDaduyet;
                }
                else
                {
                    return strNoEventChangeState;
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            return "";
        }

        /// <summary>
        /// Reloads the grid for the mode in cbbPhanHe, then restores the check boxes from dtDuyet
        /// and sets the amount formats. Any exception in these steps goes to
        /// WELTADOR.ExceptionHandler.Process.
        /// </summary>
        private void LocChungTu()
        {
            try
            {
                // Columns are removed from the last one down to index 2, so a removal never shifts
                // a column still to be visited. The first two columns stay; column 1 is the one
                // that receives the THU_CHI values below.
                for (int i = dgr.Columns.Count - 1; i > 1; i--)
                {
                    dgr.Columns.Remove(dgr.Columns[i].Name);
                }
                // Both kept columns are shown again, since the SoDu branch hides column 0.
                dgr.Columns[0].Visible = true;
                dgr.Columns[1].Visible = true;
                string strPhanHe = cbbPhanHe.Text;
                switch (strPhanHe)
                {
                    case strKtcb:
                        this.LocChungTuKTCB();
                        break;
                    case strDuToan:
                        this.LocChungTuDuToan();
                        break;
                    case strSodu:
                        this.LocChungTuSoDu();
                        dgr.Columns[0].Visible = false;//Cột chi tiết vô hiệu hóa
                        break;
                    default:
                        break;
                }
                // Columns from index 3 on become read-only; the columns before it keep whatever
                // ReadOnly setting they had.
                for (int i = 3; i < dgr.Columns.Count; i++)
                {
                    dgr.Columns[i].ReadOnly = true;
                }
                // Row i of dtDuyet sets the box in grid row i. object.Equals(x, true) holds only
                // for a boxed Boolean true, so DBNull, false or a string value leaves the box
                // unchecked. The per-row try lets the remaining rows continue if one row fails.
                for (int i = 0; i < dtDuyet.Rows.Count; i++)
                {
                    try
                    {
                        if (Equals(dtDuyet.Rows[i]["THU_CHI"], true))
                        {
                            dgr.Rows[i].Cells[1].Value = true;
                        }
                        else
                        {
                            dgr.Rows[i].Cells[1].Value = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        WELTADOR.ExceptionHandler.Process(ex);
                    }
                }
                // Each amount column present gets right alignment and a number format whose
                // separator is frmParent.m_strSepaNumber. Convert.ToChar needs that string to be
                // exactly one character; otherwise it throws and the outer catch ends the method.
                dgr.ClearNumberFormatCols = true;
                if (dgr.Columns["SO_TIEN"] != null)
                {
                    dgr.SetAlignInColumn(dgr.Columns["SO_TIEN"].Index, DataGridViewContentAlignment.TopRight);
                    dgr.setNumberFormat(dgr.Columns["SO_TIEN"].Index, true, true, Convert.ToChar(frmParent.m_strSepaNumber));
                    dgr.setDecimalCol();
                    dgr.addDecimalCol(dgr.Columns["SO_TIEN"].Index, 20, true);
                }
                if (dgr.Columns["CO_DKY"] != null)
                {
                    dgr.SetAlignInColumn(dgr.Columns["CO_DKY"].Index, DataGridViewContentAlignment.TopRight);
                    dgr.setNumberFormat(dgr.Columns["CO_DKY"].Index, true, true, Convert.ToChar(frmParent.m_strSepaNumber));
                    dgr.setDecimalCol();
                    dgr.addDecimalCol(dgr.Columns["CO_DKY"].Index, 20, true);
                }
                if (dgr.Columns["NO_DKY"] != null)
                {
                    dgr.SetAlignInColumn(dgr.Columns["NO_DKY"].Index, DataGridViewContentAlignment.TopRight);
                    dgr.setNumberFormat(dgr.Columns["NO_DKY"].Index, true, true, Convert.ToChar(frmParent.m_strSepaNumber));
                    dgr.setDecimalCol();
                    dgr.addDecimalCol(dgr.Columns["NO_DKY"].Index, 20, true);
                }
                dgr.ChildDGVReadonly = true;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// The state index is mapped onto ucLocCTKT1.iDA_GHITHUCHI: 2 gives -1 and also sets the
        /// MA_NVU text, 1 gives 1, and anything else, including no selection, gives 0. The key list
        /// returned by search then drives both the parent query and the child query.
        /// </summary>
        private void LocChungTuKTCB()
        {
            System.Data.DataSet dtTemp = new System.Data.DataSet();
            if (cbbTrangThai.SelectedIndex == 2)
            {
                ucLocCTKT1.iDA_GHITHUCHI = -1;//Ghi chú
                ucLocCTKT1.txtSLGOC__MA_NVU.Text = "KB5";
            }
            else if (cbbTrangThai.SelectedIndex == 1)
            {
                ucLocCTKT1.iDA_GHITHUCHI = 1;
            }
            else
            {
                ucLocCTKT1.iDA_GHITHUCHI = 0;
            }
            //ngay truong hop an nhom don vi
            if ("1".Equals(IFS2008_Controls.frmParent.m_strMaDVthanhvien))
            {
                // Only when m_strMaDVthanhvien is exactly "1" is the unit text typed in this form
                // copied into the search control.
                ucLocCTKT1.txtSLGOC__MA_DONVI.Text = txtDM_DONVI__DM_DONVI.Text;
            }

            String strLisPR_KEY = ucLocCTKT1.search();
            System.Data.DataTable dtPar = getDtParentKTCB(strLisPR_KEY);
            // dtDuyet keeps the parent table for the check-box pass in LocChungTu and for
            // getStrTrangThai.
            dtDuyet = dtPar;
            dtTemp.Tables.Add(dtPar);
            System.Data.DataTable dtChild = getDtChildKTCB(strLisPR_KEY);
            dtTemp.Tables.Add(dtChild);

            strRelation = "Relation_SLGOC_CTKT";
            strfr_key = "FR_KEY";
            // The relation links the column named by strpr_key in the parent table to FR_KEY in
            // the child table. Adding it to the DataSet also creates constraints by default, so
            // parent keys must be unique and every child FR_KEY must have a parent row. Both
            // queries use strLisPR_KEY, so child rows can only point at keys that were asked for
            // in the parent query.
            DataRelation relation = new DataRelation(strRelation, dtTemp.Tables[0].Columns[strpr_key], dtTemp.Tables[1].Columns[strfr_key]);
            dtTemp.Relations.Add(relation);
            // The grid and the details source are detached first. When masterBindingSource then
            // takes the new DataSet, the details source is no longer tied to the relation of the
            // previous load.
            dgr.DataSource = null;
            detailsBindingSource.DataSource = null;
            masterBindingSource.DataSource = dtTemp;
            // tblParent is the TableName set by the getter, and the details source follows the
            // current parent row through the relation name.
            masterBindingSource.DataMember = tblParent;
            detailsBindingSource.DataSource = masterBindingSource;
            detailsBindingSource.DataMember = strRelation;
            dgr.childBindingSource = detailsBindingSource;
            dgr.DataSource = masterBindingSource;
            CUtil.setDgrHeader(dgr);

            // The key, USER_NAME and THU_CHI columns are hidden after setDgrHeader; the THU_CHI
            // state shows through the check-box column instead.
            if (dgr.Columns.Contains(strpr_key))
            {
                dgr.Columns[strpr_key].Visible = false;
            }
            if (dgr.Columns.Contains("USER_NAME"))
            {
                dgr.Columns["USER_NAME"].Visible = false;
            }
            if (dgr.Columns.Contains("THU_CHI"))
            {
                dgr.Columns["THU_CHI"].Visible = false;
            }
        }
        /// <summary>
        /// Binds the same way as the KTCB mode, but the parent table comes from getDtParentOfDuToan
        /// and the child table is derived from its PR_KEY values. A parent query with no rows
        /// therefore yields an empty child table.
        /// </summary>
        private void LocChungTuDuToan()
        {
            System.Data.DataSet dtTemp = new System.Data.DataSet();
            System.Data.DataTable dtPar = getDtParentOfDuToan();
            dtDuyet = dtPar;
            dtTemp.Tables.Add(dtPar);
            dtTemp.Tables.Add(getDtChildOfDuToan(dtPar));

            strRelation = "Relation_CTU_DT02_CTU_DT01";
            strfr_key = "FR_KEY";
            DataRelation relation = new DataRelation(strRelation, dtTemp.Tables[0].Columns[strpr_key], dtTemp.Tables[1].Columns[strfr_key]);
            dtTemp.Relations.Add(relation);
            masterBindingSource.DataSource = dtTemp;
            masterBindingSource.DataMember = tblParent;
            detailsBindingSource.DataSource = masterBindingSource;
            detailsBindingSource.DataMember = strRelation;
            dgr.childBindingSource = detailsBindingSource;
            dgr.DataSource = masterBindingSource;
            CUtil.setDgrHeader(dgr);
            dgr.Columns[strpr_key].Visible = false;
            if (dgr.Columns["USER_NAME"] != null)
            {
                dgr.Columns["USER_NAME"].Visible = false;
            }
            if (dgr.Columns["THU_CHI"] != null)
            {
                dgr.Columns["THU_CHI"].Visible = false;
            }
        }
        /// <summary>
        /// Binds only the SODU_DKY table. There is no relation, so the details source is pointed at
        /// the master source itself, and LocChungTu hides column 0 for this mode.
        /// </summary>
        private void LocChungTuSoDu()
        {
            System.Data.DataSet dtTemp = new System.Data.DataSet();
            System.Data.DataTable dtPar = getDtParentOfSoDu();
            dtDuyet = dtPar;
            dtTemp.Tables.Add(dtPar);
            masterBindingSource.DataSource = dtTemp;
            masterBindingSource.DataMember = tblParent;
            detailsBindingSource.DataSource = masterBindingSource;
            dgr.childBindingSource = detailsBindingSource;
            dgr.DataSource = masterBindingSource;
            CUtil.setDgrHeader(dgr);
            if (dgr.Columns["THU_CHI"] != null)
            {
                dgr.Columns["THU_CHI"].Visible = false;
            }
            // UNIQUEID is hidden along with THU_CHI once setDgrHeader has set the headers.
            if (dgr.Columns["UNIQUEID"] != null)
            {
                dgr.Columns["UNIQUEID"].Visible = false;
            }
        }
    }
}
