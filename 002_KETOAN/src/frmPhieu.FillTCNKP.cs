/*
 * Helpers of the frmPhieu voucher form for catalog lookups and for totalling detail rows. A TCNKP
 * code is resolved by copying its catalog name from m_tbTCNKP into whichever voucher control
 * m_typePhieu and m_blSuDungPhieuMoi select. Other code boxes open a frmSearch2 picker over a
 * trimmed copy of the matching catalog table, and fall back to a prompt that opens the catalog
 * form when that table is empty. CongDon converts the amount column to numbers and, when
 * cbGopNoiDungKinhTe is checked, merges rows that SS judges equal on the given columns and sums
 * their amounts, cutting KMCP values to four characters along the way. The rest handles the
 * title-update checkbox and disposal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;
using WELTADOR;

namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Finds the first row of m_tbTCNKP whose trimmed MA_TCNKP equals the trimmed maTCNKP and
        /// copies its name into the text boxes of the control the current voucher type shows. For
        /// some types it also copies the code. maTCNKP must not be null because Trim is called on
        /// it. If no row matches, or the voucher type has no case below, no control is touched.
        /// </summary>
        private void FillTCNKP(string maTCNKP)
        {
            DataRow Ir = null;
            // This is a linear scan. When codes are duplicated the first row wins because of the
            // break.
            foreach (DataRow r in m_tbTCNKP.Rows)
            {
                if (r["MA_TCNKP"].ToString().Trim() == maTCNKP.Trim())
                {
                    Ir = r;
                    break;
                }
            }
            if (Ir != null)
            {
                // The target control depends on both m_typePhieu and m_blSuDungPhieuMoi, which
                // picks between the older and newer control of a type. A combination with no
                // branch leaves the screen unchanged.
                switch (m_typePhieu)
                {
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
                        // Only this case and the two DutoanNganSachKiemLinhTienMat cases also
                        // write MA_TCNKP back. That puts the catalog's untrimmed spelling of the
                        // code into the box.
                        if (m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSachKiemCK_CT_Moi.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.Text = Ir["MA_TCNKP"].ToString();

                        }
                        else
                        {
                            ucDutoanNganSachKiemChuyenKhoan.txtTenTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                            ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.Text = Ir["MA_TCNKP"].ToString();
                        }
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMat:
                        ucDutoanNganSach.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        ucDutoanNganSach.txtMA_TCNKP.Text = Ir["MA_TCNKP"].ToString();
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        // This control is written only when it exists.
                        if (ucDutoanNganSachKiemLTM_Moi != null)
                        {
                            ucDutoanNganSachKiemLTM_Moi.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                            ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.Text = Ir["MA_TCNKP"].ToString();
                        }
                        break;

                    case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                        // For this type only the older control is filled. With m_blSuDungPhieuMoi
                        // set, nothing is written.
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucGiayNopTraKPBangCK.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        }
                        break;
                    case typePhieu.GiayNopTraKinhPhiBangTienMat:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucGiayNopTraKPBangTM.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        }
                        else
                        {
                            ucGiayNopTraKPBangTM_Moi.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        }
                        break;
                    case typePhieu.Rutvondautu:
                        // Here the opposite holds: ucGiayRutVonDauTu is filled only when
                        // m_blSuDungPhieuMoi is set.
                        if (m_blSuDungPhieuMoi)
                        {
                            ucGiayRutVonDauTu.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        }
                        break;
                    case typePhieu.RutvondautuCK:
                        m_ucRVDT_CK.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        break;
                    case typePhieu.RutvondautuTM:
                        m_ucRVDT_TM.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        break;
                    case typePhieu.GiayNopTraVDTBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            if (m_ucNopTraVDT != null)
                                m_ucNopTraVDT.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        }
                        else
                            m_ucNopTraVDTBangTM.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        break;
                    case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                        m_ucNopTraVDTBangCK.txtTEN_TCNKP.Text = Ir["TEN_TCNKP"].ToString();
                        break;

                }
            }
        }


        /// <summary>
        /// Shows a warning prompt through alert and returns true only when the dialog result is
        /// Yes. Every other result returns false. The lookup branches below use it to decide
        /// whether to open the catalog form when their table is empty.
        /// </summary>
        private bool ShowMessageOpenDM()
        {
            if (alert.showDialog("Chưa có dữ liệu bạn có muốn mở danh mục không ?", alertStyle.Warning) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens a picker for the code text box that raised the event. sender's runtime type must
        /// be exactly IFS2008_TextBox; a subclass fails the GetType comparison and nothing happens.
        /// The box is stored in m_txtMAcurrent before any picker opens. The branch is chosen by a
        /// substring of the control's Name, tested in order, so a name matching several patterns
        /// takes the first.
        /// </summary>
        private void OpenFormSearchDM(object sender)
        {
            if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
            {
                IFS2008_Controls.IFS2008_TextBox obj = (IFS2008_Controls.IFS2008_TextBox)sender;
                m_txtMAcurrent = obj;
                string strNameCurrent = obj.Name;
                System.Collections.Hashtable hstCol = new System.Collections.Hashtable();
                System.Collections.Hashtable hstW = new System.Collections.Hashtable();
                // Each branch follows the same steps. If its catalog table is empty, it prompts
                // and, on Yes, turns off keyPressActive and opens the catalog form named by
                // FormName, then returns without a picker. Otherwise it sets headings and widths
                // and shows frmSearch2.
                if (strNameCurrent.Contains("MA_DTPN"))
                {
                    if (m_tbDTPN.Rows.Count == 0)
                    {
                        if (this.ShowMessageOpenDM())
                        {
                            obj.keyPressActive = false;
                            this.OpenFrmDMByTextOpent(sender, obj.FormName);
                        }
                        return;
                    }
                    hstCol.Add("MA_DTPN", "Mã DTPN");
                    hstCol.Add("TEN_DTPN", "Tên Cá nhân");
                    hstW.Add("MA_DTPN", 50);
                    hstW.Add("TEN_DTPN", 50);
                    // Working on a copy leaves m_tbDTPN intact. The loop keeps only the first two
                    // columns: after index 2 is removed, j-- cancels the increment, so index 2 is
                    // removed again until nothing lies past it. For example, 5 columns lose three
                    // and end with 2.
                    System.Data.DataTable tbData = m_tbDTPN.Copy();
                    if (tbData.Columns.Count > 2)
                    {
                        for (int j = 2; j < tbData.Columns.Count; j++)
                        {
                            tbData.Columns.RemoveAt(j);
                            j--;
                        }
                    }
                    IFS2008_Controls.frmSearch2 frm = new frmSearch2(tbData, hstCol, hstW, "MA_DTPN", "TEN_DTPN");
                    frm.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    frm.SelectChangerEventArgs += new IFS2008_Controls.SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    // ShowDialog is modal, so OpenFormSearchDM returns only after the picker is
                    // closed.
                    frm.ShowDialog();
                }
                else if (strNameCurrent.Contains("MA_TCNKP"))
                {
                    if (m_tbTCNKP.Rows.Count == 0)
                    {
                        if (this.ShowMessageOpenDM())
                        {
                            obj.keyPressActive = false;
                            this.OpenFrmDMByTextOpent(sender, obj.FormName);
                        }
                        return;
                    }
                    hstCol.Add("MA_TCNKP", "Mã TCNKP");
                    hstCol.Add("TEN_TCNKP", "Tên TCNKP");
                    hstW.Add("MA_TCNKP", 50);
                    hstW.Add("TEN_TCNKP", 50);
                    if (m_tbTCNKP == null)
                        GetTCNKP();
                    System.Data.DataTable tbData = m_tbTCNKP.Copy();
                    if (tbData.Columns.Count > 2)
                    {
                        for (int j = 2; j < tbData.Columns.Count; j++)
                        {
                            tbData.Columns.RemoveAt(j);
                            j--;
                        }
                    }

                    IFS2008_Controls.frmSearch2 frm = new frmSearch2(tbData, hstCol, hstW, "MA_TCNKP", "TEN_TCNKP");
                    frm.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    frm.SelectChangerEventArgs += new IFS2008_Controls.SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    frm.ShowDialog();
                }
                else if (strNameCurrent.Contains("MA_CTMT") || strNameCurrent.Contains("txtMACTMT_BK"))
                {
                    if (m_tbCTMT.Rows.Count == 0)
                    {
                        if (this.ShowMessageOpenDM())
                        {
                            obj.keyPressActive = false;
                            this.OpenFrmDMByTextOpent(sender, obj.FormName);
                        }
                        return;
                    }

                    hstCol.Add("MA_CTMT", "Mã CTMT");
                    hstCol.Add("TEN_CTMT", "Tên CTMT");
                    hstW.Add("MA_CTMT", 50);
                    hstW.Add("TEN_CTMT", 50);
                    System.Data.DataTable tbData = m_tbCTMT.Copy();
                    if (tbData.Columns.Count > 2)
                    {
                        for (int j = 2; j < tbData.Columns.Count; j++)
                        {
                            tbData.Columns.RemoveAt(j);
                            j--;
                        }
                    }

                    IFS2008_Controls.frmSearch2 frm = new frmSearch2(tbData, hstCol, hstW, "MA_CTMT", "TEN_CTMT");
                    frm.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    frm.SelectChangerEventArgs += new IFS2008_Controls.SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    frm.ShowDialog();
                }
                else if (strNameCurrent.Contains("MA_DAN"))
                {
                    if (ma_tbDUAN.Rows.Count == 0)
                    {
                        if (this.ShowMessageOpenDM())
                        {
                            obj.keyPressActive = false;
                            this.OpenFrmDMByTextOpent(sender, obj.FormName);
                        }
                        return;
                    }
                    hstCol.Add("MA_DUAN", "Mã Dự án");
                    hstCol.Add("TEN_DUAN", "Tên Dự án");
                    hstW.Add("MA_DUAN", 50);
                    hstW.Add("TEN_DUAN", 50);
                    System.Data.DataTable tbData = ma_tbDUAN.Copy();
                    if (tbData.Columns.Count > 2)
                    {
                        for (int j = 2; j < tbData.Columns.Count; j++)
                        {
                            tbData.Columns.RemoveAt(j);
                            j--;
                        }
                    }

                    IFS2008_Controls.frmSearch2 frm = new frmSearch2(tbData, hstCol, hstW, "MA_DUAN", "TEN_DUAN");
                    frm.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    frm.SelectChangerEventArgs += new IFS2008_Controls.SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    frm.ShowDialog();
                }
                else if (strNameCurrent.Contains("MAKHOBAC") || strNameCurrent.Contains("MA_KHOBAC"))
                {
                    // Emptiness is judged on m_stlKhoBac, while the picker data is copied from
                    // tbKHOBAC.
                    if (m_stlKhoBac.Count == 0)
                    {
                        if (this.ShowMessageOpenDM())
                        {
                            obj.keyPressActive = false;
                            this.OpenFrmDMByTextOpent(sender, obj.FormName);
                        }
                        return;
                    }
                    // The headings and widths are keyed on MA_DTPN and TEN_KHOBAC, and frmSearch2
                    // receives the same two names.
                    hstCol.Add("MA_DTPN", "Mã Kho bạc");
                    hstCol.Add("TEN_KHOBAC", "Tên Kho bạc");
                    hstW.Add("MA_DTPN", 50);
                    hstW.Add("TEN_KHOBAC", 50);
                    System.Data.DataTable tbData = tbKHOBAC.Copy();
                    // Trimming runs only above three columns. Column 0 is always kept. From index
                    // 1, every column except TEN_KHOBAC and SO_TAIKHOAN is removed, with j--
                    // rechecking the index that shifted down. For example, [code, X, TEN_KHOBAC,
                    // Y, SO_TAIKHOAN] becomes [code, TEN_KHOBAC, SO_TAIKHOAN].
                    if (tbData.Columns.Count > 3)
                    {
                        for (int j = 1; j < tbData.Columns.Count; j++)
                        {
                            if ((tbData.Columns[j].ColumnName != "TEN_KHOBAC") && (tbData.Columns[j].ColumnName != "SO_TAIKHOAN"))
                            {

                                tbData.Columns.RemoveAt(j);
                                j--;
                            }
                        }
                    }
                    IFS2008_Controls.frmSearch2 frm = new frmSearch2(tbData, hstCol, hstW, "MA_DTPN", "TEN_KHOBAC");
                    frm.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    frm.SelectChangerEventArgs += new IFS2008_Controls.SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    frm.ShowDialog();
                }
                else if (strNameCurrent.Contains("txtMANVON_BK"))
                {
                    // With no m_getclkm on m_BangkeChungTu, the method returns without any prompt.
                    if (m_BangkeChungTu.m_getclkm == null)
                    {
                        return;
                    }
                    if (m_BangkeChungTu.m_getclkm.m_tbNVON.Rows.Count == 0)
                    {
                        if (this.ShowMessageOpenDM())
                        {
                            obj.keyPressActive = false;
                            this.OpenFrmDMByTextOpent(sender, obj.FormName);
                        }
                        return;
                    }

                    hstCol.Add("MA_NVON", "Mã NVON");
                    hstCol.Add("TEN_NVON", "Tên NVON");
                    hstW.Add("MA_NVON", 50);
                    hstW.Add("TEN_NVON", 50);
                    System.Data.DataTable tbData = m_BangkeChungTu.m_getclkm.m_tbNVON.Copy();
                    if (tbData.Columns.Count > 2)
                    {
                        for (int j = 2; j < tbData.Columns.Count; j++)
                        {
                            tbData.Columns.RemoveAt(j);
                            j--;
                        }
                    }
                    // Only the selection-change handler is attached for this picker; the list-item
                    // handler used by the other branches is not.
                    IFS2008_Controls.frmSearch2 frm = new frmSearch2(tbData, hstCol, hstW, "MA_NVON", "TEN_NVON");
                    frm.SelectChangerEventArgs += new IFS2008_Controls.SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    frm.ShowDialog();

                }
            }
        }

        /// <summary>
        /// Cuts the row's KMCP value to its first four characters in place, so "123456" becomes
        /// "1234". Rows whose table lacks KMCP are skipped. Values of four characters or fewer are
        /// not written back, so surrounding spaces on a short value stay in the row. DBNull becomes
        /// an empty string through ToString and is left alone.
        /// </summary>
        private void Cut4KiTuKMCP(DataRow IR)
        {
            if (IR.Table.Columns.Contains("KMCP"))
            {
                string kmcp = IR["KMCP"].ToString().Trim();
                if (kmcp.Length > 4)
                {
                    kmcp = kmcp.Substring(0, 4);
                    IR["KMCP"] = kmcp;
                }
            }
        }
        /// <summary>
        /// Returns true when the two rows are equal on every column in arcol, and false at the
        /// first difference; an empty arcol gives true. When both rows hold a KMCP value, both are
        /// first truncated in place through Cut4KiTuKMCP, so comparing changes the rows. They are
        /// then compared as trimmed strings.
        /// </summary>
        private bool SS(string[] arcol, DataRow IR1, DataRow IR2)
        {
            foreach (string str in arcol)
            {
                if ((str == "KMCP") && IR1["KMCP"] != null && IR1["KMCP"] != DBNull.Value && IR2["KMCP"] != null && IR2["KMCP"] != DBNull.Value)
                {
                    this.Cut4KiTuKMCP(IR1);
                    this.Cut4KiTuKMCP(IR2);
                    string s1 = IR1["KMCP"].ToString().Trim();
                    string s2 = IR2["KMCP"].ToString().Trim();
                    // This continue matters because truncation does not trim short values. "12345"
                    // and "1234 " both compare as "1234" here, while the Equals below would see
                    // "1234" and "1234 " as different. When the strings differ, control falls
                    // through to Equals on the already truncated values.
                    if (s1 == s2)
                        continue;

                }

                // Object Equals compares boxed values by type and value, so a double 5 and an int
                // 5 differ, while two DBNull values are equal.
                if (!IR1[str].Equals(IR2[str])) return false;
            }
            return true;
        }
        /// <summary>
        /// Converts the ColSOTIEN column of dtTable to numbers and can merge duplicate rows,
        /// summing their amounts. The input table is modified in place. When merging happens, the
        /// result is a new table built from a DataView, so callers must use the return value. An
        /// exception is passed to ExceptionHandler.Process, and the table is returned in whatever
        /// state it reached.
        /// </summary>
        private DataTable CongDon(string[] arcol, string ColSOTIEN, DataTable dtTable)
        {
            try
            {
                // Every amount becomes a double first, with unparsable or empty values set to 0 by
                // ConvertToDouble, so the addition below never sees text.
                for (int i = 0; i < dtTable.Rows.Count; i++)
                {
                    dtTable.Rows[i][ColSOTIEN] = ConvertToDouble(dtTable.Rows[i][ColSOTIEN]);
                }
                // With the merge checkbox off, rows keep their place and only their KMCP values
                // are cut to four characters.
                if (this.cbGopNoiDungKinhTe.Checked == false)
                {
                    foreach (DataRow IR in dtTable.Rows)
                    {
                        this.Cut4KiTuKMCP(IR);
                    }
                    return dtTable;
                }
                // A null or empty arcol skips merging. The table comes back with only the amounts
                // converted and KMCP untouched.
                if (arcol != null && arcol.Length != 0)
                {
                    // Tem marks rows: "0" for a row that heads a group, "1" for a row folded into
                    // an earlier one. New rows start as DBNull, which reads as an empty string,
                    // not "1".
                    dtTable.Columns.Add("Tem", System.Type.GetType("System.String"));
                    for (int i = 0; i < dtTable.Rows.Count; i++)
                    {
                        if (dtTable.Rows[i]["Tem"].ToString() != "1")
                        {
                            dtTable.Rows[i]["Tem"] = "0";
                            dtTable.Rows[i]["Tem"] = "0";
                            // Only later rows are scanned, so each group collects into its first
                            // occurrence. A matched row has its amount added to row i and is
                            // removed at once, and IN-- keeps the index on the row that moved up.
                            // With arcol on the first column, (A,100), (B,50), (A,30) gives
                            // (A,130), (B,50).
                            for (int IN = i + 1; IN < dtTable.Rows.Count; IN++)
                            {
                                if (dtTable.Rows[IN]["Tem"].ToString() != "1")
                                {
                                    if (SS(arcol, dtTable.Rows[i], dtTable.Rows[IN]))
                                    {
                                        if (dtTable.Rows[IN][ColSOTIEN] != null && dtTable.Rows[IN][ColSOTIEN] != DBNull.Value && dtTable.Rows[IN][ColSOTIEN].ToString() != "")
                                            dtTable.Rows[i][ColSOTIEN] = Convert.ToDouble(dtTable.Rows[i][ColSOTIEN]) + Convert.ToDouble(dtTable.Rows[IN][ColSOTIEN]);
                                        dtTable.Rows[IN]["Tem"] = "1";
                                        dtTable.Rows.RemoveAt(IN);
                                        IN--;
                                    }
                                }
                            }
                            // SS never compares a lone remaining row, so its KMCP is truncated
                            // here instead.
                            if (dtTable.Rows.Count == 1)
                            {
                                this.Cut4KiTuKMCP(dtTable.Rows[0]);
                            }
                        }
                    }

                    // Keeps current rows tagged "0", copies them into a new table and drops the
                    // helper column, so the result has only the caller's columns.
                    DataView HUHU = new DataView(dtTable, "Tem = '0'", "", DataViewRowState.CurrentRows);
                    dtTable = HUHU.ToTable();
                    dtTable.Columns.Remove("Tem");
                }
                if (dtTable.Columns.Contains("Tem"))
                {
                    dtTable.Columns.Remove("Tem");
                }
            }
            catch (Exception ex) { ExceptionHandler.Process(ex); };
            return dtTable;
        }
        /// <summary>
        /// Returns 0 for anything that fails: a null obj, empty text, or text that double.Parse
        /// rejects after IFS2008_TextBoxNumber.ReplaceSotheoHeThong has rewritten it. Parse uses
        /// the current culture.
        /// </summary>
        private double ConvertToDouble(object obj)
        {
            double dResult = 0;
            try
            {
                dResult = double.Parse(IFS2008_TextBoxNumber.ReplaceSotheoHeThong(obj.ToString()));
            }
            catch
            {

            };
            return dResult;
        }
        /// <summary>
        /// Checking the box opens frmCapNhatChucDanh as a non-modal MDI child of this form's
        /// parent, seeded with hstChucDanh. Unchecking only clears the static
        /// frmPrintPreview.isCapNhatChucDanh flag.
        /// </summary>
        private void cbbCapNhatChucDanh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbbCapNhatChucDanh.Checked)
            {
                frmCapNhatChucDanh frm = new frmCapNhatChucDanh();
                frm.hstChucDanh = this.hstChucDanh;
                frm.MdiParent = this.ParentForm;
                frm.Show();
                // Show returns at once, so this reads the form's hstChucDanh right after opening,
                // before the user has edited anything.
                this._hstChucDanh = frm.hstChucDanh;
            }
            else
            {
                frmPrintPreview.isCapNhatChucDanh = false;
            }
        }

        /// <summary>
        /// Disposes the designer components container, when present, before the base form releases
        /// its own resources. When disposing is false, only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
