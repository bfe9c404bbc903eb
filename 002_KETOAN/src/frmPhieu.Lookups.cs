/*
 * Builds the print data for a bank-transfer repayment slip, loads a unit's row and the current
 * user's full name into a hashtable, and keeps lookup lists for the DM_DTPN catalogue and its NHKB
 * subset. Lookup text boxes open a catalogue form by name and register setTextForTextOpent as the
 * grid's value callback. That callback writes the chosen code back into the text box, reloads the
 * list that matches the box name and fills the related fields. GetDTPN must run GetDM_DTPN first
 * because it reads the dtDM_DTPN cache that call sets. Account-based filtering of DM_DTPN uses
 * PostgreSQL regex matching (~) on comma-separated lists.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using IFS2008_DataAccess;
using IFS2008_Controls;
using DANHMUC;

namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {        
        /// <summary>
        /// Lay tham so in giay nop tra kinh phi bang CK
        /// </summary>
        private void GetParamGiayNopTraKinhPhiBangChuyenKhoan(ref object objParama)
        {
            
            // Fields come from one of two slip controls, chosen by m_blSuDungPhieuMoi. The older
            // control supplies treasury name, partner account and budget level, while the newer
            // one supplies treasury code and address instead. Voucher number, account, chapter,
            // item, account side and currency are read from htbParam in both cases, so those keys
            // must be present before this is called.
            PhieuCNCTKT objParam = new PhieuCNCTKT();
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
                // An empty date box gives GetdateTimeNull() instead of a date value.
                objParam.NGAYKY = ucGiayNopTraKPBangCK.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucGiayNopTraKPBangCK.dtNGAYKY.Date_DatabaseType;
                objParam.SOCT = htbParam["SoCTU"].ToString();
                objParam.SOTIENCHU = ucGiayNopTraKPBangCK.txtTongTien.Text;
                objParam.TKNO_CO = htbParam["TKCO"].ToString();
                objParam.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                objParam.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
                objParam.GHINO_CO = htbParam["LOAITK"].ToString();
                // The budget level is the Text of the first checked radio, tested in the order
                // district, province, central; if none is checked it stays an empty string.
                string nSach = "";
                if (ucGiayNopTraKPBangCK.rdoNGANSACH_QuanHuyen.Checked)
                {
                    nSach = ucGiayNopTraKPBangCK.rdoNGANSACH_QuanHuyen.Text;
                }
                else if (ucGiayNopTraKPBangCK.rdoNGANSACH_TinhThanhPho.Checked)
                {
                    nSach = ucGiayNopTraKPBangCK.rdoNGANSACH_TinhThanhPho.Text;
                }
                else if (ucGiayNopTraKPBangCK.rdoNGANSACH_TrungUong.Checked)
                {
                    nSach = ucGiayNopTraKPBangCK.rdoNGANSACH_TrungUong.Text;
                }
                objParam.NGANSACH = nSach;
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
                objParam.NGAYKY = ucGiayNopTraKPBangCK_Moi.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Date_DatabaseType;
                objParam.DIACHI = ucGiayNopTraKPBangCK_Moi.txtDIA_CHI.Text;
                objParam.SOCT = htbParam["SoCTU"].ToString();
                objParam.SOTIENCHU = ucGiayNopTraKPBangCK_Moi.txtTongTien.Text;
                objParam.TKNO_CO = htbParam["TKCO"].ToString();
                objParam.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                objParam.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
                objParam.GHINO_CO = htbParam["LOAITK"].ToString();
                objParam.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            }
            // objParama receives the same reference before htbTIENMATCHUYENKHOAN is attached, so
            // the caller still sees that table on the object.
            objParama = objParam;
            objParam.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
        /// <summary>
        /// Reads one unit row through the system connection m_strConDBSYS rather than the form's
        /// m_getData. Single quotes are doubled to keep the value inside the SQL literal, and a
        /// null code becomes an empty one.
        /// </summary>
        private DataTable GetDonViAsDataTable(string maDonVi)
        {
            string strSQL = "SELECT \"MA_DONVI\", \"TEN_DONVI\", \"MA_DB\", \"MA_LHDV\", \"TEN_DONVI_CQ\",\"MASO_DV_SDNS\", \"DIACHI\", \"SO_DT\", \"FAX\", \"MASOTHUE_VAT\", \"TK_NGANSACH_KB\",\"TEN_KHOBAC\", \"THUMUC\", \"MA_DIABAN_HC\", \"TEN_GIAMDOC_TTDV\",\"KETOAN_TRUONG\", \"THU_QUY\",\"TEN_CTMT\",\"MA_CTMT\",\"KETOAN\",\"CHU_TAIKHOAN\",\"MA_KHOBAC\" FROM \"DONVI\"  where \"MA_DONVI\" = '" + (maDonVi ?? "").Replace("'", "''") + "'";
            return new CGetData(IFS2008_Controls.frmParent.m_strConDBSYS).GetDataTableBySql(strSQL);
        }
        /// <summary>
        /// Copies each column of the unit row into htb as a string keyed by column name. The unit
        /// code must match a row, since Rows[0] is read directly.
        /// </summary>
        private void GetDonVi(string maDonVi, ref Hashtable htb)
        {
            
            DataTable dataTable = GetDonViAsDataTable(maDonVi);
            
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                if (htb.Contains(dataTable.Columns[i].ColumnName))
                {
                    // The loop stops at the first column name already in htb, so every later
                    // column is skipped as well. A second call on the same htb therefore adds no
                    // unit columns.
                    break;
                }
                htb.Add(dataTable.Columns[i].ColumnName, dataTable.Rows[0][i].ToString());
            }
            //add Nguoi lap phieu
            try
            {
                // The full name comes from the main connection m_strCon. An empty result adds
                // nothing, and any failure is caught silently, including a duplicate NGUOILAPPHIEU
                // key. In that case the unit columns already added stay in htb.
                string sql = "SELECT \"USER_FULLNAME\"  FROM \"USERS\"  where \"USER_NAME\" = '" + (IFS2008_Controls.frmParent.m_strUser ?? "").Replace("'", "''") + "'";
                string strResult = new CGetData(IFS2008_Controls.frmParent.m_strCon).GetDataAsString(sql);
                if (strResult != "")
                    htb.Add("NGUOILAPPHIEU", strResult);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the detail rows of voucher maCTKT for this form's voucher type m_MaPhieu. On a
        /// query error the handler runs and null is returned, so callers must test for null.
        /// </summary>
        private DataTable GetCTKT(string maCTKT)
        {
            
            DataTable tb = null;
            string strSQL = "SELECT * FROM \"CTKT_BX\" WHERE \"MA_CTU\" ='" + (maCTKT ?? "").Replace("'", "''") + "' AND \"MA_LOAI_CTU\" ='" + m_MaPhieu + "';";
            try
            {
                tb = m_getData.GetDataTableBySql(strSQL);
            }
            catch (Exception ex)
            {
               WELTADOR.ExceptionHandler.Process(ex);
            }
            return tb;
        }
        private DataTable GetDM_DTPN()
        {
            // Keeps only child rows, where PARENT is neither empty nor null, and caches them in
            // dtDM_DTPN. GetDTPN reads that field afterwards.
            string strSQL = "SELECT * FROM \"DM_DTPN\" WHERE \"PARENT\" <> '' AND \"PARENT\" notnull ;";
            dtDM_DTPN = m_getData.GetDataTableBySql(strSQL);
            return dtDM_DTPN;
        }
        //-----------------------Ham dung chung chua cac form khac------------------

        private void VisibleControl(Control ct)
        {
            // A null control is ignored.
            if (ct != null) ct.Visible = false;
        }
        /// <summary>
        /// Each flag enables one voucher-type radio. The parameter order differs from the
        /// assignment order: for example, the third argument drives
        /// rdoDutoanNganSachKiemLinhTienMat.
        /// </summary>
        public void EnableRadioButton(bool blPhieuThu, bool blPhieuChi, bool blGiayRutDTK_LTM, bool blGiayRutDTK_CK, bool blPhieuKeToan, bool blUyNC, bool blGiayRutVonDT, bool blRutTienMat)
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
        #region Cac ham ho tro form cha va Frm con .  Frm Con khong truy cap tai nay ma DE nghi viet ham ho tro trong frm cha
        /// <summary>
        /// Only an IFS2008_TextBox sender supplies a form name and the trimmed current code; for
        /// other senders both stay empty.
        /// </summary>
        private void OpenFrmDMByTextOpent(object sender, string strFormName)
        {
            try
            {
                string formName = "";
                string strMA = "";
                if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
                {
                    IFS2008_Controls.IFS2008_TextBox txt = (IFS2008_Controls.IFS2008_TextBox)sender;
                    formName = txt.FormName;
                    strMA = txt.Text.Trim();
                }
                // The frmDM_NTE name is swapped for frmDM_TTE before the form is opened.
                if (formName == "frmDM_NTE") formName = "frmDM_TTE"; //Lay lai giong bo danh muc tai TABMISA
                DANHMUC.frmDANHMUC_Parent.OpenFormByName(formName, frmParentDM, sender);
                // If a jump delegate is registered, it receives the sender and the code typed so
                // far.
                if (DANHMUC.frmDANHMUC_Parent.DM_DelegateJump != null)
                    DANHMUC.frmDANHMUC_Parent.DM_DelegateJump(sender, strMA);

                // Setvalue is reached through the type name, so this replaces any handler set
                // earlier, for every user of IFS2008_DataGridView.
                IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(setTextForTextOpent);
            }
            catch (Exception ex)
            {
               WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// The branch is chosen by substrings of the box name, tested in order. A name containing
        /// both "DTPN" and "CTMT" takes the DTPN branch. Each branch reloads its list, stores the
        /// box in m_txtMAcurrent and then fills from the new text. The treasury branch also calls
        /// GetDTPN, because tbKHOBAC is built from DM_DTPN rows.
        /// </summary>
        private void setTextForTextOpent(object sender, string strMa)
        {
            if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
            {
                IFS2008_Controls.IFS2008_TextBox txt = (IFS2008_Controls.IFS2008_TextBox)sender;
                // keyPressActive is set before Text changes, so any handler reacting to the new
                // text sees it set.
                txt.keyPressActive = true;
                string sName = txt.Name;
                txt.Text = strMa;
                if (sName.Contains("DTPN"))
                {
                    GetDTPN();
                    m_txtMAcurrent = txt;
                    FillDTPN(txt.Text);
                }
                else if (sName.Contains("CTMT"))
                {
                    GetCTMT();
                    m_txtMAcurrent = txt;
                    FillCTMT(txt.Text);
                }
                else if (sName.Contains("TCNKP"))
                {
                    GetTCNKP();
                    m_txtMAcurrent = txt;
                    FillTCNKP(txt.Text);
                }
                else if (sName.Contains("MA_DAN"))
                {
                    GETDUAN();
                    m_txtMAcurrent = txt;
                    FillDUAN(txt.Text);
                }
                else if (sName.Contains("MAKHOBAC") || sName.Contains("MA_KHOBAC"))
                {
                    GetDTPN();
                    m_txtMAcurrent = txt;
                    FillKHOBAC(txt.Text);
                }
                txt.Focus();
            }
        }
        private void OpenFrmSearchForTextOpent(object sender)
        {
            OpenFormSearchDM(sender);
        }
        /// <summary>
        /// strMA_TK is a comma-separated list of account codes. Each code is matched against
        /// MATK_LQ, itself a comma-separated list, as its first, middle, last or only item.
        /// </summary>
        private DataTable getDatatableDTPN_ByMA_TK(string strMA_TK)
        {
            if (!strMA_TK.Equals(""))
            {
                string[] arrTK = strMA_TK.Split(',');
                string strSql = "";
                DataTable dtData;
                foreach (string it in arrTK)
                {
                    string TK1 = it.Trim().Replace("'", "''");
                    // A code of three or more characters also matches its first three characters,
                    // e.g. "3311" matches a MATK_LQ of "111,331". Shorter codes match only
                    // themselves, which also keeps Substring(0, 3) from failing.
                    TK1 = TK1.Length < 3
                                    ? string.Format(@"^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", TK1)
                                    : string.Format(@"^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", TK1,
                                                    TK1.Substring(0, 3));
                    // The patterns of all codes are joined with | into one regex.
                    strSql += strSql.Equals("") ? TK1 : @"|" + TK1;
                }
                dtData = new DataTable();
                string strFilter = "SELECT * FROM \"DM_DTPN\" WHERE \"MATK_LQ\" ~'{0}' ORDER BY \"MA_DTPN\"";
                strFilter = string.Format(strFilter, strSql);
                dtData = m_getData.GetDataTableBySql(strFilter);

                // Every matched row adds an exact ^code$ alternative. Rows with an empty PARENT
                // also add code-followed-by-digits, e.g. "KB" gives ^KB\d*$, which catches child
                // rows whose PARENT is KB or KB01.
                string strDTPN = "";
                string strPARENTDTPN = "";
                foreach (DataRow rowDTPN in dtData.Rows)
                {
                    strDTPN += !strDTPN.Equals("") ? string.Format(@"|^{0}$", rowDTPN["MA_DTPN"].ToString()) : string.Format(@"^{0}$", rowDTPN["MA_DTPN"].ToString());
                    if (rowDTPN["PARENT"].ToString().Equals(""))
                    {
                        strPARENTDTPN += !strPARENTDTPN.Equals("") ? string.Format(@"|^{0}\d*$", rowDTPN["MA_DTPN"].ToString()) : string.Format(@"^{0}\d*$", rowDTPN["MA_DTPN"].ToString());
                    }
                }
                if (!strDTPN.Equals(""))
                {
                    // The second query returns matched codes plus children of matched roots, and
                    // keeps only rows whose PARENT is non-empty. This branch leaves the table name
                    // unset.
                    strFilter = "SELECT * FROM \"DM_DTPN\" WHERE ({0} {1}) AND \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"";
                    strDTPN = string.Format("\"MA_DTPN\" ~'{0}'", strDTPN);
                    if (!strPARENTDTPN.Equals(""))
                    {
                        strPARENTDTPN = string.Format("OR \"PARENT\" ~'{0}'", strPARENTDTPN);
                    }
                    strFilter = string.Format(strFilter, strDTPN, strPARENTDTPN);
                    dtData = m_getData.GetDataTableBySql(strFilter);
                    return dtData;
                }
                else
                {
                    // When no row matches the accounts, every child row is returned instead, with
                    // the table named DM_DTPN.
                    strFilter = "SELECT * FROM \"DM_DTPN\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"";
                    dtData = m_getData.GetDataTableBySql(strFilter);
                    dtData.TableName = "DM_DTPN";
                    return dtData;
                }
            }
            else
            {
                // An empty account string falls back to the same all-children query.
                string strFilter = "SELECT * FROM \"DM_DTPN\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"";
                DataTable dtData = m_getData.GetDataTableBySql(strFilter);
                dtData.TableName = "DM_DTPN";
                return dtData;
            }
        }
        /// <summary>
        /// Refreshes dtDM_DTPN, then rebuilds m_stListDTPN from it, mapping each upper-cased
        /// trimmed code to its trimmed code. The first occurrence of a code wins.
        /// </summary>
        private void GetDTPN()
        {
            GetDM_DTPN();
            try
            {
                m_tbDTPN = dtDM_DTPN;
                m_stListDTPN.Clear();
                foreach (DataRow row in m_tbDTPN.Rows)
                {
                    if (!m_stListDTPN.Contains(row["MA_DTPN"].ToString().Trim().ToUpper()))
                        m_stListDTPN.Add(row["MA_DTPN"].ToString().Trim().ToUpper(), row["MA_DTPN"].ToString().Trim());
                }

                // tbKHOBAC is a schema-only clone that is filled with the NHKB rows. m_stlKhoBac
                // maps each upper-cased code to SO_TAIKHOAN and TEN_KHOBAC joined by "@~".
                m_stlKhoBac.Clear();
                tbKHOBAC = m_tbDTPN.Clone();
                foreach (DataRow row in m_tbDTPN.Rows)
                {
                    if (row["MA_DTPN"] != DBNull.Value && row["MA_DTPN"].ToString().Trim() != "")
                    {
                        // Equals on the boxed value is an exact, case-sensitive match, so a DBNull
                        // PARENT or "nhkb" does not count.
                        if (row["PARENT"].Equals("NHKB"))
                        {
                            object[] thamSo = row.ItemArray;
                            tbKHOBAC.Rows.Add(thamSo);
                            if (!m_stlKhoBac.Contains(row["MA_DTPN"].ToString().Trim().ToUpper()))
                                m_stlKhoBac.Add(row["MA_DTPN"].ToString().Trim().ToUpper(), row["SO_TAIKHOAN"].ToString() + "@~" + row["TEN_KHOBAC"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion
    }
}
