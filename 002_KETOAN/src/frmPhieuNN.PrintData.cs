/*
 * Prepares what the voucher printing screen needs: the input panel for the document list, the data
 * table to print and the parameter object for the selected voucher type. GetDataTableToPrint and
 * GetDataParamToPrint both branch on m_typePhieu. The data path copies m_tbPrint, optionally
 * filters rows by report year and account pattern, then runs TopHopDuLieu and CongDon. Account
 * checks test account codes against hashtables of prefixes, where a "(NOT)" prefix marks an
 * excluded account. GetTKchiNS reads m_tbPrintTheoLoaiPhieu and the DM_CHUONG table to fill
 * comma-joined code lists kept in form fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using WELTADOR;
using IFS2008_Controls;
using IFS2008_Util;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {

        /// <summary>
        /// Switches the content panel to the document-list control. The control is created and
        /// filled only on the first call; later calls just show the same instance again, so values
        /// typed into it survive. dtCTKT is reloaded for m_PR_KEY on every call, but only the first
        /// call copies values from it into the control.
        /// </summary>
        private void ShowBangke()
        {

            // Also records which voucher kind is active (m_MaPhieu) and hides the description area
            // before the panel is swapped.
            showDiengiai(false);
            m_MaPhieu = m_StructMaPhieu.BangkeChungTu;
            dtCTKT = GetCTKT(m_PR_KEY);
            if (m_BangkeChungTu == null)
            {
                m_BangkeChungTu = new BangkeChungTu();
                // Both code boxes get the full set of lookup events, and F9 opens the matching
                // catalog form named in FormName.
                this.SetEventForTextBoxMa(m_BangkeChungTu.txtMACTMT_BK, true, true, true, true, true, true);
                this.SetEventForTextBoxMa(m_BangkeChungTu.txtMANVON_BK, true, true, true, true, true, true);
                m_BangkeChungTu.txtMACTMT_BK.FormName = "frmDM_CTMT";
                m_BangkeChungTu.txtMACTMT_BK.keyNameOpenForm = "F9";
                m_BangkeChungTu.txtMANVON_BK.FormName = "frmDM_NVON";
                m_BangkeChungTu.txtMANVON_BK.keyNameOpenForm = "F9";

                // The total is set before AddControl so the control is already filled when it
                // first appears.
                m_BangkeChungTu.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                AddControl(m_BangkeChungTu);

                // Saved accounting details win: program and funding-source codes and names come
                // from the first saved row only.
                if (dtCTKT.Rows.Count > 0)
                {
                    m_BangkeChungTu.txtMACTMT_BK.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    m_BangkeChungTu.txtTENCTMT_BK.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    m_BangkeChungTu.txtMANVON_BK.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    m_BangkeChungTu.txtTENNVON_BK.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                }
                else
                {
                    // With nothing saved, the funding source falls back to the first print row
                    // whose MA_NVON is neither null, DBNull nor blank after trimming. The name is
                    // then looked up in htbNguonVon under the upper-cased code, so "ns01" is
                    // looked up as "NS01".
                    string nguonvon = "";
                    for (int i = 0; m_tbPrintTheoLoaiPhieu != null && i < m_tbPrintTheoLoaiPhieu.Rows.Count; i++)
                    {
                        if (m_tbPrintTheoLoaiPhieu.Rows[i]["MA_NVON"] != null && m_tbPrintTheoLoaiPhieu.Rows[i]["MA_NVON"] != System.DBNull.Value && m_tbPrintTheoLoaiPhieu.Rows[i]["MA_NVON"].ToString().Trim() != "")
                        {
                            nguonvon = m_tbPrintTheoLoaiPhieu.Rows[i]["MA_NVON"].ToString();
                            break;
                        }
                    }
                    if (nguonvon != "")
                    {
                        m_BangkeChungTu.txtMANVON_BK.Text = nguonvon;
                        if (m_BangkeChungTu.m_getclkm != null)
                        {
                            m_BangkeChungTu.txtTENNVON_BK.Text = m_BangkeChungTu.m_getclkm.htbNguonVon[nguonvon.ToUpper()].ToString();
                        }
                    }
                }
                // A missing saved row or a DBNull NGAY_KY leaves the signing date blank rather
                // than assigning a null date.
                if (dtCTKT.Rows.Count == 0 || dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
                {
                    m_BangkeChungTu.dtNGAYKY.Text = "";
                }
                else
                {
                    m_BangkeChungTu.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                }
                // The signing place defaults to the TINH_TP entry of htbParam.
                m_BangkeChungTu.txtnoiky.Text = htbParam["TINH_TP"].ToString();
            }
            else
                AddControl(m_BangkeChungTu);
        }
        /// <summary>
        /// Replaces whatever the panel held with ct at a 5-pixel offset. The panel is resized to
        /// fit it with 5 pixels spare above and below, so a 200-pixel control gives a 210-pixel
        /// panel.
        /// </summary>
        void AddControl(Control ct)
        {
            pnContent.Controls.Clear();
            ct.Location = new Point(5, 5);
            pnContent.Controls.Add(ct);
            pnContent.Height = ct.Height + 10;
        }

        /// <summary>
        /// Turns dtPrint into side-by-side rows for printing and hands it to frm.m_dataSource. Rows
        /// with CTU_CK 'False' fill the normal columns, and rows with CTU_CK 'True' fill copies of
        /// the columns named with a "_CK" suffix. Rows are paired in order. With 3 'False' rows and
        /// 5 'True' rows, the output has 5 rows: three that carry both sides and two that carry
        /// only the "_CK" side.
        /// </summary>
        void GetDataGiayRutDuToanThuong_NTe(frmPrintPreview frm, DataTable dtPrint)
        {

            // Both views are turned into tables before dtPrint.Rows.Clear, because clearing the
            // rows would empty views that still point at dtPrint.
            DataView tb_CO = new DataView(dtPrint, "CTU_CK ='False'", "", DataViewRowState.CurrentRows);
            DataView tb_Noi = new DataView(dtPrint, "CTU_CK ='True'", "", DataViewRowState.CurrentRows);
            DataTable tb_co = tb_CO.ToTable();
            DataTable tb_noi = tb_Noi.ToTable();

            dtPrint.Rows.Clear();

            // The "_CK" columns are added to dtPrint itself, so the caller's table keeps the wider
            // schema after this method returns.
            foreach (DataColumn col in tb_noi.Columns)
            {
                if (col.ColumnName != "CTU_CK")
                    dtPrint.Columns.Add(col.ColumnName + "_CK", col.DataType);
            }

            // With no 'False' rows, every 'True' row becomes an output row with only its "_CK"
            // columns set.
            if (tb_co.Rows.Count == 0)
            {
                for (int i = 0; i < tb_noi.Rows.Count; i++)
                {
                    DataRow _row = dtPrint.NewRow();
                    foreach (DataColumn col in tb_noi.Columns)
                    {
                        if (col.ColumnName != "CTU_CK")
                            _row[col.ColumnName + "_CK"] = tb_noi.Rows[i][col];
                    }
                    dtPrint.Rows.Add(_row);
                }
            }
            else
            {
                // Each 'False' row takes the first 'True' row still left as its partner. Removing
                // that partner from tb_noi means the next pass picks the following one.
                for (int i = 0; i < tb_co.Rows.Count; i++)
                {
                    DataRow _row = dtPrint.NewRow();
                    foreach (DataColumn col in tb_co.Columns)
                    {
                        _row[col.ColumnName] = tb_co.Rows[i][col];
                    }
                    // them cac dong ben no vao
                    if (tb_noi.Rows.Count > 0)
                    {
                        DataRow noiR = tb_noi.Rows[0];
                        // tb_co's columns can be used to read noiR because both tables come from
                        // views over the same dtPrint and share its schema.
                        foreach (DataColumn col in tb_co.Columns)
                        {
                            if (col.ColumnName != "CTU_CK")
                                _row[col.ColumnName + "_CK"] = noiR[col.ColumnName];
                        }
                        tb_noi.Rows.Remove(noiR);
                    }
                    dtPrint.Rows.Add(_row);
                }
                // 'True' rows left over after every 'False' row has a partner become rows with
                // only their "_CK" columns set.
                while (tb_noi.Rows.Count > 0)
                {
                    DataRow noiR = tb_noi.Rows[0];
                    DataRow _row = dtPrint.NewRow();
                    foreach (DataColumn col in tb_co.Columns)
                    {
                        if (col.ColumnName != "CTU_CK")
                            _row[col.ColumnName + "_CK"] = noiR[col.ColumnName];
                    }
                    tb_noi.Rows.Remove(noiR);
                    dtPrint.Rows.Add(_row);
                }
            }
            frm.m_dataSource = dtPrint;
        }
        /// <summary>
        /// Decides whether account matk passes the debit/credit rules in htbNO_CO_DB and the
        /// counter-account rules in htbDOIUNG_DB. A "(NOT)ALL" key in the first table rejects every
        /// account. An empty counter-account table accepts every account. A "(NOT)ALL" key in the
        /// counter-account table rejects every account.
        /// </summary>
        bool CheckContainLoaiTK(Hashtable htbNO_CO_DB, Hashtable htbDOIUNG_DB, string matk)
        {

            bool checkTKKhac = false;
            bool checkDoiUng = false;
            if (htbNO_CO_DB == null)
            {
                // A null rule table shows a message and counts as no match.
                MessageBox.Show("chua co tk");
                return false;
            }
            ICollection key = htbNO_CO_DB.Keys;
            ICollection keyDoiUng = htbDOIUNG_DB.Keys;

            if (htbNO_CO_DB.Contains("(NOT)ALL"))
            {
                return false;
            }
            else
            {
                checkTKKhac = true;
                if (htbDOIUNG_DB.Count == 0)
                    checkDoiUng = true;
                else
                {
                    if (htbDOIUNG_DB.Contains("(NOT)ALL"))
                    {
                        checkDoiUng = false;
                    }

                    else
                    {

                        // Positive counter-account keys are the ones without the "(NOT)" prefix.
                        // If there are any, matk must start with one of them, and negative keys
                        // are then not checked.
                        Hashtable hthHas = new Hashtable();
                        foreach (string i in keyDoiUng)
                        {
                            if (!i.StartsWith("(NOT)"))
                            {
                                if (!hthHas.Contains(i))
                                    hthHas.Add(i, i);
                            }
                        }

                        // When every key is negative, matk is rejected if "(NOT)" plus matk starts
                        // with any key. For example, the key "(NOT)111" rejects "1112" but lets
                        // "3311" through.
                        if (hthHas.Count == 0)
                        {
                            bool kq = false;
                            foreach (string kDoiung in keyDoiUng)
                            {
                                if (("(NOT)" + matk).StartsWith(kDoiung))
                                {
                                    kq = true;
                                }
                            }
                            if (kq)
                            {
                                checkDoiUng = false;
                            }
                            else
                            {
                                checkDoiUng = true;
                            }
                        }
                        else
                        {
                            foreach (object ss in hthHas.Keys)
                            {
                                if (matk.StartsWith(ss.ToString()))
                                {
                                    checkDoiUng = true;
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            // checkTKKhac is set to true on every path that reaches this point, so the result
            // comes down to checkDoiUng.
            if (checkTKKhac && checkDoiUng)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Merges the entries of htbp into htbTK and the entries of htbdu into htbDU. A key that
        /// already exists keeps its current value, so on a duplicate the first value wins.
        /// </summary>
        void CONGKEY(ref Hashtable htbTK, ref Hashtable htbDU, Hashtable htbp, Hashtable htbdu)
        {
            foreach (object key in htbp.Keys)
            {
                if (!htbTK.ContainsKey(key))
                    htbTK.Add(key, htbp[key]);
            }
            foreach (object key in htbdu.Keys)
            {
                if (!htbDU.ContainsKey(key))
                    htbDU.Add(key, htbdu[key]);
            }
        }
        /// <summary>
        /// When tbSource has no rows, the ref parameter is replaced by a full copy of tb, schema
        /// included, and the method returns at once.
        /// </summary>
        void CongdataTable(ref DataTable tbSource, DataTable tb)
        {
            if (tbSource.Rows.Count == 0)
            {
                tbSource = tb.Copy();
                return;
            }
            DataTable tbTamp = tbSource.Copy();
            foreach (DataRow row in tbSource.Rows)
            {
                foreach (DataRow RowCong in tb.Rows)
                {
                    if (!row.Equals(RowCong))
                        tbTamp.Rows.Add(RowCong.ItemArray);
                }
            }
        }
        /// <summary>
        /// Removes from tbCopy every row whose account fails CheckContainLoaiTK. The account is
        /// read from TK_DOI_UNG when that column exists and from MA_TK otherwise. With neither
        /// column present, the table is left unchanged.
        /// </summary>
        void GetTableprint(ref DataTable tbCopy, Hashtable htbTK, Hashtable htbDU)
        {
            for (int i = 0; i < tbCopy.Rows.Count; i++)
            {
                DataRow row = tbCopy.Rows[i];
                if (tbCopy.Columns.Contains("TK_DOI_UNG"))
                {
                    if (!CheckContainLoaiTK(htbTK, htbDU, row["TK_DOI_UNG"].ToString()))
                    {
                        tbCopy.Rows.Remove(row);
                        // Stepping i back after a removal keeps the row that moved into slot i
                        // from being skipped.
                        i--;
                    }
                }
                else if (tbCopy.Columns.Contains("MA_TK"))
                {
                    if (!CheckContainLoaiTK(htbTK, htbDU, row["MA_TK"].ToString()))
                    {
                        tbCopy.Rows.Remove(row);
                        i--;
                    }

                }
            }

        }
        /// <summary>
        /// Builds the table to print for the current voucher type. Most branches copy m_tbPrint,
        /// pass it to TopHopDuLieu with one or more voucher codes, then pass it to CongDon with the
        /// SO_TIEN column. Which codes are passed depends on m_blSuDungPhieuMoi for several types.
        /// A type with no case here returns null. The document list also returns null when it has
        /// no source data.
        /// </summary>
        DataTable GetDataTableToPrint()
        {
            DataTable dt = null;
            string[] tenCot = new string[] { "" };
            switch (m_typePhieu)
            {
                case typePhieu.BangkeChungTu:
                    DataTable tbBangKe = GetDaTaSourceBangke();
                    if (tbBangKe != null)
                    {
                        // The document list takes its account rules from the "BANGKECHUNGTU"
                        // entries of m_htbPhieu and m_htbPhieuDU. The MA_PHIEU column has to exist
                        // before checkContainLoaiTK runs on the table.
                        Hashtable htbTKNO = (Hashtable)this.m_htbPhieu["BANGKECHUNGTU"];
                        Hashtable htbTKDU = (Hashtable)this.m_htbPhieuDU["BANGKECHUNGTU"];
                        Phieu_Util phieu_util = new Phieu_Util();
                        tbBangKe.Columns.Add("MA_PHIEU"); // them cot ma phieu vào datatable du lieu 
                        phieu_util.checkContainLoaiTK(htbTKNO, htbTKDU, tbBangKe, typePhieu.BangkeChungTu);

                        // After the check, TK_CO is renamed to MA_TK and its caption set to match.
                        // From here on, the code reads the credit account under that name.
                        tbBangKe.Columns["TK_CO"].ColumnName = "MA_TK";
                        tbBangKe.Columns["MA_TK"].Caption = "MA_TK";
                        dt = tbBangKe;

                        TopHopDuLieu(ref dt, new int[] { (int)typePhieu.BangkeChungTu });

                        // NGAY_CTU is added to the shared print variables only if absent, so a
                        // value already there is kept.
                        if (!frmParent.m_htBienht.Contains("NGAY_CTU")) frmParent.m_htBienht.Add("NGAY_CTU", htbParam["NgayCT"].ToString());
                    }
                    else
                    {
                        return null;
                    }
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat:
                    dt = m_tbPrint.Copy();//Ke toan PhieuDutoanngansachkiemlinhtienmat
                    TopHopDuLieu(ref dt, new int[] { (int)typePhieu.DutoanNganSachKiemLinhTienMat });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    if (!m_blSuDungPhieuMoi)
                    {
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { 2 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    else
                    {
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { 2, 3 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    break;
                case typePhieu.CamketchiNSNN:
                    if (!m_blSuDungPhieuMoi)
                    {
                        dt = m_tbPrint.Copy(); //Ke toan PhieuCamketchiNSNN
                        TopHopDuLieu(ref dt, new int[] { 17 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    else
                    {
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { 17 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                    if (!m_blSuDungPhieuMoi)
                    {
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { 2 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    else
                    {
                        // From report year 2018 on, only rows whose TKNB_CO or TK_CO contains
                        // "008" are kept. LIKE '%008%' matches anywhere in the code, so both
                        // "0008" and "10081" pass.
                        dt = m_tbPrint.Copy();
                        // lấy theo phiếu mua có nguồn vốn loại kinh phí là B008
                        if (ConvertIFS.ToInt32(frmParent.m_strNamBC) >= 2018)
                        {
                            DataView dtview = dt.Copy().DefaultView;
                            dtview.RowFilter = "[TKNB_CO] like '%008%' or [TK_CO] like '%008%'";
                            dt = dtview.ToTable();
                        }
                        TopHopDuLieu(ref dt, new int[] { 2, 3 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    break;
                case typePhieu.RutTienMat:
                    dt = m_tbPrint.Copy();
                    TopHopDuLieu(ref dt, new int[] { (int)typePhieu.RutTienMat });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.NopTienMatVaoTK:
                    dt = m_tbPrint.Copy();
                    TopHopDuLieu(ref dt, new int[] { (int)typePhieu.NopTienMatVaoTK });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;

                case typePhieu.PhieuChi:
                    dt = m_tbPrint.Copy();//Ke toan Phieu Chi 
                    // bỏ các phiếu có loại kinh phí là B008 hoặc B009
                    if (ConvertIFS.ToInt32(frmParent.m_strNamBC) >= 2018)
                    {
                        // From report year 2018 on, rows whose TK_NO contains "008" or "009"
                        // anywhere are dropped before grouping.
                        DataView dtview = dt.Copy().DefaultView;
                        dtview.RowFilter = "[TK_NO] not like '%008%' and [TK_NO] not like '%009%'";
                        dt = dtview.ToTable();
                    }
                    TopHopDuLieu(ref dt, new int[] { (int)typePhieu.PhieuChi });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.PhieuThu:
                    dt = m_tbPrint.Copy();//Ke toan PhieuThu
                    if (WELTADOR.ConvertIFS.ToInt32(frmParent.m_strNamBC) >= 2018)
                    {
                        // The receipt uses the same year-2018 rule as the payment voucher, but
                        // applies it to TK_CO instead of TK_NO.
                        DataView dtview = dt.Copy().DefaultView;
                        dtview.RowFilter = "[TK_CO] not like '%008%' and [TK_CO] not like '%009%'";
                        dt = dtview.ToTable();
                    }
                    TopHopDuLieu(ref dt, new int[] { (int)m_typePhieu });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.BienLaiThu:
                    dt = m_tbPrint.Copy();
                    TopHopDuLieu(ref dt, new int[] { (int)m_typePhieu });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.BienLaiThuPhiLePhi:
                    dt = m_tbPrint.Copy();
                    TopHopDuLieu(ref dt, new int[] { (int)m_typePhieu });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.Rutvondautu:
                case typePhieu.RutvondautuTM:
                    // Both investment-withdrawal types share this branch. The newer form groups
                    // codes 5, 6 and 4; the older form groups 4 and 6.
                    if (m_blSuDungPhieuMoi)
                    {
                        dt = m_tbPrint.Copy();//Ke toan Phieu rut von dau tu bang tien mat
                        TopHopDuLieu(ref dt, new int[] { 5, 6, 4 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    else
                    {
                        dt = m_tbPrint.Copy();//Ke toan Phieu rut von dau tu bang tien mat
                        TopHopDuLieu(ref dt, new int[] { 4, 6 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    break;
                case typePhieu.RutvondautuCK:
                    dt = m_tbPrint.Copy();
                    TopHopDuLieu(ref dt, new int[] { (int)5 });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;

                case typePhieu.UyNhiemChi:
                    dt = m_tbPrint.Copy();//Ke toan Phieu UY NHIEM CHI
                    TopHopDuLieu(ref dt, new int[] { (int)typePhieu.UyNhiemChi });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    if (!m_blSuDungPhieuMoi)
                    {
                        dt = m_tbPrint.Copy();//Ke toan PhieuNhanKinhPhiThua Chuyen khoan
                        TopHopDuLieu(ref dt, new int[] { (int)typePhieu.GiayNopTraKinhPhiBangChuyenKhoan });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    else
                    {
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { 13, 12 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    break;
                case typePhieu.GiayNopTraKinhPhiBangTienMat:
                    if (!m_blSuDungPhieuMoi)
                    {//Ke toan PhieuNhanKinhPhiThua Tien mat
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { 12 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    else
                    {
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { 12, 13 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    break;

                case typePhieu.PhieuKeToan:
                    dt = m_tbPrint.Copy();//Ke toan Phieu Ke toan
                    TopHopDuLieu(ref dt, new int[] { (int)m_typePhieu });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    dt = m_tbPrint.Copy();
                    TopHopDuLieu(ref dt, new int[] { (int)m_typePhieu });
                    dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    break;
                case typePhieu.GiayNopTraVDTBangTienMat:
                    if (m_blSuDungPhieuMoi)
                    {
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { (int)15, (int)14 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    else
                    {
                        dt = m_tbPrint.Copy();
                        TopHopDuLieu(ref dt, new int[] { (int)15 });
                        dt = CongDon((string[])null, "SO_TIEN", dt.Copy());
                    }
                    break;

            }
            // With the newer forms, every type except the document list also refreshes TKchiNS.
            // GetTKchiNS also sets the two code-list fields that it fills.
            if (m_blSuDungPhieuMoi && m_typePhieu != typePhieu.BangkeChungTu)
                TKchiNS = GetTKchiNS();
            return dt;
        }

        /// <summary>
        /// Gathers distinct KMCP values, distinct LOAIKHOAN suffixes and distinct CHUONG values
        /// from m_tbPrintTheoLoaiPhieu. Each list is kept in a SortedList, so it is joined in
        /// sorted order. The KMCP list goes into maNDKTnoptravondautu and the suffix list into
        /// maNKTnoptravondautu. An empty list leaves its field unchanged. The return value is the
        /// sorted, distinct CAP_NGANSACH values of those chapters, joined with commas.
        /// </summary>
        string GetTKchiNS()
        {
            string ketqua = "";
            SortedList htbm_DT = new SortedList();
            SortedList htbm_CHUONG = new SortedList();
            SortedList htbm_KMCP = new SortedList();
            SortedList htbm_LOAIKHOAN = new SortedList();
            if (this.m_tbPrintTheoLoaiPhieu != null)
            {
                foreach (DataRow row in m_tbPrintTheoLoaiPhieu.Rows)
                {
                    if (row["KMCP"] != DBNull.Value && !htbm_KMCP.Contains(row["KMCP"].ToString()))
                    {
                        htbm_KMCP.Add(row["KMCP"].ToString(), row["KMCP"].ToString());
                    }
                    // Only text after the first dot is kept, so "340.341" adds "341". A value
                    // without a dot is skipped.
                    if (row["LOAIKHOAN"] != System.DBNull.Value)
                    {
                        string tk = row["LOAIKHOAN"].ToString();
                        if (tk.Contains(".") && !htbm_LOAIKHOAN.Contains(tk.Substring(tk.IndexOf(".") + 1)))
                        {
                            htbm_LOAIKHOAN.Add(tk.Substring(tk.IndexOf(".") + 1), tk.Substring(tk.IndexOf(".") + 1));
                        }
                    }
                    // Blank or DBNull chapters are ignored; a chapter is added only once.
                    if (row["CHUONG"] != System.DBNull.Value && row["CHUONG"].ToString().Trim() != "" && !htbm_CHUONG.Contains(row["CHUONG"].ToString())) htbm_CHUONG.Add(row["CHUONG"].ToString(), row["CHUONG"].ToString());
                }
            }
            if (htbm_KMCP.Count > 0)
            {
                string ndkt = "";
                // Joining puts commas between keys only, so the keys "1", "2" and "3" give
                // "1,2,3".
                foreach (string key in htbm_KMCP.Keys)
                    ndkt += (ndkt == "" ? key : "," + key);

                this.maNDKTnoptravondautu = ndkt;
            }
            if (htbm_LOAIKHOAN.Count > 0)
            {
                string ndkt = "";
                foreach (string key in htbm_LOAIKHOAN.Keys)
                    ndkt += (ndkt == "" ? key : "," + key);

                this.maNKTnoptravondautu = ndkt;
            }

            if (htbm_CHUONG.Count > 0)
            {
                string whereCHUONG = "";
                foreach (string key in htbm_CHUONG.Keys)
                {
                    // Each chapter code is quoted with its single quotes doubled before being
                    // placed in the IN list, so O'1 becomes 'O''1'.
                    string safeKey = key.Replace("'", "''");
                    whereCHUONG += (whereCHUONG == "" ? "'" + safeKey + "'" : ",'" + safeKey + "'");
                }
                try
                {
                    // The same SortedList is cleared and then reused to collect distinct
                    // CAP_NGANSACH values instead of chapters.
                    htbm_CHUONG.Clear();
                    if (whereCHUONG.Trim() == "")
                        return "";
                    DataTable m_dataTableCHUONG = m_getData.GetDataTableBySql("SELECT  \"CAP_NGANSACH\"  FROM \"DM_CHUONG\" WHERE \"MA_CHUONG\" IN(" + whereCHUONG + ");");
                    if (m_dataTableCHUONG.Rows.Count > 0)
                    {
                        foreach (DataRow row in m_dataTableCHUONG.Rows)
                        {
                            if (row["CAP_NGANSACH"] != System.DBNull.Value && row["CAP_NGANSACH"].ToString().Trim() != "")
                            {
                                if (!htbm_CHUONG.Contains(row["CAP_NGANSACH"].ToString().Trim()))
                                {
                                    htbm_CHUONG.Add(row["CAP_NGANSACH"].ToString().Trim(), row["CAP_NGANSACH"].ToString().Trim());
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // A failed query leaves the result empty, but budget levels already collected
                    // before the failure are still joined below.
                    ketqua = "";
                }
                if (htbm_CHUONG.Count > 0)
                {
                    foreach (string key in htbm_CHUONG.Keys)
                    {
                        ketqua += (ketqua == "" ? key : "," + key);
                    }
                }
            }
            return ketqua;
        }
        /// <summary>
        /// Returns true when tk starts with any key of htb, so the keys "111" and "112" match
        /// "1121" but not "1211". An empty table never matches.
        /// </summary>
        public static bool CheckContainLoaiTK(Hashtable htb, string tk)
        {
            bool ketqua = false;
            foreach (string key in htb.Keys)
            {

                if (tk.StartsWith(key))
                {
                    ketqua = true;
                    break;
                }
            }
            return ketqua;
        }

        /// <summary>
        /// Builds the print parameter object for the current voucher type through the matching
        /// GetParam method. Paired types share one builder, and two types pick their builder from
        /// m_blSuDungPhieuMoi. The cast and the two assignments after the switch rely on one of the
        /// branches having set objPhieu.
        /// </summary>
        object GetDataParamToPrint()
        {
            object objPhieu = null;
            switch (m_typePhieu)
            {
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    GetParamDutoanNganSachKiemChuyenKhoan(ref objPhieu);
                    break;
                case typePhieu.CamketchiNSNN:
                    GetParamCamketchiNSNN(ref objPhieu);
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                    GetParamDutoanNganSachKiemLinhTienMatMauChuyenkhoan(ref objPhieu);
                    break;
                case typePhieu.DutoanNganSachKiemLinhTienMat:
                    GetParamDutoanNganSach(ref objPhieu);//PhieuDutoanngansachkiemlinhtienmat
                    break;
                case typePhieu.PhieuThu:
                case typePhieu.PhieuChi:
                    GetParamRutPhieuThuChi(ref objPhieu);//Phieu Thu/ Phieu Chi
                    break;
                case typePhieu.BienLaiThu:
                case typePhieu.BienLaiThuPhiLePhi:
                    GetParamBienlaithu(ref objPhieu);//BIEN LAI THU
                    break;
                case typePhieu.Rutvondautu:
                    GetParamRutVonDauTu(ref objPhieu);//Ke toan Phieu rut von dau tu
                    break;
                case typePhieu.RutvondautuCK:
                    GetParamRutVonDauTuCK(ref objPhieu);//Ke toan Phieu rut von dau tu bang chuyen khoan
                    break;
                case typePhieu.RutvondautuTM:
                    if (m_blSuDungPhieuMoi)
                        GetParamRutVonDauTu(ref objPhieu);//Ke toan Phieu rut von dau tu
                    else
                        GetParamRutVonDauTuTM(ref objPhieu);//Ke toan Phieu rut von dau tu bang tien mat
                    break;
                case typePhieu.UyNhiemChi:
                    GetParamUyNhiemChi(ref objPhieu);//Ke toan Phieu UY NHIEM CHI
                    break;
                case typePhieu.PhieuKeToan:
                    GetParamPhieuKeToan(ref objPhieu);//Ke toan Phieu Ke toan 
                    break;
                case typePhieu.RutTienMat:
                    GetParamRutTienMat(ref objPhieu);
                    break;
                case typePhieu.NopTienMatVaoTK:
                    GetParamNopTienMatVaoTK(ref objPhieu);
                    break;
                case typePhieu.GiayNopTraKinhPhiBangTienMat:
                    GetParamGiayNopTraKinhPhiBangTienMat(ref objPhieu);//Ke toan PhieuNhanKinhPhiThua Tien mat
                    break;
                case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    GetParamGiayNopTraKinhPhiBangChuyenKhoan(ref objPhieu);//Ke toan PhieuNhanKinhPhiThua Chuyen khoan
                    break;
                case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    GetParamNopTraVDTbangCK(ref objPhieu);
                    break;

                case typePhieu.GiayNopTraVDTBangTienMat:
                    if (m_blSuDungPhieuMoi)
                        GetParamNopTraVDT(ref objPhieu);
                    else
                        GetParamNopTraVDTbangTM(ref objPhieu);
                    break;
            }
            PhieuCNCTKT objPhieuGoc = (PhieuCNCTKT)objPhieu;
            // The currency and actual exchange rate are trimmed copies of the htbParam entries,
            // written onto the object for every type.
            objPhieuGoc.TIEN_HT = htbParam["TIEN_HT"].ToString().Trim();
            objPhieuGoc.TYGIATHUCTE = htbParam["TyGiaThucTe"].ToString().Trim();
            return objPhieu;
        }

        /// <summary>
        /// For a credit-side entry (isNO false), copies the credit-side (_CO) columns of ROW into
        /// the matching debit-side (_NO) columns. This includes budget, content code, chapter,
        /// funding source, item class and the KMCP and program names. A debit-side entry only takes
        /// its KMCP name from TEN_KMCP_NO. The final line runs for both sides, so TEN_CTMT always
        /// ends up holding TEN_CTMT_NO.
        /// </summary>
        void THAYDOIGIATRI_THEO_CHUNGTU(ref DataRow ROW, bool isNO)
        {
            if (!isNO)
            {
                ROW["DTPN_NO"] = ROW["DTPN_CO"];
                ROW["KMCP_NO"] = ROW["KMCP_CO"];
                ROW["CHUONG_NO"] = ROW["CHUONG_CO"];
                ROW["DTTH_NO"] = ROW["DTTH_CO"];
                ROW["NVON_NO"] = ROW["NVON_CO"];
                ROW["LOAIKHOAN_NO"] = ROW["LOAIKHOAN_CO"];
                ROW["HDKT_NO"] = ROW["HDKT_CO"];
                ROW["KCHI_NO"] = ROW["KCHI_CO"];
                ROW["TEN_KMCP"] = ROW["TEN_KMCP_CO"];
                ROW["TEN_CTMT"] = ROW["TEN_CTMT_CO"];
            }
            else
            {
                ROW["TEN_KMCP"] = ROW["TEN_KMCP_NO"];
            }
            ROW["TEN_CTMT"] = ROW["TEN_CTMT_NO"];
        }
        /// <summary>
        /// Reports whether any row of m_tbPrintTheoLoaiPhieu lists the integer code of type in its
        /// comma-separated MA_PHIEU. A row with "2,3" matches the type whose value is 3. Parts are
        /// not trimmed, so "2, 3" yields " 3", which does not match.
        /// </summary>
        bool CheckType(typePhieu type)
        {

            bool kq = false;
            for (int i = 0; i < m_tbPrintTheoLoaiPhieu.Rows.Count; i++)
            {
                DataRow row = m_tbPrintTheoLoaiPhieu.Rows[i];
                if (row["MA_PHIEU"] != null && row["MA_PHIEU"] != DBNull.Value)
                {
                    string[] all = row["MA_PHIEU"].ToString().Split(',');
                    foreach (string s in all)
                    {
                        if (((int)type).ToString() == s)
                        {
                            kq = true;
                            break;
                        }

                    }
                    if (kq)
                        break;
                }
            }
            return kq;
        }


        /// <summary>
        /// Fills a new PhieuCNCTKT from the investment-return input control, text box by text box.
        /// Empty date boxes become the value from GetdateTimeNull instead of a date.
        /// </summary>
        private void GetParamNopTraVDT(ref object objParama)
        {
            PhieuCNCTKT objPhieu = new PhieuCNCTKT();
            objPhieu.MADUAN = m_ucNopTraVDT.txtMA_DAN.Text;
            objPhieu.TENDUAN = m_ucNopTraVDT.txtTENDUAN.Text;
            objPhieu.CHUDAUTU = m_ucNopTraVDT.txtCHUDAUTU.Text;
            objPhieu.MADIABAN_DOITAC = m_ucNopTraVDT.txtMA_DIABAN_HC_K.Text;
            objPhieu.MASODVSDNS_DOITAC = m_ucNopTraVDT.txtMASO_DV_SDNS_K.Text;
            objPhieu.TENKHOBACNN_DOITAC = m_ucNopTraVDT.txtTEN_KHOBAC_K.Text;
            objPhieu.SOTAIKHOAN_DOITAC = m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text;
            objPhieu.MACTMT_DOITAC = m_ucNopTraVDT.txtMA_CTMT_K.Text;
            objPhieu.TENCTMT_DOITAC = m_ucNopTraVDT.txtTEN_CTMT_K.Text;
            objPhieu.KEHOACHNAM = m_ucNopTraVDT.txtKEHOACHNAM.Text;
            objPhieu.THEOYEUCAUCUA = m_ucNopTraVDT.txtTHEOYEUCAUCUA.Text;
            objPhieu.SOVANBAN = m_ucNopTraVDT.txtTAIVANBANSO.Text;
            objPhieu.NGAYKY = m_ucNopTraVDT.dtNGAYKY.isTextNull ? GetdateTimeNull() : m_ucNopTraVDT.dtNGAYKY.Date_DatabaseType;
            objPhieu.SOCT = m_ucNopTraVDT.txtSO_CTU_CUOI.Text;
            objPhieu.SOTIENCHU = m_ucNopTraVDT.txtTongTien.Text;
            objPhieu.NIENDO = "";
            objPhieu.NGUOINHANTIEN = m_ucNopTraVDT.txtHO_TEN.Text;
            objPhieu.SOCMTND = m_ucNopTraVDT.txtSO_CMT.Text;
            objPhieu.NGAYCAP = m_ucNopTraVDT.dtNGAYCAP_CMT.isTextNull ? GetdateTimeNull() : m_ucNopTraVDT.dtNGAYCAP_CMT.Date_DatabaseType;
            objPhieu.THEOYEUCAUCUA = m_ucNopTraVDT.txtTHEOYEUCAUCUA.Text;
            objPhieu.SOVANBAN = m_ucNopTraVDT.txtTAIVANBANSO.Text;
            objPhieu.KEHOACHNAM = m_ucNopTraVDT.txtKEHOACHNAM.Text;
            objPhieu.NOICAP = m_ucNopTraVDT.txtNOICAP_CMT.Text;
            objPhieu.MACAPNS = m_ucNopTraVDT.txtMACAPNS.Text;
            // objParama receives the same object reference, so the fields set after this line
            // still reach the caller.
            objParama = objPhieu;
            objPhieu.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            objPhieu.MANDKT_NOPTRAVDT = m_ucNopTraVDT.txtMA_KMCP_K.Text;
            objPhieu.MANKT_NOPTRAVDT = m_ucNopTraVDT.txtMA_LOAIKHOAN.Text;
            objPhieu.MACHUONG_NOPTRAVDT = m_ucNopTraVDT.txtMA_CHUONG_K.Text;
            objPhieu.MATINHCHATNGUONKINHPHI = m_ucNopTraVDT.txtMA_TCNKP.Text;
            objPhieu.TINHCHATNGUONKINHPHI = m_ucNopTraVDT.txtTEN_TCNKP.Text;
            // SHOWNOIDUNG stores the rdoPrint checked state as the text "True" or "False".
            objPhieu.SHOWNOIDUNG = rdoPrint.Checked.ToString();
        }
    }
}
