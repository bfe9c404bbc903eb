/*
 * Collects data and lookup lists for the voucher form. It copies the fund-repayment-by-transfer
 * sub-form into a PhieuCNCTKT parameter and queries the DONVI, USERS, CTKT_BX and DM_DTPN tables
 * with SQL built from quote-escaped text. It also loads in-memory key lists from DM_DTPN. A
 * catalogue form is opened from a lookup text box, and the code picked there comes back through
 * setTextForTextOpent, which reloads the matching list and fills related fields. GetDTPN relies on
 * GetDM_DTPN to refresh dtDM_DTPN first, and getDatatableDTPN_ByMA_TK turns a comma list of
 * account codes into regular expressions that the database matches.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using IFS2008_Controls;
using IFS2008_DataAccess;
using DANHMUC;
using WELTADOR.Data;
using System.Data;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; a null value
        /// becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills a new PhieuCNCTKT from either the old or the new transfer sub-form, chosen by
        /// m_blSuDungPhieuMoi, plus voucher values from htbParam, and returns it through the ref
        /// argument. htbParam must hold SoCTU, TKCO, MA_CHUONG, MA_LOAIKHOAN, LOAITK and
        /// DONVITIENTE, or ToString on a missing entry throws.
        /// </summary>
        private void GetParamGiayNopTraKinhPhiBangChuyenKhoan(ref object objParama)
        {
            PhieuCNCTKT objParam = new PhieuCNCTKT();
            // The old layout supplies treasury name, budget level, fund-source nature and partner
            // account. The new layout supplies treasury code and address instead, so those other
            // fields stay unset there.
            if (!m_blSuDungPhieuMoi)
            {
                objParam.TENDONVI = ucGiayNopTraKPBangCK.txtTEN_DONVI.Text;
                objParam.MACTMT = ucGiayNopTraKPBangCK.txtMA_CTMT.Text;
                objParam.MADIABAN = ucGiayNopTraKPBangCK.txtMA_DIABAN_HC.Text;
                objParam.MASODVSDNS = ucGiayNopTraKPBangCK.txtMASO_DV_SDNS.Text;
                objParam.TENKHOBACNN = ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text;
                objParam.SOTAIKHOAN = ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text;
                objParam.TENCTMT = ucGiayNopTraKPBangCK.txtTEN_CTMT.Text;
                objParam.NIENDO = "";
                objParam.NOPTRAKINHPHI = ucGiayNopTraKPBangCK.txtCHUNGTUGOC.Text;
                // An empty date box gives GetdateTimeNull() instead of a date read from the
                // control.
                objParam.NGAYKY = ucGiayNopTraKPBangCK.dtNGAYKY.isTextNull ? GetdateTimeNull()
                    : ucGiayNopTraKPBangCK.dtNGAYKY.Date_DatabaseType;
                objParam.SOCT = htbParam["SoCTU"].ToString();
                objParam.SOTIENCHU = ucGiayNopTraKPBangCK.txtTongTien.Text;
                objParam.TKNO_CO = htbParam["TKCO"].ToString();
                objParam.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                objParam.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
                objParam.GHINO_CO = htbParam["LOAITK"].ToString();
                // The budget level is the text of the first checked radio button, tested in the
                // order district, province, central; if none is checked it stays empty.
                string strNgansach = "";
                if (ucGiayNopTraKPBangCK.rdoNGANSACH_QuanHuyen.Checked)
                {
                    strNgansach = ucGiayNopTraKPBangCK.rdoNGANSACH_QuanHuyen.Text;
                }
                else if (ucGiayNopTraKPBangCK.rdoNGANSACH_TinhThanhPho.Checked)
                {
                    strNgansach = ucGiayNopTraKPBangCK.rdoNGANSACH_TinhThanhPho.Text;
                }
                else if (ucGiayNopTraKPBangCK.rdoNGANSACH_TrungUong.Checked)
                {
                    strNgansach = ucGiayNopTraKPBangCK.rdoNGANSACH_TrungUong.Text;
                }
                objParam.NGANSACH = strNgansach;
                objParam.TINHCHATNGUONKINHPHI = ucGiayNopTraKPBangCK.txtTEN_TCNKP.Text;
                objParam.MATINHCHATNGUONKINHPHI = ucGiayNopTraKPBangCK.txtMA_TCNKP.Text;
                objParam.SOTAIKHOAN_DOITAC = ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text;
                objParam.TENKHOBACNN_DOITAC = ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text;
                objParam.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            }
            else
            {
                objParam.TENDONVI = ucGiayNopTraKPBangCK_Moi.txtTEN_DONVI.Text;
                objParam.MACTMT = ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text;
                objParam.MADIABAN = ucGiayNopTraKPBangCK_Moi.txtMA_DIABAN_HC.Text;
                objParam.MASODVSDNS = ucGiayNopTraKPBangCK_Moi.txtMASO_DV_SDNS.Text;
                objParam.MAKHOBAC = ucGiayNopTraKPBangCK_Moi.txtMA_KHOBAC.Text;
                objParam.SOTAIKHOAN = ucGiayNopTraKPBangCK_Moi.txtSO_TAIKHOAN.Text;
                objParam.TENCTMT = ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text;
                objParam.NIENDO = "";
                objParam.NOPTRAKINHPHI = ucGiayNopTraKPBangCK_Moi.txtCHUNGTUGOC.Text;
                objParam.NGAYKY = ucGiayNopTraKPBangCK_Moi.dtNGAYKY.isTextNull ? GetdateTimeNull()
                   : ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Date_DatabaseType;
                objParam.DIACHI = ucGiayNopTraKPBangCK_Moi.txtDIA_CHI.Text;
                objParam.SOCT = htbParam["SoCTU"].ToString();
                objParam.SOTIENCHU = ucGiayNopTraKPBangCK_Moi.txtTongTien.Text;
                objParam.TKNO_CO = htbParam["TKCO"].ToString();
                objParam.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                objParam.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
                objParam.GHINO_CO = htbParam["LOAITK"].ToString();

                objParam.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            }
            // objParama and objParam refer to the same object, so setting htbTIENMATCHUYENKHOAN
            // after the assignment still reaches the caller.
            objParama = objParam;
            objParam.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }

        #region GetStringSplitIntoTwoString(set lại cho string tối đa 50 ký tự, nếu lớn hơn thi cho 2 biến, ko đc cắt 1 từ)
        /// <summary>
        /// Hàm này dùng để chuyển 1 chuỗi thành 2 chuỗi
        /// </summary>
        /// <param name="inputString">Chuỗi đầu vào</param>
        /// <param name="maxOutputFirstLength">Độ dài tối đa của chuỗi đầu ra thứ nhất</param>
        /// <param name="output1">Chuỗi đầu ra thứ 1</param>
        /// <param name="output2">Chuỗi đầu ra thứ 2</param>
        private void GetStringSplitIntoTwoString(string inputString, int maxOutputFirstLength, out string output1, out string output2)
        {
            // When no split is needed, output1 keeps the whole input and output2 stays empty; both
            // are trimmed at the end.
            output1 = inputString;
            output2 = "";

            // The length test and every cut work on the trimmed text.
            string str = inputString.Trim();

            if (str.Length > maxOutputFirstLength)
            {
                string tempStr = str.Substring(0, maxOutputFirstLength);
                // If the character just after the limit is a space, the cut already falls between
                // words, and that space is skipped. Example: "ab cd" with limit 2 gives "ab" and
                // "cd".
                if (str.Substring(maxOutputFirstLength, 1) != " ")
                {
                    // Otherwise it backs up to the last space inside the first part. Example:
                    // "hello world" with limit 8 gives tempStr "hello wo", last space at 5, so
                    // "hello" and "world".
                    int lastIndexofSpace = tempStr.LastIndexOf(' ');

                    // With no usable space the word is cut hard at the limit. Example: "abcdefgh"
                    // with limit 5 gives "abcde" and "fgh".
                    if (lastIndexofSpace > 0)
                    {
                        output1 = str.Substring(0, lastIndexofSpace + 1);
                        output2 = str.Substring(lastIndexofSpace + 1, str.Length - lastIndexofSpace - 1);
                    }
                    else
                    {
                        output1 = str.Substring(0, maxOutputFirstLength);
                        output2 = str.Substring(maxOutputFirstLength, str.Length - maxOutputFirstLength);
                    }
                }
                else
                {
                    output1 = str.Substring(0, maxOutputFirstLength);
                    output2 = str.Substring(maxOutputFirstLength + 1, str.Length - maxOutputFirstLength - 1);
                }
            }
            output1 = output1.Trim();
            output2 = output2.Trim();
        }
        #endregion
        #region GetDonVi(lấy thông tin đơn vị chi tiền)
        /// <summary>
        /// Hàm này dùng để lấy thông tin đơn vị chi tiền
        /// </summary>
        /// <param name="maDonVi">Mã đơn vị</param>
        private DataTable GetDonViAsDataTable(
            string maDonVi)
        {
            // Reads the unit's row by MA_DONVI through the system connection m_strConDBSYS.
            string strSql = "SELECT \"MA_DONVI\", \"TEN_DONVI\", \"MA_DB\", \"MA_LHDV\", \"TEN_DONVI_CQ\","
                + "\"MASO_DV_SDNS\", \"DIACHI\", \"SO_DT\", \"FAX\", \"MASOTHUE_VAT\", \"TK_NGANSACH_KB\","
                + "\"TEN_KHOBAC\", \"THUMUC\", \"MA_DIABAN_HC\", \"TEN_GIAMDOC_TTDV\","
                + "\"KETOAN_TRUONG\", \"THU_QUY\",\"TEN_CTMT\",\"MA_CTMT\",\"KETOAN\",\"CHU_TAIKHOAN\",\"MA_KHOBAC\",\"TINH_TP\" "
                + " FROM \"DONVI\" "
                + " where \"MA_DONVI\" = '" + EscapeSql(maDonVi) + "'";

            return new CGetData(IFS2008_Controls.frmParent.m_strConDBSYS).GetDataTableBySql(strSql);
        }
        /// <summary>
        /// Hàm này dùng để lấy thông tin đơn vị chi tiền
        /// </summary>
        /// <param name="maDonVi">Mã đơn vị</param>
        /// <param name="htb">Thông tin trả về</param>
        private void GetDonVi(string maDonVi, ref Hashtable htb)
        {
            // Copies each column of the first row into htb under its column name. At least one
            // matching row is needed: Rows[0] on an empty table throws, and this call is outside
            // the try below.
            DataTable table_DonVi = GetDonViAsDataTable(maDonVi);
            for (int i = 0; i < table_DonVi.Columns.Count; i++)
            {
                // break ends the whole loop, so the first column already present in htb stops all
                // later columns from being added.
                if (htb.Contains(table_DonVi.Columns[i].ColumnName))
                    break;
                htb.Add(table_DonVi.Columns[i].ColumnName, table_DonVi.Rows[0][i].ToString());
            }

            // The logged-in user's full name is added as NGUOILAPPHIEU only when it is non-empty.
            // Any error is swallowed, including Hashtable.Add throwing because the key already
            // exists.
            try
            {
                string strSql = "SELECT \"USER_FULLNAME\" "
                + " FROM \"USERS\" "
                + " where \"USER_NAME\" = '" + EscapeSql(IFS2008_Controls.frmParent.m_strUser) + "'";

                // Uses m_strCon, a different connection from the one used for DONVI.
                string strNguoiLapPhieu = new CGetData(IFS2008_Controls.frmParent.m_strCon).GetDataAsString(strSql);
                if (strNguoiLapPhieu != "")
                {
                    htb.Add("NGUOILAPPHIEU", strNguoiLapPhieu);
                }
            }
            catch
            {

            }
        }

        #endregion
        #region GetCTKT (Trả về bảng chứng từ kế toán theo mã chứng từ)
        /// <summary>
        /// Hàm này dùng để trả về bảng chứng từ kế toán theo ma chứng từ
        /// </summary>
        /// <param name="maCTKT">Mã chứng từ</param>
        /// <returns>Trả về 1 bảng</returns>
        private DataTable GetCTKT(string maCTKT)
        {
            DataTable tbl = null;
            // Filters by the given voucher code and by the form's current voucher type m_MaPhieu.
            string strSql = "SELECT * FROM \"CTKT_BX\" WHERE \"MA_CTU\" ='" + EscapeSql(maCTKT) + "' AND \"MA_LOAI_CTU\" ='" + m_MaPhieu + "';";
            // On error the exception goes to the handler and null is returned, so callers must
            // test for null.
            try
            {
                tbl = m_getData.GetDataTableBySql(strSql);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }

            return tbl;
        }
        #endregion
        #region GetDM_DTPN(Trả về bảng có cột MA_DTPN  , PARENT khác rỗng)
        private DataTable GetDM_DTPN()
        {
            // Keeps rows whose PARENT is neither empty nor null, and stores the result in
            // dtDM_DTPN, which GetDTPN reads.
            string strSql = "SELECT * FROM \"DM_DTPN\" WHERE \"PARENT\" <> '' AND \"PARENT\" notnull ;";
            dtDM_DTPN = m_getData.GetDataTableBySql(strSql);
            return dtDM_DTPN;
        }
        #endregion
        #region getLastSO_CTU_CUOI(Trả về số chứng từ cuối cùng)

        /// <summary>
        /// Lấy số chứng từ cuối cùng; nếu không có thì lấy số chứng từ hiện tại
        /// </summary>
        /// <returns></returns>
        private string getLastSO_CTU_CUOI(int KEY)
        {
            // A result of "1" is treated as having no earlier number, and the current SoCTU from
            // htbParam is returned instead.
            string strReturn = new WELTADOR.Data.GetDataIFS().getLastSO_CTU_CUOI(KEY);
            if (strReturn != "1")
            {
                return strReturn;
            }

            return htbParam["SoCTU"].ToString();
        }
        #endregion

        #region VisibleControl(Ẩn bớt control)
        /// <summary>
        /// A null control is ignored.
        /// </summary>
        private void VisibleControl(Control ct)
        {
            if (ct != null)
            {
                ct.Visible = false;
            }
        }
        #endregion
        #region EnableRadioButton(Enable, disable các Tab)
        /// <summary>
        /// Each flag sets the Enabled state of one voucher-type radio button, so every argument
        /// must be passed in the listed order.
        /// </summary>
        public void EnableRadioButton(bool blPhieuThu, bool blPhieuChi, bool blGiayRutDTK_LTM,
            bool blGiayRutDTK_CK, bool blPhieuKeToan, bool blUyNC, bool blGiayRutVonDT, bool blRutTienMat)
        {
            rdoDutoanNganSachKiemChuyenkhoan.Enabled = blGiayRutDTK_CK;
            rdoDutoanNganSachKiemLinhTienMat.Enabled = blGiayRutDTK_LTM;
            rdoPhieuChi.Enabled = blPhieuChi;
            rdoPhieuKeToan.Enabled = blPhieuKeToan;
            rdoPhieuthu.Enabled = blPhieuThu;
            rdoUynhiemChi.Enabled = blUyNC;
            rdoVondautuTM.Enabled = blGiayRutVonDT;
            rdoRutTienMat.Enabled = blRutTienMat;
        }
        #endregion
        #region OpenFrmDMByTextOpent(Mở Form Danh mục theo ô text opent)
        #region  Mở Form Danh mục theo ô text opent
        /// <summary>
        /// Hàm này dùng để mở Form Danh mục theo ô text opent
        /// </summary>
        /// <param name="sender">1 đối tượng bất kỳ</param>
        /// <param name="strFormName">Tên Form cần mở</param>
        private void OpenFrmDMByTextOpent(object sender, string strFormName)
        {
            // Only an IFS2008_TextBox sender supplies the form name and search text. For any other
            // sender both stay empty when OpenFormByName is called.
            try
            {

                string strFormNameTemp = "";
                string strTextKeySearch = "";

                if (sender.GetType() == typeof(IFS2008_TextBox))
                {
                    IFS2008_TextBox txt = (IFS2008_TextBox)sender;
                    strFormNameTemp = txt.FormName;
                    strTextKeySearch = txt.Text.Trim();
                }

                // A request for frmDM_NTE opens frmDM_TTE instead.
                if (strFormNameTemp == "frmDM_NTE") strFormNameTemp = "frmDM_TTE";

                frmDANHMUC_Parent.OpenFormByName(strFormNameTemp, frmParentDM, sender);


                // If a jump delegate is set, it receives the text typed in the box, before the
                // value callback is registered below.
                if (frmDANHMUC_Parent.DM_DelegateJump != null)
                {
                    frmDANHMUC_Parent.DM_DelegateJump(sender, strTextKeySearch);
                }

                // Cho set ma từ from mở lên.
                IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(this.setTextForTextOpent);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// Hàm này dùng để set text cho text opent
        /// </summary>
        /// <param name="sender">đối tượng gọi</param>
        /// <param name="strMa">Chuỗi mã value</param>
        private void setTextForTextOpent(object sender, string strMa)
        {
            // A value equal to the type name "System.Drawing.Bitmap" is ignored and leaves the
            // text box unchanged.
            if (strMa.Equals("System.Drawing.Bitmap")) return;

            if (sender.GetType() == typeof(IFS2008_TextBox))
            {
                IFS2008_TextBox txt = (IFS2008_TextBox)sender;
                txt.keyPressActive = true;

                string strName = txt.Name;
                txt.Text = (string)strMa;

                // The branch is chosen by substrings of the control name, and the first match in
                // this chain wins. For example, a name holding both "DTPN" and "CTMT" takes the
                // DTPN branch. Each branch reloads its list and records txt as m_txtMAcurrent
                // before filling.
                if (strName.Contains("DTPN"))
                {
                    GetDTPN();
                    m_txtMAcurrent = txt;
                    FillDTPN(txt.Text);

                }
                else if (strName.Contains("CTMT"))
                {
                    GetCTMT();
                    m_txtMAcurrent = txt;
                    FillCTMT(txt.Text);

                }

                else if (strName.Contains("TCNKP"))
                {
                    GetTCNKP();
                    m_txtMAcurrent = txt;
                    FillTCNKP(txt.Text);

                }

                else if (strName.Contains("MA_DAN"))
                {
                    GETDUAN();
                    m_txtMAcurrent = txt;
                    FillDUAN(txt.Text);
                }
                else if (strName.Contains("MA_KMCP"))
                {
                    // For MA_KMCP the list is reloaded and the box recorded, but no fill method is
                    // called.
                    GETKMCP();
                    m_txtMAcurrent = txt;
                }
                else if (strName.Contains("MA_CHUONG"))
                {
                    // MA_CHUONG reloads the KMCP list and then the chapter list.
                    GETKMCP();
                    m_txtMAcurrent = txt;
                    GETCHUONG();

                }
                else if (strName.Contains("MAKHOBAC") || strName.Contains("MA_KHOBAC"))
                {
                    // Treasury codes are DM_DTPN rows under NHKB, so GetDTPN rebuilds the treasury
                    // list before FillKHOBAC looks up the code.
                    GetDTPN();
                    m_txtMAcurrent = txt;
                    FillKHOBAC(txt.Text);
                }
                // A separate if, not part of the chain above, so a name containing
                // txtSO_TAIKHOAN_K runs this block even after an earlier branch has matched.
                if (strName.Contains("txtSO_TAIKHOAN_K"))
                {
                    GetDTPN();
                    m_txtMAcurrent = txt;
                    FillKHOBAC(txt.Text);
                }

                // Focus returns to the box whose text was just set.
                txt.Focus();
            }
        }
        #endregion
        #endregion
        #region OpenFrmSearchForTextOpent(mở form tìm kiếm)
        /// <summary>
        /// Hàm này dùng để mở Form tìm kiếm danh mục theo ô text opent
        /// </summary>
        /// <param name="sender">1 đối tượng bất kỳ</param>
        private void OpenFrmSearchForTextOpent(object sender)
        {
            // Hands the sender straight to OpenFormSearchDM.
            OpenFormSearchDM(sender);
        }
        #endregion
        #region getDatatableDTPN_ByMA_TK(Trả về bảng đối tượng phân nhóm theo tài khoản liên quan)
        /// <summary>
        /// Hàm này dùng để lấy danh sách đối tượng phân nhóm theo danh sách mã tài khoản
        /// </summary>
        /// <param name="strMA_TK">Danh sách mã tài khoản, cách nhau bởi dấu phẩy</param>
        /// <returns>Trả về 1 bảng</returns>
        private DataTable getDatatableDTPN_ByMA_TK(string strMA_TK)
        {
            // Rows with a non-empty PARENT: the group heads are left out.
            string strSqlTatCa = "SELECT * FROM \"DM_DTPN\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"";
            DataTable tbl;

            // An empty account list returns every child row, with the table named DM_DTPN.
            if (strMA_TK.Equals(""))
            {
                tbl = m_getData.GetDataTableBySql(strSqlTatCa);
                tbl.TableName = "DM_DTPN";
                return tbl;
            }

            string strPattern = "";
            // For each code the pattern matches it as a whole item of the comma-separated MATK_LQ:
            // first, middle, last or alone. Codes of three or more characters also match their
            // first three characters. Example: "1111" adds patterns for "1111" and "111", so
            // MATK_LQ "111,331" matches.
            foreach (string strItem in strMA_TK.Split(','))
            {
                string strMaTK = strItem.Trim();
                string strTemp;
                if (strMaTK.Length < 3)
                {
                    strTemp = string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", strMaTK);
                }
                else
                {
                    strTemp = string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", strMaTK, strMaTK.Substring(0, 3));
                }
                // The per-code patterns are joined with "|" into one alternation.
                strPattern += strPattern.Equals("") ? strTemp : "|" + strTemp;
            }

            // Escaping runs on the finished pattern, so a quote typed in a code stays inside the
            // SQL literal.
            string strSql = string.Format("SELECT * FROM \"DM_DTPN\" WHERE \"MATK_LQ\" ~'{0}' ORDER BY \"MA_DTPN\"", EscapeSql(strPattern));
            tbl = m_getData.GetDataTableBySql(strSql);

            string strMaDTPN = "";
            string strParent = "";
            // Each matched code becomes an exact pattern. A matched row with empty PARENT, a group
            // head, also adds a pattern for PARENT values made of its code plus optional digits.
            // Example: head "NH" adds "^NH\d*$", which matches PARENT "NH" or "NH01".
            foreach (DataRow row in tbl.Rows)
            {
                string strMa = row["MA_DTPN"].ToString();
                strMaDTPN += strMaDTPN.Equals("") ? string.Format("^{0}$", strMa) : string.Format("|^{0}$", strMa);
                if (row["PARENT"].ToString().Equals(""))
                {
                    strParent += strParent.Equals("") ? string.Format("^{0}\\d*$", strMa) : string.Format("|^{0}\\d*$", strMa);
                }
            }

            // When no row matched the account codes, every row with a non-empty PARENT is returned
            // instead of an empty table.
            if (strMaDTPN.Equals(""))
            {
                tbl = m_getData.GetDataTableBySql(strSqlTatCa);
                tbl.TableName = "DM_DTPN";
                return tbl;
            }

            strMaDTPN = string.Format("\"MA_DTPN\" ~'{0}'", EscapeSql(strMaDTPN));
            // The PARENT condition is added only when a matched row was a group head.
            if (!strParent.Equals(""))
            {
                strParent = string.Format("OR \"PARENT\" ~'{0}'", EscapeSql(strParent));
            }
            // Group heads (empty PARENT) stay out; their children and the other matched rows come back.
            strSql = string.Format("SELECT * FROM \"DM_DTPN\" WHERE ({0} {1}) AND \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"", strMaDTPN, strParent);
            // Returns matched codes and children of matched heads, keeping only rows whose PARENT
            // is non-empty.
            return m_getData.GetDataTableBySql(strSql);
        }
        #endregion
        #region GetDTPN(Lấy danh mục đối tượng phân nhóm và kho bạc)
        /// <summary>
        /// Hàm này dùng để nạp danh sách mã đối tượng phân nhóm và danh sách kho bạc
        /// </summary>
        private void GetDTPN()
        {
            // GetDM_DTPN must run first; it refreshes dtDM_DTPN, which is read just below.
            GetDM_DTPN();
            try
            {
                m_tbDTPN = dtDM_DTPN;
                // Keys are the trimmed, upper-cased codes and values are the trimmed original
                // codes; among codes that differ only in case, the first one wins.
                m_stListDTPN.Clear();
                foreach (DataRow row in m_tbDTPN.Rows)
                {
                    string strKey = row["MA_DTPN"].ToString().Trim().ToUpper();
                    if (!m_stListDTPN.Contains(strKey))
                    {
                        m_stListDTPN.Add(strKey, row["MA_DTPN"].ToString().Trim());
                    }
                }

                m_stlKhoBac.Clear();
                // Clone copies only the columns; rows are then added only when PARENT is exactly
                // "NHKB" and MA_DTPN is non-empty.
                tbKHOBAC = m_tbDTPN.Clone();
                foreach (DataRow row in m_tbDTPN.Rows)
                {
                    // Equals on the cell object compares it with the string "NHKB", so a DBNull
                    // PARENT never matches.
                    if (row["MA_DTPN"] == DBNull.Value || row["MA_DTPN"].ToString().Trim() == ""
                        || !row["PARENT"].Equals("NHKB"))
                    {
                        continue;
                    }

                    tbKHOBAC.Rows.Add(row.ItemArray);
                    string strKey = row["MA_DTPN"].ToString().Trim().ToUpper();
                    if (!m_stlKhoBac.Contains(strKey))
                    {
                        // The value joins account number and treasury name with the "@~"
                        // separator, and the first row for each upper-cased code wins.
                        m_stlKhoBac.Add(strKey, row["SO_TAIKHOAN"].ToString() + "@~" + row["TEN_KHOBAC"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // An error goes to the handler, and the lists may be left partly filled.
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion
    }
}
