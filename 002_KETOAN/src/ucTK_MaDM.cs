/*
 * A user control with one label and list box per related catalogue for one side of a double-entry
 * line. The constructor builds twelve pairs from danhMuc under keys "DM_X". When the side's
 * account changes, TK_SelectedChanged reads that account's DM_TK row, sets a per-key flag for each
 * catalogue it asks for and clears the rest, and layoutRows stacks only the flagged rows. The
 * flags and the read-only state decide which boxes are shown, enabled and validated. The bind
 * methods copy codes between the boxes and a line's X_NO or X_CO columns, and getData must be set
 * before BindControl runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using Delegates = IFS2008_Controls.Delegates;
using WELTADOR.Data;

namespace KETOAN
{
    /// <summary>
    /// The related catalogue codes of one side (debit "NO" or credit "CO") of a double-entry line:
    /// one list box per catalogue (DTPN, KMCP, ...), shown and usable only when the side's account asks
    /// for that catalogue (its DM_* flag in DM_TK). frmCNCT_KT_NN and frmCNCT_BL_NN hold one per side.
    /// </summary>
    public class ucTK_MaDM : UserControl
    {
        public delegate void cbb_GotFocusDelegate(object sender);
        public delegate void cbb_LostFocusDelegate(object sender);
        public delegate void cbb_TimKiem_GotFocusDelegate(object sender);
        public delegate void cbb_TimKiem_LostFocusDelegate(object sender);

        /// <summary>
        /// Raised from every list box's focus and lost-focus handlers with the box as sender, and
        /// only when a handler is attached.
        /// </summary>
        public event cbb_GotFocusDelegate cbb_GotFocus;
        public event cbb_LostFocusDelegate cbb_LostFocus;
        public event cbb_TimKiem_GotFocusDelegate cbb_TimKiem_GotFocus;
        public event cbb_TimKiem_LostFocusDelegate cbb_TimKiem_LostFocus;

        /// <summary>
        /// Optional: TK_SelectedChanged builds a CGetData from frmParent.m_strCon when this is
        /// null.
        /// </summary>
        public IFS2008_DataAccess.CGetData m_getData;
        public GetDataIFS getData;

        /// <summary>The list boxes by catalogue, "DM_DTPN", "DM_KMCP", ...</summary>
        public Dictionary<string, IFS2008_cbbListview_Label> _arrCbb = new Dictionary<string, IFS2008_cbbListview_Label>();
        private readonly Dictionary<string, IFS2008_Label> _arrLbl = new Dictionary<string, IFS2008_Label>();
        /// <summary>
        /// Per catalogue key, whether the current account asks for it; layoutRows, ReadOnlyControl
        /// and IsValid all read these flags.
        /// </summary>
        private readonly Dictionary<string, bool> _arrCan = new Dictionary<string, bool>();
        /// <summary>
        /// Starts true, so every box is disabled until ReadOnlyControl(false) is called.
        /// </summary>
        private bool _readOnly = true;

        public IFS2008_cbbListview_Label cbbDTPN, cbbKMCP, cbbDTTH, cbbNVON, cbbDUAN, cbbHMDA, cbbHMGN, cbbHMCT, cbbCPXD, cbbHDKT, cbbCTMT, cbbLQ2;
        public IFS2008_Label lblCTMT;

        /// <summary>
        /// Each entry is the catalogue suffix, used in the key "DM_" + suffix, the box name and the
        /// form name, followed by the label text.
        /// </summary>
        private static readonly string[][] danhMuc =
        {
            new[] { "DTPN", "ĐT pháp nhân" }, new[] { "KMCP", "Mục lục NS" }, new[] { "DTTH", "ĐT tập hợp" },
            new[] { "NVON", "Nguồn kinh phí" }, new[] { "DUAN", "Dự án" }, new[] { "HMDA", "Hạng mục DA" },
            new[] { "HMGN", "Hạng mục GN" }, new[] { "HMCT", "Hạng mục CT" }, new[] { "CPXD", "Khoản chi phí" },
            new[] { "HDKT", "Hợp đồng KT" }, new[] { "CTMT", "CT mục tiêu" }, new[] { "LQ2", "Liên quan 2" }
        };

        public ucTK_MaDM()
        {
            AutoScroll = true;
            // With AutoScroll a scroll bar appears when the shown rows pass 120 pixels; all twelve
            // rows need 2 + 12 × 25 = 302.
            Size = new Size(300, 120);
            foreach (string[] dm in danhMuc)
            {
                IFS2008_Label lbl = new IFS2008_Label();
                lbl.Name = "lbl" + dm[0];
                lbl.Text = dm[1];
                lbl.Size = new Size(90, 18);
                IFS2008_cbbListview_Label cbb = new IFS2008_cbbListview_Label();
                cbb.Name = "cbb" + dm[0];
                cbb.FormName = "frmDM_" + dm[0];
                cbb.keyHotLsv = "F9";
                cbb.Size = new Size(200, 22);
                cbb.gotFocusDelegate += new Delegates.gotFocusHandler(IFS2008_cbbListview_Label_GotFocus);
                cbb.lostFocusDelegate += new Delegates.gotFocusHandler(IFS2008_cbbListview_Label_LostFocus);
                Controls.Add(lbl);
                Controls.Add(cbb);
                _arrLbl["DM_" + dm[0]] = lbl;
                _arrCbb["DM_" + dm[0]] = cbb;
                // Every flag starts false, so the layoutRows call below hides every row until an
                // account is chosen.
                _arrCan["DM_" + dm[0]] = false;
            }
            cbbDTPN = _arrCbb["DM_DTPN"]; cbbKMCP = _arrCbb["DM_KMCP"]; cbbDTTH = _arrCbb["DM_DTTH"];
            cbbNVON = _arrCbb["DM_NVON"]; cbbDUAN = _arrCbb["DM_DUAN"]; cbbHMDA = _arrCbb["DM_HMDA"];
            cbbHMGN = _arrCbb["DM_HMGN"]; cbbHMCT = _arrCbb["DM_HMCT"]; cbbCPXD = _arrCbb["DM_CPXD"];
            cbbHDKT = _arrCbb["DM_HDKT"]; cbbCTMT = _arrCbb["DM_CTMT"]; cbbLQ2 = _arrCbb["DM_LQ2"];
            lblCTMT = _arrLbl["DM_CTMT"];
            layoutRows();
        }

        private void IFS2008_cbbListview_Label_GotFocus(object sender)
        {
            if (cbb_GotFocus != null) cbb_GotFocus(sender);
        }

        private void IFS2008_cbbListview_Label_LostFocus(object sender)
        {
            if (cbb_LostFocus != null) cbb_LostFocus(sender);
        }

        /// <summary>Loads each catalogue into its list box (getData must be set).</summary>
        public void BindControl()
        {
            cbbDTPN.GetDataTable += getData.GetDTPhapNhan;
            cbbKMCP.GetDataTable += getData.GetDM_KMCP;
            cbbDTTH.GetDataTable += getData.GetDM_DTTH;
            cbbNVON.GetDataTable += getData.GetDM_NVON;
            cbbDUAN.GetDataTable += getData.GetDM_DUAN;
            cbbHMDA.GetDataTable += getData.GetDM_HMDA;
            cbbHMGN.GetDataTable += getData.GetDM_HMGN;
            cbbHMCT.GetDataTable += getData.GetDM_HMCT;
            cbbCPXD.GetDataTable += getData.GetDM_CPXD;
            cbbHDKT.GetDataTable += getData.GetDM_HDKT;
            cbbCTMT.GetDataTable += getData.GetDM_CTMT;
            cbbLQ2.GetDataTable += getData.GetDM_LQ2;
            foreach (IFS2008_cbbListview_Label cbb in _arrCbb.Values)
            {
                // Each box loads only after its GetDataTable handler is attached above.
                cbb.BindDataIFS();
            }
        }

        /// <summary>
        /// The side's account changed (the sender's text): the catalogues that it asks for show, the
        /// others hide and lose their code.
        /// </summary>
        public void TK_SelectedChanged(IFS2008_cbbListview_Label cbbTK)
        {
            // A null sender or blank text leaves dt null, so every flag turns false, every code is
            // cleared and every row hides.
            string strMA_TK = cbbTK == null ? "" : cbbTK.Text.Trim();
            DataTable dt = null;
            if (strMA_TK.Length > 0)
            {
                IFS2008_DataAccess.CGetData data = m_getData ?? new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
                // A quote in the code is doubled, so O'1 becomes 'O''1' inside the SQL literal.
                dt = data.GetDataTableBySql("SELECT * FROM \"DM_TK\" WHERE \"MA_TK\" = '" + strMA_TK.Replace("'", "''") + "'");
            }
            foreach (string key in _arrCbb.Keys)
            {
                // The DM_TK column named like the key ("DM_KMCP") must hold a boolean true.
                // DBNull, false, a missing column or no matching account all give false.
                bool booCan = dt != null && dt.Rows.Count > 0 && dt.Columns.Contains(key) && true.Equals(dt.Rows[0][key]);
                _arrCan[key] = booCan;
                if (!booCan)
                {
                    // Catalogues the new account does not use lose their code, so the bind methods
                    // write "" for them.
                    _arrCbb[key].Text = "";
                }
            }
            layoutRows();
        }

        /// <summary>Only the catalogues the account asks for show, stacked from the top.</summary>
        private void layoutRows()
        {
            // Shown rows are 25 pixels apart from y = 2: with two shown, the boxes sit at y 2 and
            // 27 and each label 3 pixels lower.
            int y = 2;
            foreach (string key in _arrCbb.Keys)
            {
                bool booShow = _arrCan[key];
                _arrLbl[key].Visible = booShow;
                _arrCbb[key].Visible = booShow;
                // A box is enabled only when shown and the control is not read-only.
                _arrCbb[key].Enabled = booShow && !_readOnly;
                if (booShow)
                {
                    _arrLbl[key].Location = new Point(2, y + 3);
                    _arrCbb[key].Location = new Point(94, y);
                    y += 25;
                }
            }
        }

        public void ReadOnlyControl(bool booReadOnly)
        {
            // Stored so that a later layoutRows call also respects the read-only setting.
            _readOnly = booReadOnly;
            foreach (string key in _arrCbb.Keys)
            {
                _arrCbb[key].Enabled = _arrCan[key] && !booReadOnly;
            }
        }

        /// <summary>Every catalogue the account asks for holds a valid code.</summary>
        public bool IsValid()
        {
            foreach (string key in _arrCbb.Keys)
            {
                IFS2008_cbbListview_Label cbb = _arrCbb[key];
                // Catalogues not asked for are skipped. Control.Visible also reads false while the
                // control itself is hidden, and then every row is skipped and the result is true.
                if (!_arrCan[key] || !cbb.Visible)
                {
                    continue;
                }
                // A blank code is reported before an invalid one, and the first failing box takes
                // focus and stops the check.
                if (cbb.Text.Trim().Length == 0)
                {
                    alert.showDialog(string.Format("Trường \"{0}\" không được nhập thiếu.", _arrLbl[key].Text), alertStyle.Warning);
                    cbb.Focus();
                    return false;
                }
                if (!cbb.IsValidate)
                {
                    alert.showDialog(string.Format("Dữ liệu của trường \"{0}\" không hợp lệ.", _arrLbl[key].Text), alertStyle.Warning);
                    cbb.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>The codes into a line's columns X_NO or X_CO (strSide "NO" / "CO").</summary>
        public void BindDataRow_TK(DataRow dr, string strSide)
        {
            foreach (string key in _arrCbb.Keys)
            {
                // "DM_KMCP".Substring(3) is "KMCP", giving column "KMCP_NO" or "KMCP_CO";
                // catalogues without a column in the table are skipped.
                string col = key.Substring(3) + "_" + strSide;
                if (dr.Table.Columns.Contains(col))
                {
                    dr[col] = _arrCbb[key].Text.Trim();
                }
            }
        }

        public void BindDataRow_TK_NO(DataGridViewRow row) { bindDataRow(row, "NO"); }
        public void BindDataRow_TK_CO(DataGridViewRow row) { bindDataRow(row, "CO"); }

        private void bindDataRow(DataGridViewRow row, string strSide)
        {
            // A null row is ignored.
            if (row == null)
            {
                return;
            }
            foreach (string key in _arrCbb.Keys)
            {
                string col = key.Substring(3) + "_" + strSide;
                if (row.DataGridView.Columns.Contains(col))
                {
                    row.Cells[col].Value = _arrCbb[key].Text.Trim();
                }
            }
        }

        /// <summary>A line's codes X_NO or X_CO into the list boxes.</summary>
        public void BindControl_TK_NO(DataGridViewRow row) { bindControl(row, "NO"); }
        public void BindControl_TK_CO(DataGridViewRow row) { bindControl(row, "CO"); }

        private void bindControl(DataGridViewRow row, string strSide)
        {
            if (row == null)
            {
                return;
            }
            foreach (string key in _arrCbb.Keys)
            {
                string col = key.Substring(3) + "_" + strSide;
                if (row.DataGridView.Columns.Contains(col))
                {
                    object value = row.Cells[col].Value;
                    // A null cell gives ""; a DBNull cell also gives "", since DBNull.ToString
                    // returns an empty string.
                    _arrCbb[key].Text = value == null ? "" : value.ToString();
                }
            }
        }
    }
}
