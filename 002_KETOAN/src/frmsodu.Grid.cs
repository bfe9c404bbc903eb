/*
 * Builds the form that edits balance rows from SODU_DKY. createCbbOnDgr loads the account list,
 * the default codes and every category lookup combo, and calls FillComboLoaiKhoan to turn the
 * default type code into its displayed composite form. OrderAndShowControl reads the per-account
 * show/hide flags from GetDMAnHienTheoTK and stacks the visible label and combo pairs below the
 * fixed fields, then reloads the lookups that depend on the account. GetDataSDUDK fills the grid
 * for the report year and copies number-entry settings into its amount columns through
 * CopyPropertiesTextColumNumber, and VisiblsColumns hides the columns that are not meant for
 * display. The label and combo hashtables keyed by column caption, the default codes and m_tbTK
 * are shared between these methods.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELTADOR;
using WELTADOR.Data;
using WELTADOR.Util;
using IFS2008_Controls;
namespace KETOAN
{
    public partial class frmsodu :  frmCNCT_KT_Parent
    {
        #region ham_xu_ly_su_kien_form 

        #region << Funtions >>
        /// <summary>
        /// init_Value
        /// </summary>
        private void createCbbOnDgr()
        {
            // Reads the four default codes (DEFA_MACHUONG, DEFA_MADUAN, DEFA_NGUONVON,
            // DEFA_MALOAIKHOAN) from the parent form's hashtable. A missing key gives null, so
            // ToString throws. That error is reported through ExceptionHandler, leaves the
            // remaining codes in this block unassigned, and does not stop the combo loading below.
            try
            {
                str_MaChuong = frmParent.m_htBienht["DEFA_MACHUONG"].ToString();
                str_MaDA = frmParent.m_htBienht["DEFA_MADUAN"].ToString();
                str_MaNguonVon = frmParent.m_htBienht["DEFA_NGUONVON"].ToString();
                str_MALOAIKHOAN = frmParent.m_htBienht["DEFA_MALOAIKHOAN"].ToString();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
            // Reads every account with its DANG_SODU and SPLITS values, ordered by code. m_tbTK
            // feeds the filter combo and htbN_C below.
            m_tbTK = m_getData.GetDataTableBySql("SELECT \"MA_TK\", \"TEN_TK\",\"DANG_SODU\",\"SPLITS\" FROM \"DM_TK\" ORDER BY \"MA_TK\"");
            
            // The entry combo offers only accounts whose SPLITS is false or null. ToTable gives it
            // a separate copy, so the row inserted into m_tbTK next never appears in cbTaiKhoan.
            DataView dv = new DataView(m_tbTK, " SPLITS = false OR SPLITS IS NULL", "MA_TK ASC", DataViewRowState.CurrentRows);
            dv.ToTable(); 
            cbTaiKhoan.dataTable = dv.ToTable();
            // Inserts a pseudo-account "Tất cả" at the top of m_tbTK, and the filter combo starts
            // on it. Its DANG_SODU stays null.
            DataRow dr = m_tbTK.NewRow();
            dr[0]="Tất cả";
            dr[1]="";
            m_tbTK.Rows.InsertAt(dr, 0);
            cbTKLoc.dataTable = m_tbTK;          
            cbTKLoc.Text = "Tất cả";
            // Maps each account code, the inserted row included, to its DANG_SODU. A blank or null
            // value is stored as a single space, because DBNull gives an empty string from
            // ToString. Hashtable.Add throws on a repeated code and the catch passes that on, so
            // two rows with the same MA_TK end the method here.
            foreach (DataRow tk in m_tbTK.Rows)
            {
                try
                {
                    htbN_C.Add(tk[0], tk["DANG_SODU"].ToString().Trim() == "" ? " " : tk["DANG_SODU"]);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            // Both account combos share the cbbTopf3 key handler and the HienLabelGoiY focus
            // handler, as cbKMCP, cbChuong and cbLoaiKhoan do further down.
            cbTaiKhoan.kpFunc = cbbTopf3;
            cbTKLoc.kpFunc = cbbTopf3;
            cbTaiKhoan.gotFocusDelegate += HienLabelGoiY;
            cbTKLoc.gotFocusDelegate += HienLabelGoiY;
            // NGOAI TE
            try
            {
                // Each lookup combo is filled from getDataIFS in its own try block. An error is
                // rethrown, which ends the method and leaves the later combos unfilled; the cbMDA
                // block is the exception. Most combos then go through SetMoFormDM.
                cbNT.dataTable = getDataIFS.GetNgoaiTe();
                SetMoFormDM(cbNT);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // DOI TUONG PHAP NHAN
            try
            {
                cbDTPN.dataTable = getDataIFS.GetDTPhapNhan();
                // Keeps the full table in dtDM_DTPN. OrderAndShowControl later replaces the
                // combo's table with the result of getDatatableDTPN_ByMA_TK for the current
                // account.
                this.dtDM_DTPN = cbDTPN.dataTable;
                SetMoFormDM(cbDTPN);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // MUC-KHOAN-CAPPHAT
            try
            {
                // cbKMCP, like cbChuong, gets the shared key and focus handlers instead of
                // SetMoFormDM.
                cbKMCP.dataTable = getDataIFS.GetDM_KMCP();
                cbKMCP.kpFunc = cbbTopf3;
                cbKMCP.gotFocusDelegate += HienLabelGoiY;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // DOI TUONG THU HUONG
            try
            {
                // The full table is kept in dtDM_DTTH, while OrderAndShowControl later swaps in
                // the table from getDatatableDTTH_ByMA_TK.
                this.dtDM_DTTH = getDataIFS.GetDM_DTTH();                
                cbDTTH.dataTable = dtDM_DTTH;
                SetMoFormDM(cbDTTH);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // NGUON VON
            try
            {
                cbNV.dataTable = getDataIFS.GetDM_NVON();
                SetMoFormDM(cbNV);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // CHUONG
            try
            {
                cbChuong.dataTable = getDataIFS.GetDM_CHUONG();
                cbChuong.kpFunc = cbbTopf3;
                cbChuong.gotFocusDelegate += HienLabelGoiY;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // LOAI KHOAN
            FillComboLoaiKhoan();
            // DU AN
            try
            {
                // Unlike the other lookups, a failure here is swallowed, so cbMDA stays empty and
                // the remaining combos still load.
                cbMDA.dataTable = getDataIFS.GetDM_DUAN();
                SetMoFormDM(cbMDA);
            }
            catch { }

            // HANG MUC CONG TRINH
            try
            {
                cbHMCT.dataTable = getDataIFS.GetDM_HMCT();
                SetMoFormDM(cbHMCT);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // CAP PHAT XAY DUNG
            try
            {
                cbCPXP.dataTable = getDataIFS.GetDM_CPXD();
                SetMoFormDM(cbCPXP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // HOP DONG KINH TE
            try
            {
                cbHDKT.dataTable = getDataIFS.GetDM_HDKT();
                SetMoFormDM(cbHDKT);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // NGHIEP VU
            try
            {
                cbNGHIEPVU.dataTable = getDataIFS.GetDM_NVU();
                SetMoFormDM(cbNGHIEPVU);
            }
            catch (Exception ex)
            {
                throw ex;
            }
                //CHUONG TRINH MUC TIEU
            try
            {
                cbCTMT.dataTable = getDataIFS.GetDM_CTMT();
                SetMoFormDM(cbCTMT);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            //  PHONG BAN
            try
            {
                cbPBAN.dataTable = getDataIFS.GetDM_PBAN();
                SetMoFormDM(cbPBAN);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // HANG MUC DU AN
            try
            {
                cbHMDA.dataTable = getDataIFS.GetDM_HMDA();
                SetMoFormDM(cbHMDA);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            try
            {
                cbHMGN.dataTable = getDataIFS.GetDM_HMGN();
                SetMoFormDM(cbHMGN);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // LIEN QUAN 1
            try
            {
                cbLQ1.dataTable = getDataIFS.GetDM_LQ1();
                SetMoFormDM(cbLQ1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            //LIEN QUAN 2
            try
            {
                cbLQ2.dataTable = getDataIFS.GetDM_LQ2();
                SetMoFormDM(cbLQ2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            //LIEN QUAN 3
            try
            {
                cbLQ3.dataTable = getDataIFS.GetDM_LQ3();
                SetMoFormDM(cbLQ3);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            //LIEN QUAN 4
            try
            {
                cbLQ4.dataTable = getDataIFS.GetDM_LQ4();
                SetMoFormDM(cbLQ4);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            //LIEN QUAN 5
            try
            {
                cbLQ5.dataTable = getDataIFS.GetDM_LQ5();
                SetMoFormDM(cbLQ5);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void FillComboLoaiKhoan()
        {
            try
            {
                // Shows each type as MA_LOAI.MA_LOAIKHOAN (for example MA_LOAI 340 and
                // MA_LOAIKHOAN 01 give 340.01) and keeps the bare code as MA_LOAIKHOAN1. Rows
                // whose MA_LOAI is empty or null are left out.
                cbLoaiKhoan.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_LOAI\"||'.'||\"MA_LOAIKHOAN\" AS \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\",\"MA_LOAIKHOAN\" AS \"MA_LOAIKHOAN1\",\"MA_LOAI\" FROM \"DM_LOAIKHOAN\"  WHERE \"MA_LOAI\" <>'' AND \"MA_LOAI\" notnull ORDER BY \"MA_LOAIKHOAN\"");
                cbLoaiKhoan.gotFocusDelegate += HienLabelGoiY;
                // Rebuilt on each call to map each bare code to its MA_LOAI. The same bare code
                // under two MA_LOAI values makes Add throw, and the catch rethrows it.
                M_htbMaLoai = new Hashtable();
                
                foreach (DataRow dr in cbLoaiKhoan.dataTable.Rows)
                {
                    M_htbMaLoai.Add(dr["MA_LOAIKHOAN1"].ToString(), dr["MA_LOAI"].ToString());
                    // Rewrites the default code read in createCbbOnDgr into the composite form so
                    // it matches a combo value; default 01 with MA_LOAI 340 becomes 340.01. This
                    // needs str_MALOAIKHOAN to be loaded before this method runs.
                    if (dr["MA_LOAIKHOAN1"].ToString() == str_MALOAIKHOAN && dr["MA_LOAI"]!=DBNull.Value && dr["MA_LOAI"].ToString() != "")
                    {
                        str_MALOAIKHOAN = dr["MA_LOAI"].ToString() + "." + str_MALOAIKHOAN;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// order and show label, combox
        /// </summary>
        private void OrderAndShowControl()
        {
            // A blank account is replaced by a code no account has, so the settings query returns
            // no row and the else branch hides every optional field.
            string MaTK = cbTaiKhoan.Text.Trim();
            if (MaTK == "")
            {
                MaTK = "@@@@@@";//Tim tai khoan khong ton tai
            }
            // Get table indicating visible category fields
            DataTable tb = GetDMAnHienTheoTK(MaTK);
            // tb holds one row of flags, one column per category plus MA_TK. An empty result goes
            // to the branch that hides everything.
            if (tb != null && tb.Rows.Count > 0)
            {
                #region << SET POSITION >>
                // Picks the anchor below which optional rows are stacked: under the type combo
                // when SUDUNG_CLK is on and booSuDungPBAN is off, under cbPBAN when booSuDungPBAN
                // is on, and under the account combo when both are off. Labels sit 32 px and
                // combos 31 px below the anchor.
                int x, y, xCbb, yCbb, tabIndex;
                x = lbLoaiKhoan.Location.X;
                y = lbLoaiKhoan.Location.Y + 32;
                xCbb = cbLoaiKhoan.Location.X;
                yCbb = cbLoaiKhoan.Location.Y + 31;
                if (!SUDUNG_CLK)
                {
                    if (!booSuDungPBAN)
                    {
                        x = lbTaiKhoan.Location.X;
                        y = lbTaiKhoan.Location.Y + 32;
                        xCbb = cbTaiKhoan.Location.X;
                        yCbb = cbTaiKhoan.Location.Y + 31;
                    }
                    else
                    {
                        // Without SUDUNG_CLK, the PBAN pair moves to the position of lbChuong and
                        // cbChuong, and stacking starts under it.
                        lbPBAN.Location = new System.Drawing.Point(lbChuong.Location.X, lbChuong.Location.Y);
                        cbPBAN.Location = new System.Drawing.Point(cbChuong.Location.X, cbChuong.Location.Y);
                        x = lbPBAN.Location.X;
                        y = lbPBAN.Location.Y + 32;
                        xCbb = cbPBAN.Location.X;
                        yCbb = cbPBAN.Location.Y + 31;
                    }
                }
                else
                {
                    if (booSuDungPBAN)
                    {
                        x = lbPBAN.Location.X;
                        y = lbPBAN.Location.Y + 32;
                        xCbb = cbPBAN.Location.X;
                        yCbb = cbPBAN.Location.Y + 31;
                    }
                }
                // tabIndex is raised before use, so the first visible combo gets tab index 4, the
                // next 5, and so on.
                tabIndex = 3;
                #endregion
                // Flags are read in column order, which sets the on-screen order. Each caption is
                // a key into htbLaBelAnHien and htbComBoAnHien; a caption missing from either
                // table makes the as-cast null and throws when the control is used.
                foreach (DataColumn col in tb.Columns)
                {
                    if (col.ColumnName != "MA_TK")
                    {
                        object anhien = tb.Rows[0][col];
                        // A true flag places the pair at the current position and moves down 22
                        // px. With an anchor combo at Y 100, the first visible combo goes to 131
                        // and the second to 153. A false or null flag hides the pair.
                        if (anhien!=DBNull.Value && (bool)anhien == true)
                        {                            
                            Control ctrLabel = (htbLaBelAnHien[col.Caption] as IFS2008_Label);
                            ctrLabel.Location = new Point(x, y);
                            ctrLabel.Visible = true;
                            tabIndex++;
                            Control ctr = (htbComBoAnHien[col.Caption] as IFS2008_cbbListview_Label);
                            ctr.Location = new Point(xCbb, yCbb);
                            ctr.Visible = true;
                            ctr.TabIndex = tabIndex;
                            y += 22;
                            yCbb += 22;
                        }
                        else
                        {
                            (htbLaBelAnHien[col.Caption] as IFS2008_Label).Visible = false;
                            Control ctr = (htbComBoAnHien[col.Caption] as IFS2008_cbbListview_Label);
                            // Clears the hidden combo's text so it no longer holds a code chosen
                            // for an earlier account.
                            ctr.Text = "";
                            ctr.Visible = false;
                        }
                    }
                }
                //Ap dung hay khong ap dung chuong, loai khoan
                if (SUDUNG_CLK)
                {
                    // The cbChuong and cbLoaiKhoan pairs follow SUDUNG_CLK alone, whatever the
                    // per-account flags say.
                    cbChuong.Visible = cbLoaiKhoan.Visible = true;
                    lbChuong.Visible = lbLoaiKhoan.Visible = true;
                }
                else
                {
                    cbChuong.Visible = cbLoaiKhoan.Visible = false;
                    lbChuong.Visible = lbLoaiKhoan.Visible = false;
                }
                
                lbPBAN.Visible = cbPBAN.Visible = booSuDungPBAN;
               
                // CTMT is only forced hidden here. When booSuDungCTMT is true, its visibility
                // stays as the wCTMT flag set it.
                if (!booSuDungCTMT)
                {
                    lbCTMT.Visible = booSuDungCTMT;
                    cbCTMT.Visible = booSuDungCTMT;
                }
            }
            else
            {
                // With no settings row, every optional pair plus the Chuong, LoaiKhoan and PBAN
                // pairs is hidden, and the optional combos' texts are cleared.
                foreach(string key in htbLaBelAnHien.Keys)
                {
                    (htbLaBelAnHien[key] as IFS2008_Label).Visible = false;
                    Control ctr = (htbComBoAnHien[key] as IFS2008_cbbListview_Label);
                    ctr.Text = "";
                    ctr.Visible = false;
                }                       
                    cbChuong.Visible = cbLoaiKhoan.Visible = cbPBAN.Visible = false;
                    lbChuong.Visible = lbLoaiKhoan.Visible = lbPBAN.Visible = false;
               
            }            
            // After layout, the visible DTPN, DTTH and LQ2 combos are reloaded from their ByMA_TK
            // getters with the current account, and the text shown before the reload is put back.
            string filter = "";
            filter = cbDTPN.Text;
            if (cbDTPN.Visible)
            {
                cbDTPN.dataTable = getDatatableDTPN_ByMA_TK(cbTaiKhoan.Text);
                cbDTPN.Text = filter;
            }
            if (cbDTTH.Visible)
            {
                filter = cbDTTH.Text;
                cbDTTH.dataTable = getDatatableDTTH_ByMA_TK(cbTaiKhoan.Text);
                cbDTTH.Text = filter;
            }
            if (cbLQ2.Visible)
            {
                filter = cbLQ2.Text;
                cbLQ2.dataTable = getDatatableLQ2_ByMA_TK(cbTaiKhoan.Text);
                cbLQ2.Text = filter;
            }       
        }
        /// <summary>
        /// get the show/hide settings of the category fields for an account
        /// </summary>
        /// <param name="tk"></param>
        /// <returns></returns>
        private DataTable GetDMAnHienTheoTK(string tk)
        {
            // Doubles single quotes so the code can sit inside both the quoted SQL literal and the
            // DataView filter. A null code stays null and is concatenated as empty text.
            string tkEsc = tk == null ? tk : tk.Replace("'", "''");
            // Each flag column is renamed to the caption that OrderAndShowControl uses as a key
            // into htbLaBelAnHien and htbComBoAnHien.
            string s = "Select \"DM_DTTH\" AS \"aDTTH\",\"DM_DUAN\"  AS \"bMDA\",\"DM_CPXD\"  AS \"cCPXP\",\"DM_DTPN\" AS \"dDTPN\",\"DM_HMCT\" AS \"eHMCT\",\"DM_HMDA\" AS \"gHMDA\",\"DM_HMGN\" AS \"hHMGN\",\"DM_NVON\" AS \"xNV\",\"DM_KMCP\" AS \"yKMCP\",\"DM_HDKT\" AS \"zHDKT\",\"MA_TK\", \"DM_NVU\" AS \"wNGHIEPVU\",\"DM_CTMT\" AS \"wCTMT\",\"DM_LQ1\" AS \"zzLQ1\",\"DM_LQ2\" AS \"zzLQ2\",\"DM_LQ3\" AS \"zzLQ3\",\"DM_LQ4\" AS \"zzLQ4\",\"DM_LQ5\" AS \"zzLQ5\"  FROM \"DM_TK\" WHERE \"MA_TK\" ='" + tkEsc + "' ";
            DataTable retTb = new DataTable();
            try
            {
                // The result is stored in the field tbDMucAnhienTheoTK. If the query throws, the
                // error is reported and the field keeps the previous call's table.
                tbDMucAnhienTheoTK = m_getData.GetDataTableBySql(s);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
            if (tbDMucAnhienTheoTK != null)
            {
                // Filtering again on MA_TK makes a table left over from another account give no
                // rows. When the field is null, an empty table without columns is returned, which
                // the caller treats as nothing to show.
                DataView dv = new DataView(tbDMucAnhienTheoTK);
                dv.RowFilter = "MA_TK = '" + tkEsc + "'";                
                retTb = dv.ToTable();
            }
            return retTb;
        }

        /// <summary>
        /// Hide columns of datagridview 
        /// </summary>
      
        private void VisiblsColumns()
        {
            // Every column named here must exist in the bound grid, because indexing a missing
            // name gives null and throws. All of them come from the select in GetDataSDUDK, so
            // this must run after that binding.
            dgrNhapSoDu.Columns["USER_NAME"].Visible = false;
            dgrNhapSoDu.Columns["UNIQUEID"].Visible = false;
            dgrNhapSoDu.Columns["NGAY_BKKB"].Visible = false;
            dgrNhapSoDu.Columns["TKNO_TTKB"].Visible = false;
            dgrNhapSoDu.Columns["TKCO_TTKB"].Visible = false;
            dgrNhapSoDu.Columns["CO_TKNB"].Visible = false;
            dgrNhapSoDu.Columns["NO_TKNB"].Visible = false;
            dgrNhapSoDu.Columns["PAYM_DATE"].Visible = false;
            dgrNhapSoDu.Columns["PAYM_NUMB"].Visible = false;
            dgrNhapSoDu.Columns["THOI_HAN"].Visible = false;
            dgrNhapSoDu.Columns["HAN_TRA"].Visible = false;
            dgrNhapSoDu.Columns["MA_NVU"].Visible = false;
            dgrNhapSoDu.Columns["NVTT_KBAC"].Visible = false;
            dgrNhapSoDu.Columns["HAN_TRA"].Visible = false;
            dgrNhapSoDu.Columns["SO_BKKB"].Visible = false;
            dgrNhapSoDu.Columns["CHUA_DUYET"].Visible = false;
            dgrNhapSoDu.Columns["TKNO_TTKB"].Visible = false;
            dgrNhapSoDu.Columns["MA_HMDA"].Visible = false;
            dgrNhapSoDu.Columns["MA_HMGN"].Visible = false;
            dgrNhapSoDu.Columns["LAI_XUAT"].Visible = false;
            dgrNhapSoDu.Columns["PAYMENT_ID"].Visible = false;
            dgrNhapSoDu.Columns["MA_DUAN"].Visible = false;
            dgrNhapSoDu.Columns["MA_KCHI"].Visible = false;
            dgrNhapSoDu.Columns["MA_CHUONG"].Visible = false;
            dgrNhapSoDu.Columns["MA_LOAIKHOAN"].Visible = false;
            dgrNhapSoDu.Columns["MA_PBAN"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ1"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ2"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ3"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ4"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ5"].Visible = false;
            dgrNhapSoDu.Columns["DESCRIP"].ReadOnly = true;
            dgrNhapSoDu.Columns["MA_KMCP"].Visible = false;
            dgrNhapSoDu.Columns["MA_NVON"].Visible = false;
            dgrNhapSoDu.Columns["MA_HMCT"].Visible = false;
            dgrNhapSoDu.Columns["MA_CPXD"].Visible = false;
            dgrNhapSoDu.Columns["MA_HDKT"].Visible = false;
            dgrNhapSoDu.Columns["MA_NTN"].Visible = false;
            dgrNhapSoDu.Columns["MA_NTE"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ5"].Visible = false;
            dgrNhapSoDu.Columns["MA_DTTH"].Visible = false;
            dgrNhapSoDu.Columns["MA_DTPN"].Visible = false;
            dgrNhapSoDu.Columns["TYGIA_HT"].Visible = false;
            dgrNhapSoDu.Columns["MA_DONVI"].Visible = false;
            // LKPS_NO and LKPS_CO are shown only when intTHANG_HT is above 1; for example, month 1
            // hides them and month 3 shows them.
            if (intTHANG_HT > 1)
            {
                dgrNhapSoDu.Columns["LKPS_NO"].Visible = true;
                dgrNhapSoDu.Columns["LKPS_CO"].Visible = true;
            }
            else
            {
                dgrNhapSoDu.Columns["LKPS_NO"].Visible = false;
                dgrNhapSoDu.Columns["LKPS_CO"].Visible = false;
            }
            dgrNhapSoDu.Columns["NAM"].Visible = false;
            dgrNhapSoDu.Columns["DA_DUYET"].Visible = false;           
        }

        private String GetStringMadvi()
        {
            // GetDataSDUDK appends the returned fragment right after its NAM condition and before
            // ORDER BY, so the fragment becomes part of the WHERE clause.
            return UtilVTHH.GetStringMadvi(true);
        }
        /// <summary>
        /// Get data from SODU_DKY
        /// </summary>
        private void GetDataSDUDK()
        {
            // Reads the SODU_DKY rows for the report year frmParent.m_strNamBC, narrowed by the
            // GetStringMadvi fragment and ordered by account code.
            string sql = " Select  \"MA_TK\", \"DESCRIP\", \"NO_DKY\", \"CO_DKY\", \"NO_DKY_NTE\", \"CO_DKY_NTE\",\"TYGIA_HT\",\"LKPS_NO\",\"LKPS_CO\",\"LKPSNKD\",\"LKPSCKD\",   \"MA_DTPN\", \"MA_KMCP\", \"MA_DTTH\",  \"MA_NVON\", \"MA_CHUONG\", \"MA_PBAN\", \"MA_LOAIKHOAN\", \"MA_DUAN\", \"MA_HMDA\",  \"MA_HMGN\", \"MA_HMCT\", \"MA_CPXD\", \"MA_HDKT\", \"MA_NTN\", \"MA_KCHI\",  \"MA_NVU\", \"NVTT_KBAC\", \"SO_BKKB\", \"NGAY_BKKB\", \"CHUA_DUYET\",  \"TKNO_TTKB\", \"TKCO_TTKB\", \"NO_TKNB\", \"CO_TKNB\", \"PAYMENT_ID\",  \"PAYM_DATE\", \"PAYM_NUMB\", \"LAI_XUAT\", \"THOI_HAN\", \"HAN_TRA\",  \"UNIQUEID\",\"MA_NTE\",\"MA_CTMT\",  \"MA_LQ1\", \"MA_LQ2\", \"MA_LQ3\", \"MA_LQ4\", \"MA_LQ5\",  \"USER_NAME\",\"DA_DUYET\" ,\"NAM\",\"MA_DONVI\", \"DIEUCHINH_SODKY\" From \"SODU_DKY\" WHERE \"NAM\"= '" + frmParent.m_strNamBC + "'" + GetStringMadvi() + " ORDER BY \"MA_TK\" ASC";
            dtSourceSDDK = m_getData.GetDataTableBySql(sql);
            // The nine amount and rate columns are passed to formatCols_ToString and to both
            // dataBinding calls.
            ArrayList ar = new ArrayList();
            ar.Add("NO_DKY_NTE");
            ar.Add("CO_DKY_NTE");
            ar.Add("NO_DKY");
            ar.Add("CO_DKY");
            ar.Add("TYGIA_HT");
            ar.Add("LKPS_NO");
            ar.Add("LKPS_CO");
            ar.Add("LKPSNKD");
            ar.Add("LKPSCKD");
            dtSourceSDDK = dgrNhapSoDu.formatCols_ToString(dtSourceSDDK, ar);
            // Binds a row-less clone first so the grid columns exist while their visibility, sort
            // mode and editors are set. The full table is bound at the end.
            dgrNhapSoDu.dataBinding(dtSourceSDDK.Clone(), ar);
            dgrNhapSoDu.ReadOnly = true;            
            // MA_CTMT is shown only when booSuDungCTMT is on.
            dgrNhapSoDu.Columns["MA_CTMT"].Visible = booSuDungCTMT;                              
            dgrNhapSoDu.Columns["MA_LQ1"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ3"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ4"].Visible = false;
            dgrNhapSoDu.Columns["MA_LQ5"].Visible = false;
            dgrNhapSoDu.Columns["DIEUCHINH_SODKY"].Visible = false;
            foreach (DataGridViewColumn col in dgrNhapSoDu.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            // Copy properties from control
            CopyPropertiesTextColumNumber("NO_DKY_NTE", txtDNNT, 2);
            CopyPropertiesTextColumNumber("CO_DKY_NTE", txtDCNT, 2);
            CopyPropertiesTextColumNumber("NO_DKY", txtDN, 2);
            CopyPropertiesTextColumNumber("CO_DKY", txtDC, 2);
            CopyPropertiesTextColumNumber("LKPS_NO", txtLKPSNo, 2);
            CopyPropertiesTextColumNumber("LKPS_CO", txtLKPSCo, 2);
            CopyPropertiesTextColumNumber("LKPSNKD", txtLKPSNKD, 2);
            CopyPropertiesTextColumNumber("LKPSCKD", txtLKPSCKD, 2);
            CopyPropertiesTextColumNumber("TYGIA_HT", txtTGia, 2);

            dgrNhapSoDu.dataBinding(dtSourceSDDK, ar);
        }
        /// <summary>
        /// copy properties from text box number
        /// </summary>
        /// <param name="columName"></param>
        /// <param name="txt"></param>
        /// <param name="maxApteDecimal"></param>
        private void CopyPropertiesTextColumNumber(string columName, IFS2008_TextBoxNumber txt, int maxApteDecimal)
        {
            // Changes the m_ctr control kept in the column's cell template rather than a single
            // cell. A column whose template is another cell type makes the cast throw. _MaxLength
            // and IsShowMessage are set the same way for every column, whatever the text box
            // holds.
            DataGridViewTextBoxNumberEditingControl dgr = ((DataGridViewTextboxNumberCell)dgrNhapSoDu.Columns[columName].CellTemplate).m_ctr;
            dgr.MaxLengthDecimalTypeTexBoxNumber = txt.MaxLengthDecimalTypeTexBoxNumber;
            dgr._NumOfAfterDigitDecimal = txt._NumOfAfterDigitDecimal;
            dgr._MaxLength = (OverDecimal)13;
            dgr.TypeTextBoxNumBer = txt.TypeTextBoxNumBer;
            dgr.IsShowMessage = false;
        }
        #endregion
      
        #endregion
    }
}
