/*
 * Edits the grouping settings of one report's columns. On load it reads the report's subsystem
 * code and its fields whose FIELD_ID starts with C from FD_FLD, then builds a grid with
 * group-calculation columns, a balance-type combo and three checkbox columns. Load must run before
 * anything else, because it sets frm, and loadData, VisibleColDgr and saveData all reach the
 * database and the parent grid through frm. Each time the control is shown or hidden,
 * VisibleColDgr copies column and row visibility from the parent form's DgrDinhDangBieu grid.
 * Saving fills the shared hastbl for one visible row at a time through addDataToHastable and sends
 * it to m_updateData.Update.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;

namespace DynamicReport
{
    public class ucDINHDANGNHOM : UserControl
    {
        /// <summary>
        /// Owning form, found at Load three Parent levels up; it stays null until then, which is
        /// why OnVisibleChanged checks it.
        /// </summary>
        private frmDinhDangBieu frm;

        /// <summary>
        /// Report key used by the load queries and by every update filter; saves read it each time,
        /// but the rows on screen come from its value at Load.
        /// </summary>
        public string MA_BAOBIEU = "B01_H";

        /// <summary>
        /// Labels of the balance-type combo; a row's SODU_TYPE is stored as a label's position in
        /// this list, 0 to 4.
        /// </summary>
        private ArrayList arCbb;

        private IContainer components;

        private IFS2008_ButtonText btnSaveAs;

        private IFS2008_ButtonText btnThoat;

        private IFS2008_DataGridView dgr;

        /// <summary>
        /// Rebuilt by addDataToHastable for each row being saved and passed straight to Update, so
        /// between calls it holds only the last saved row.
        /// </summary>
        private Hashtable hastbl;

        public string RPT_TYPE = "";

        public ucDINHDANGNHOM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// frm must be found before loadData, because loadData queries through frm.m_getData;
        /// sorting is switched off so clicking a header cannot reorder the rows.
        /// </summary>
        private void ucDINHDANGNHOM_Load(object sender, EventArgs e)
        {
            BackColor = Parent.BackColor;
            // If the control does not sit three levels inside a frmDinhDangBieu, the as cast
            // yields null and loadData fails on its first query.
            frm = Parent.Parent.Parent as frmDinhDangBieu;
            dgr.isBeginEdit = true;
            loadData();
            foreach (var obj in dgr.Columns)
            {
                var dataGridViewColumn = (DataGridViewColumn)obj;
                dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Builds twelve columns: FIELD_ID 0, FIELD_CAP 1, CALC1 to CALC5 at 2 to 6, SUMMARY 7, the
        /// combo 8 and the checkboxes 9 to 11. addDataToHastable reads the last four by number, so
        /// this order must not change.
        /// </summary>
        private void loadData()
        {
            // The first PHANHE_KT value picks the header of the last checkbox column, so the
            // report key is expected to exist in DM_BAOCAO.
            var arrayList = frm.m_getData.GetColAsArrayList("select \"PHANHE_KT\" from \"DM_BAOCAO\" where \"KEY\" = '" +
                                                            CSupportMethod.replace(MA_BAOBIEU) + "'");
            var text = "select \"FIELD_ID\",\"FIELD_CAP\",\"CALC1\",\"CALC2\",\"CALC3\",\"CALC4\",\"CALC5\",\"SUMMARY\",\"SODU_TYPE\",\"ADDLKEDNAM\",\"ADDLKEKDAU\",\"ADDLKEDNAM_THEOCOT\"";
            text = text + "from \"FD_FLD\" where \"MA_BIEU\" = '" + CSupportMethod.replace(MA_BAOBIEU) +
                   "' and \"FIELD_ID\" like 'C%' order by \"FIELD_ID\"";
            var dataTableBySql = frm.m_getData.GetDataTableBySql(text);
            var dataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            arCbb = new ArrayList();
            // The order of these labels defines the stored codes, from 0 for the first label to 4
            // for the last.
            arCbb.Add("(Bỏ qua)");
            arCbb.Add("Nợ (có bỏ qua)");
            arCbb.Add("Có (Nợ bỏ qua)");
            arCbb.Add("Chưa xác định (nợ + có -)");
            arCbb.Add("Có (+) nợ (-)");
            int num;
            // Copies each label into the combo column's items, in the same order as arCbb.
            for (var i = 0; i < arCbb.Count; i = num + 1)
            {
                dataGridViewComboBoxColumn.Items.Add(arCbb[i]);
                num = i;
            }

            dgr.Columns.Add("FIELD_ID", "Cột");
            dgr.Columns.Add("FIELD_CAP", "Tên cột");
            dgr.Columns.Add("CALC1", "Phép tính nhóm 1");
            dgr.Columns.Add("CALC2", "Phép tính nhóm 2");
            dgr.Columns.Add("CALC3", "Phép tính nhóm 3");
            dgr.Columns.Add("CALC4", "Phép tính nhóm 4");
            dgr.Columns.Add("CALC5", "Phép tính nhóm 5");
            dgr.Columns.Add("SUMMARY", "SUMMARY");
            dgr.Columns.Add(dataGridViewComboBoxColumn);
            // The combo and checkbox columns are added without names, so they are reached by
            // offset from SUMMARY: +1 is the combo and +2 to +4 are the checkboxes.
            dgr.Columns[dgr.Columns["SUMMARY"].Index + 1].HeaderText = "Số dư";
            dgr.Columns.Add(new DataGridViewCheckBoxColumn());
            dgr.Columns.Add(new DataGridViewCheckBoxColumn());
            dgr.Columns.Add(new DataGridViewCheckBoxColumn());
            dgr.Columns[dgr.Columns["SUMMARY"].Index + 2].HeaderText = "Lũy kế từ đầu năm";
            dgr.Columns[dgr.Columns["SUMMARY"].Index + 3].HeaderText = "Lũy kế từ khởi đầu";
            // For the KTCB subsystem the last checkbox is labelled as by-column cumulative; for
            // any other subsystem it is labelled closing balance. Either way its value is saved as
            // ADDLKEDNAM_THEOCOT.
            if (arrayList[0].ToString().Equals("KTCB"))
            {
                dgr.Columns[dgr.Columns["SUMMARY"].Index + 4].HeaderText = "Lũy kế từ đầu năm theo cột";
            }
            else
            {
                dgr.Columns[dgr.Columns["SUMMARY"].Index + 4].HeaderText = "Tồn cuối kỳ";
            }

            dgr.Columns[dgr.Columns["SUMMARY"].Index + 1].Width = 120;
            dgr.Columns[dgr.Columns["SUMMARY"].Index + 2].Width = 120;
            dgr.Columns[dgr.Columns["SUMMARY"].Index + 3].Width = 120;
            dgr.Columns[dgr.Columns["SUMMARY"].Index + 4].Width = 150;
            // Field code and caption are the row identity, so they are read-only and grey;
            // saveData takes FIELD_ID from column 0 for its filter.
            dgr.Columns[0].ReadOnly = true;
            dgr.Columns[1].ReadOnly = true;
            var dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.BackColor = Color.LightGray;
            dgr.Columns[0].DefaultCellStyle = dataGridViewCellStyle;
            dgr.Columns[1].DefaultCellStyle = dataGridViewCellStyle;
            dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.BackColor = Color.Yellow;
            dgr.Columns["SUMMARY"].DefaultCellStyle = dataGridViewCellStyle;
            dgr.Columns["CALC1"].Width = 150;
            // The CALC columns start hidden; VisibleColDgr shows only those whose group is ticked
            // in the parent grid, and only visible ones are saved.
            dgr.Columns["CALC1"].Visible = false;
            dgr.Columns["CALC2"].Width = 150;
            dgr.Columns["CALC2"].Visible = false;
            dgr.Columns["CALC3"].Width = 150;
            dgr.Columns["CALC3"].Visible = false;
            dgr.Columns["CALC4"].Width = 150;
            dgr.Columns["CALC4"].Visible = false;
            dgr.Columns["CALC5"].Width = 150;
            dgr.Columns["CALC5"].Visible = false;
            var strValue = "";
            foreach (var obj in dataTableBySql.Rows)
            {
                var dataRow = (DataRow)obj;
                // An empty value shows a blank combo. Otherwise the unboxing cast needs an Int32,
                // and setIndexCbb maps the code to a label: 2 gives "Có (Nợ bỏ qua)", while 7
                // gives "".
                if (!dataRow["SODU_TYPE"].ToString().Equals(string.Empty))
                {
                    var indexCbb = (int)dataRow["SODU_TYPE"];
                    strValue = setIndexCbb(indexCbb);
                }
                else
                {
                    strValue = "";
                }

                // Values are passed in column order, 0 to 11, so they must line up with the
                // columns added above.
                dgr.Rows.Add(dataRow["FIELD_ID"], dataRow["FIELD_CAP"], dataRow["CALC1"], dataRow["CALC2"],
                    dataRow["CALC3"], dataRow["CALC4"], dataRow["CALC5"], dataRow["SUMMARY"], strValue,
                    Convert.ToBoolean(dataRow["ADDLKEDNAM"]), Convert.ToBoolean(dataRow["ADDLKEKDAU"]),
                    Convert.ToBoolean(dataRow["ADDLKEDNAM_THEOCOT"])
                );
            }
        }

        /// <summary>
        /// For visible NHOM1 to NHOM5 rows of the parent grid, a ticked CHON shows the matching
        /// CALC column (NHOM3 maps to CALC3) and an unticked one hides it; hidden parent rows leave
        /// that column as it is. Rows here stay visible only for FIELD_IDs that are visible and
        /// ticked in the parent grid and have C followed by a digit, such as C1 or C12 but not CA.
        /// </summary>
        public void VisibleColDgr()
        {
            var arrayList = new ArrayList();
            arrayList.Add("NHOM1");
            arrayList.Add("NHOM2");
            arrayList.Add("NHOM3");
            arrayList.Add("NHOM4");
            arrayList.Add("NHOM5");
            var arrayList2 = new ArrayList();
            for (var i = 0; i < frm.DgrDinhDangBieu.RowCount; i++)
            {
                if (frm.DgrDinhDangBieu.Rows[i].Visible &&
                    Convert.ToBoolean(frm.DgrDinhDangBieu["CHON", i].Value.ToString()) &&
                    arrayList.Contains(frm.DgrDinhDangBieu["FIELD_ID", i].Value.ToString()))
                {
                    dgr.Columns[frm.DgrDinhDangBieu["FIELD_ID", i].Value.ToString().Replace("NHOM", "CALC").ToString()]
                        .Visible = true;
                }
                else if (frm.DgrDinhDangBieu.Rows[i].Visible &&
                         !Convert.ToBoolean(frm.DgrDinhDangBieu["CHON", i].Value.ToString()) &&
                         arrayList.Contains(frm.DgrDinhDangBieu["FIELD_ID", i].Value.ToString()))
                {
                    dgr.Columns[frm.DgrDinhDangBieu["FIELD_ID", i].Value.ToString().Replace("NHOM", "CALC").ToString()]
                        .Visible = false;
                }

                if (frm.DgrDinhDangBieu.Rows[i].Visible &&
                    Convert.ToBoolean(frm.DgrDinhDangBieu["CHON", i].Value.ToString()) &&
                    frm.DgrDinhDangBieu["FIELD_ID", i].Value.ToString().Substring(0, 1).Equals("C") &&
                    char.IsDigit(Convert.ToChar(frm.DgrDinhDangBieu["FIELD_ID", i].Value.ToString().Substring(1, 1))))
                {
                    arrayList2.Add(frm.DgrDinhDangBieu["FIELD_ID", i].Value.ToString());
                }
            }

            for (var j = 0; j < dgr.Rows.Count; j++)
            {
                if (arrayList2.Contains(dgr["FIELD_ID", j].Value.ToString()))
                {
                    dgr.Rows[j].Visible = true;
                }
                else
                {
                    dgr.Rows[j].Visible = false;
                }
            }
        }

        /// <summary>
        /// Keeps this grid in step with choices made in the parent grid while this control was off
        /// screen; skipped before Load, since frm is still null.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (frm != null)
            {
                VisibleColDgr();
            }
        }

        /// <summary>
        /// Returns the label at position indexCbb, or "" for any code outside 0 to 4.
        /// </summary>
        private string setIndexCbb(int indexCbb)
        {
            for (var i = 0; i < arCbb.Count; i++)
            {
                if (i == indexCbb)
                {
                    return arCbb[i].ToString();
                }
            }

            return "";
        }

        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            saveData();
        }

        public void saveData()
        {
            // EndEdit commits the cell being edited so its value is read below.
            if (dgr.Rows.Count > 0)
            {
                dgr.EndEdit();
            }

            try
            {
                for (var i = 0; i < dgr.Rows.Count; i++)
                {
                    // Only visible rows are written, so fields not chosen in the parent grid keep
                    // their stored values. An exception stops the loop, and rows already updated
                    // stay updated.
                    if (dgr.Rows[i].Visible)
                    {
                        addDataToHastable(i);
                        frm.m_updateData.Update("FD_FLD", hastbl,
                            " \"FIELD_ID\" = '" + CSupportMethod.replace(dgr[0, i].Value.ToString()) +
                            "' and \"MA_BIEU\" = '" + CSupportMethod.replace(MA_BAOBIEU) + "'");
                    }
                }
            }
            catch (Exception e2)
            {
                WELTADOR.ExceptionHandler.Process(e2);
            }
        }

        /// <summary>
        /// CALC values are added only for visible columns, so hidden groups are left out of the
        /// update; null cells are written as "".
        /// </summary>
        private Hashtable addDataToHastable(int indexDgr)
        {
            hastbl = new Hashtable();
            hastbl.Add("FIELD_ID", dgr[0, indexDgr].Value.ToString());
            hastbl.Add("FIELD_CAP", dgr[1, indexDgr].Value.ToString());
            if (dgr.Columns["CALC1"].Visible)
            {
                if (dgr["CALC1", indexDgr].Value != null)
                {
                    hastbl.Add("CALC1", dgr["CALC1", indexDgr].Value.ToString());
                }
                else
                {
                    hastbl.Add("CALC1", "");
                }
            }

            if (dgr.Columns["CALC2"].Visible)
            {
                if (dgr["CALC2", indexDgr].Value != null)
                {
                    hastbl.Add("CALC2", dgr["CALC2", indexDgr].Value.ToString());
                }
                else
                {
                    hastbl.Add("CALC2", "");
                }
            }

            if (dgr.Columns["CALC3"].Visible)
            {
                if (dgr["CALC3", indexDgr].Value != null)
                {
                    hastbl.Add("CALC3", dgr["CALC3", indexDgr].Value.ToString());
                }
                else
                {
                    hastbl.Add("CALC3", "");
                }
            }

            if (dgr.Columns["CALC4"].Visible)
            {
                if (dgr["CALC4", indexDgr].Value != null)
                {
                    hastbl.Add("CALC4", dgr["CALC4", indexDgr].Value.ToString());
                }
                else
                {
                    hastbl.Add("CALC4", "");
                }
            }

            if (dgr.Columns["CALC5"].Visible)
            {
                if (dgr["CALC5", indexDgr].Value != null)
                {
                    hastbl.Add("CALC5", dgr["CALC5", indexDgr].Value.ToString());
                }
                else
                {
                    hastbl.Add("CALC5", "");
                }
            }

            if (dgr["SUMMARY", indexDgr].Value != null)
            {
                hastbl.Add("SUMMARY", dgr["SUMMARY", indexDgr].Value.ToString());
            }
            else
            {
                hastbl.Add("SUMMARY", "");
            }

            // These four are added one after another, and a failure skips the rest without
            // stopping the save. For example, a null combo cell throws on ToString, so none of the
            // four are added and the row is updated without them.
            try
            {
                hastbl.Add("SODU_TYPE", getIndexCbb(dgr[8, indexDgr].Value.ToString()));
                hastbl.Add("ADDLKEDNAM", Convert.ToBoolean(dgr[9, indexDgr].Value.ToString()));
                hastbl.Add("ADDLKEKDAU", Convert.ToBoolean(dgr[10, indexDgr].Value.ToString()));
                hastbl.Add("ADDLKEDNAM_THEOCOT", Convert.ToBoolean(dgr[11, indexDgr].Value.ToString()));
            }
            catch (Exception)
            {
            }

            return hastbl;
        }

        /// <summary>
        /// Inverse of setIndexCbb: "Có (+) nợ (-)" gives 4, while any unknown text, including "",
        /// gives 0, so a blank combo is saved as the first label's code.
        /// </summary>
        private int getIndexCbb(string strValue)
        {
            for (var i = 0; i < arCbb.Count; i++)
            {
                if (arCbb[i].ToString().Equals(strValue))
                {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// Saves before closing; save errors are handled inside saveData, so the form still closes.
        /// </summary>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            saveData();
            frm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Load later sets isBeginEdit to true, overriding the false set here, and
        /// adds all grid columns at run time.
        /// </summary>
        private void InitializeComponent()
        {
            var headerCellStyle = new DataGridViewCellStyle();
            var cellStyle = new DataGridViewCellStyle();
            btnSaveAs = new IFS2008_ButtonText();
            btnThoat = new IFS2008_ButtonText();
            dgr = new IFS2008_DataGridView();
            ((ISupportInitialize)dgr).BeginInit();
            SuspendLayout();
            // 
            // btnSaveAs
            // 
            btnSaveAs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSaveAs.app1 = null;
            btnSaveAs.currHeight = 0;
            btnSaveAs.currWidth = 0;
            btnSaveAs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSaveAs.Location = new Point(13, 305);
            btnSaveAs.Name = "btnSaveAs";
            btnSaveAs.NewFont = null;
            btnSaveAs.NewSize = 0F;
            btnSaveAs.Size = new Size(75, 22);
            btnSaveAs.TabIndex = 201;
            btnSaveAs.Text = "Lưu";
            btnSaveAs.UseVisualStyleBackColor = true;
            btnSaveAs.Click += btnSaveAs_Click;
            // 
            // btnThoat
            // 
            btnThoat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnThoat.app1 = null;
            btnThoat.currHeight = 0;
            btnThoat.currWidth = 0;
            btnThoat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnThoat.Location = new Point(560, 305);
            btnThoat.Name = "btnThoat";
            btnThoat.NewFont = null;
            btnThoat.NewSize = 0F;
            btnThoat.Size = new Size(75, 22);
            btnThoat.TabIndex = 202;
            btnThoat.Text = "Thoát";
            btnThoat.UseVisualStyleBackColor = true;
            btnThoat.Click += btnThoat_Click;
            // 
            // dgr
            // 
            dgr.AcceptLostfocus = true;
            dgr.AllowUserToAddRows = false;
            dgr.AllowUserToResizeRows = false;
            dgr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgr.booEnableSaveWidthColumn = true;
            dgr.ColReadonlyName = "READONLY";
            dgr.ColSplitsName = "SPLITS";
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            headerCellStyle.ForeColor = Color.FromArgb(255, 0, 0, 0);
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = Color.FromArgb(255, 255, 255, 255);
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            dgr.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dgr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.FromArgb(255, 255, 255, 255);
            cellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cellStyle.ForeColor = Color.FromArgb(255, 0, 0, 0);
            cellStyle.SelectionBackColor = Color.FromArgb(255, 216, 228, 248);
            cellStyle.SelectionForeColor = Color.FromArgb(255, 0, 0, 0);
            cellStyle.WrapMode = DataGridViewTriState.False;
            dgr.DefaultCellStyle = cellStyle;
            dgr.GridColor = Color.FromArgb(255, 61, 149, 255);
            dgr.isBeginEdit = false;
            dgr.Location = new Point(3, 3);
            dgr.Name = "dgr";
            dgr.RowHeadersVisible = false;
            dgr.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgr.Size = new Size(637, 298);
            dgr.TabIndex = 0;
            // 
            // ucDINHDANGNHOM
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnSaveAs);
            Controls.Add(btnThoat);
            Controls.Add(dgr);
            Name = "ucDINHDANGNHOM";
            Size = new Size(643, 333);
            Load += ucDINHDANGNHOM_Load;
            ((ISupportInitialize)dgr).EndInit();
            ResumeLayout(false);
        }
    }
}
