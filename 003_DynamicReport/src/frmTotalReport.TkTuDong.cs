/*
 * Keeps the TK_TUDONG rows for the current report (MA_DM_BAOCAO) and the value chosen in
 * cbbTK_TUDONG__TK_CHON in step with the dgr_TK_TUDONG grid, where grid rows and stored rows are
 * paired through UNIQUEID and UNIQUEID_FD2. Saving either inserts every grid row when nothing is
 * stored for that report and choice, or syncs: it adds blank rows for new grid ids, deletes stored
 * ids that are gone from the grid, then writes MA_TK and MA_TKDU. binGridTK_TUDONG copies stored
 * values back into the grid, and setColorCol then sets which columns can be edited. The rest are
 * form handlers for delete, the title dialog, the chart preview and the grouping check boxes.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using IFS2008_Controls;
using IFS2008_DataAccess;

using System;
using System.Collections;
using System.Collections.Generic;

using IFS2008_Util;


using System.Data;

using System.Diagnostics;

using System.Drawing;

using DynamicReport;
namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {               
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara; Convert.ToString gives an empty string for null.
        /// </summary>
        static string EscapeSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        void insertTK_TUDONG()
        {
            // coalesce turns an empty table into 0, so new IDs start at 1; with a stored max of 7
            // and three grid rows, the inserts get IDs 8, 9 and 10.
            int maxindex = Convert.ToInt32(supportDR.m_getData.GetColAsArrayList(" select coalesce(max(\"ID\"), 0) from \"TK_TUDONG\" ")[0]);
            String sql = "";
            try
            {
                for (int i = 0; i < dgr_TK_TUDONG.Rows.Count; i++)
                {
                    maxindex = maxindex + 1;
                    // Statements pile up in one string, each ended by "; \n", and go to the
                    // database in a single InsertBySql call.
                    sql += "insert into \"TK_TUDONG\"(\"ID\",\"MA_BIEU\",\"TK_CHON\",\"MA_TK\",\"MA_TKDU\",\"UNIQUEID_FD2\") " +
                            "values(" + maxindex + ",'" + EscapeSqlText(this.MA_DM_BAOCAO) + "','" + EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text.Trim()) +
                            "','" + EscapeSqlText(dgr_TK_TUDONG["MA_TK", i].Value) + "','" + EscapeSqlText(dgr_TK_TUDONG["MA_TKDU", i].Value) + "','" + EscapeSqlText(dgr_TK_TUDONG["UNIQUEID", i].Value) + "'); \n";
                }

                supportDR.m_updateData.InsertBySql(sql);
            }
            catch (Exception)
            {
                alert.showDialog("Có lỗi insert dữ liệu", alertStyle.Default);
            }

            // Runs even after a failed insert, so the grid shows what is stored rather than what
            // was typed.
            binGridTK_TUDONG();
        }        

        void updateTK_TUDONG()
        {            
            if (!cbbTK_TUDONG__TK_CHON.Text.Equals(""))
            {
                try
                {
                    int numRowData = supportDR.m_getData.GetDataTableBySql("select '' from \"TK_TUDONG\" where \"MA_BIEU\" = '" + EscapeSqlText(this.MA_DM_BAOCAO) +
                                        "' and \"TK_CHON\" = '" + EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text.Trim()) + "' ").Rows.Count;
                    
                    // The order matters: blank rows for new grid ids come first so the later
                    // updates have a row to hit, stale rows are removed, and only then are values
                    // written.
                    InsertRowTK_TUDONG();
                    delRowTK_TUDONG();
                    for (int i = 0; i < dgr_TK_TUDONG.Rows.Count; i++)
                    {
                        // The WHERE clause matches on TK_CHON and UNIQUEID_FD2, with one UPDATE
                        // per grid row.
                        supportDR.m_updateData.UpdateBySql(" update \"TK_TUDONG\" set \"MA_TK\" = '" + EscapeSqlText(dgr_TK_TUDONG["MA_TK", i].Value) + "', " +
                                        "\"MA_TKDU\" = '" + EscapeSqlText(dgr_TK_TUDONG["MA_TKDU", i].Value) + "' where \"TK_CHON\" = '" +
                                        EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text.Trim()) + "' and \"UNIQUEID_FD2\" = '" + EscapeSqlText(dgr_TK_TUDONG["UNIQUEID", i].Value) + "' ");
                    }                   
                }
                catch (Exception)
                {
                    alert.showDialog("Cố lỗi xảy ra khi cập nhật", alertStyle.Error);
                }
            }
        }
        /// <summary>
        /// For each grid row whose UNIQUEID has no stored row for this report and choice, queues an
        /// insert with empty MA_TK and MA_TKDU; updateTK_TUDONG fills them right after.
        /// </summary>
        void InsertRowTK_TUDONG()
        {
            int maxindex = Convert.ToInt32(supportDR.m_getData.GetColAsArrayList(" select coalesce(max(\"ID\"), 0) from \"TK_TUDONG\" ")[0]);
            string sql = "";
            ArrayList check;
            for (int i = 0; i < dgr_TK_TUDONG.Rows.Count; i++)
            {
                check = supportDR.m_getData.GetColAsArrayList("select '' from \"TK_TUDONG\" where \"UNIQUEID_FD2\" = '" + EscapeSqlText(dgr_TK_TUDONG["UNIQUEID", i].Value) +
                                                               "' and \"MA_BIEU\" = '" + EscapeSqlText(this.MA_DM_BAOCAO) + "' and \"TK_CHON\" = '" + EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text) + "' ");
                if(check.Count == 0)
                {
                    maxindex = maxindex + 1;
                    sql += "insert into \"TK_TUDONG\"(\"ID\",\"MA_BIEU\",\"TK_CHON\",\"MA_TK\",\"MA_TKDU\",\"UNIQUEID_FD2\") " +
                            "values(" + maxindex + ",'" + EscapeSqlText(this.MA_DM_BAOCAO) + "','" + EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text.Trim()) +
                            "','','','" + EscapeSqlText(dgr_TK_TUDONG["UNIQUEID", i].Value) + "'); \n";
                }
            }
            // Skips the database call when every grid row already has a stored row.
            if (sql != "")
                supportDR.m_updateData.InsertBySql(sql);
        }
        /// <summary>
        /// Removes stored rows whose UNIQUEID_FD2 no longer appears in any grid row; with stored
        /// ids A, B, C and grid ids A, C, only B is deleted.
        /// </summary>
        void delRowTK_TUDONG()
        {
            DataTable UNIQUEID = supportDR.m_getData.GetDataTableBySql("select \"UNIQUEID_FD2\" from \"TK_TUDONG\" where \"MA_BIEU\" = '" +
                                                                    EscapeSqlText(this.MA_DM_BAOCAO) + "' and \"TK_CHON\" = '" + EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text) + "' ");
            bool isOk = true;
            foreach (DataRow row in UNIQUEID.Rows)
            {
                // Reset for each stored row; it stays true only when no grid row carries the same
                // id.
                isOk = true;
                for (int i = 0; i < dgr_TK_TUDONG.Rows.Count; i++)
                {
                    if (dgr_TK_TUDONG["UNIQUEID", i].Value.ToString().Equals(row["UNIQUEID_FD2"].ToString()))
                        isOk = false;
                }
                if(isOk)
                {
                    supportDR.m_updateData.Delete("TK_TUDONG", " \"MA_BIEU\" = '" + EscapeSqlText(this.MA_DM_BAOCAO) + "' and \"UNIQUEID_FD2\" = '" + EscapeSqlText(row["UNIQUEID_FD2"].ToString()) + "' ");
                }
            }
        }     

        /// <summary>
        /// Save is enabled only for a non-blank choice. loadWithCbbNull runs first and stored
        /// values are laid over it afterwards, so a blank choice leaves just that reset.
        /// </summary>
        private void cbbTK_TUDONG__TK_CHON_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cbbTK_TUDONG__TK_CHON.Text.Trim().Equals(""))
                btnSave.Enabled = true;
            else btnSave.Enabled = false;
            loadWithCbbNull();
            if (!cbbTK_TUDONG__TK_CHON.Text.Trim().Equals(""))
            {
                binGridTK_TUDONG();
            }
        }       

        /// <summary>
        /// Grid rows with no stored match keep their current MA_TK and MA_TKDU.
        /// </summary>
        void binGridTK_TUDONG()
        {
            DataTable myTable = supportDR.m_getData.GetDataTableBySql("select \"MA_TK\",\"MA_TKDU\",\"UNIQUEID_FD2\" from \"TK_TUDONG\" where \"MA_BIEU\" = '" + EscapeSqlText(this.MA_DM_BAOCAO) +
                                                                     "' and \"TK_CHON\" ='" + EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text.Trim()) + "' ");
            foreach (DataRow row in myTable.Rows)
            {
                for (int i = 0; i < dgr_TK_TUDONG.Rows.Count; i++)
                {
                    // object.Equals is used here, so the cell value and the column value must be
                    // of the same type to match.
                    if (dgr_TK_TUDONG["UNIQUEID", i].Value.Equals(row["UNIQUEID_FD2"]))
                    {
                        dgr_TK_TUDONG["MA_TK", i].Value = row["MA_TK"];
                        dgr_TK_TUDONG["MA_TKDU", i].Value = row["MA_TKDU"];
                    }
                }
            }
            setColorCol();
        }     

        /// <summary>
        /// A choice with no stored rows is inserted in full and added to the combo list; otherwise
        /// the sync path runs. tblTK_TUDONG is then set to the grid's table, or to null.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbbTK_TUDONG__TK_CHON.Text.Trim().Equals(""))
                return;

            DataTable check = supportDR.m_getData.GetDataTableBySql("select \"MA_BIEU\"  from \"TK_TUDONG\" where \"MA_BIEU\" = '" + EscapeSqlText(this.MA_DM_BAOCAO) +
                                                                "' and \"TK_CHON\" = '" + EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text.Trim()) + "' ");
            if(check.Rows.Count == 0)
            {
                insertTK_TUDONG();
                cbbTK_TUDONG__TK_CHON.Items.Add(cbbTK_TUDONG__TK_CHON.Text);
            }
            else if (check.Rows.Count != 0)
                updateTK_TUDONG();
            // checkMA_TK can change the combo text and rebind the grid before tblTK_TUDONG is
            // taken from it.
            if (ckTK_TUDONG.Checked == true && checkMA_TK() == true) //cap nhat cho dgr_TK_TUDONG neu check la tu dong
                tblTK_TUDONG = (DataTable)dgr_TK_TUDONG.DataSource;
            else tblTK_TUDONG = null;
        }        

        /// <summary>
        /// Scans dgr for rows with DM_LQUAN equal to DM_TK. The first such row with a null or empty
        /// MA_VALUE ends the scan with false. A single value with no comma that exists in the combo
        /// list is selected and bound, giving true. "111" in the list returns true, while "111,112"
        /// is skipped and the scan goes on.
        /// </summary>
        bool checkMA_TK()
        {
            for (int i = 0; i < dgr.Rows.Count; i++)
            {
                if (dgr["DM_LQUAN", i].Value.ToString().Equals("DM_TK"))
                {
                    if (dgr["MA_VALUE", i].Value != null && !dgr["MA_VALUE", i].Value.Equals(""))
                    {
                        if (!dgr["MA_VALUE", i].Value.ToString().Contains(","))
                        {
                            if (checkItemTKinCbbTuy_chon(dgr["MA_VALUE", i].Value.ToString()))
                            {
                                cbbTK_TUDONG__TK_CHON.Text = dgr["MA_VALUE", i].Value.ToString();
                                binGridTK_TUDONG();
                                return true;
                            }
                        }
                    }
                    else return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Case-insensitive through ToLower on both sides, so "tk01" matches an item "TK01".
        /// </summary>
        bool checkItemTKinCbbTuy_chon(string valueTK)
        {
            for (int i = 0; i < cbbTK_TUDONG__TK_CHON.Items.Count; i++)
            {
                if (cbbTK_TUDONG__TK_CHON.Items[i].ToString().ToLower().Equals(valueTK.ToLower()))
                    return true;
            }
            return false;
        }     

        /// <summary>
        /// A text already in the combo list, ignoring case, does nothing. A new one only resets the
        /// grid and the Save button; the item joins the list when btnSave_Click inserts it.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cbbTK_TUDONG__TK_CHON.Items.Count; i++)
            {
                if (cbbTK_TUDONG__TK_CHON.Text.ToLower().Equals(cbbTK_TUDONG__TK_CHON.Items[i].ToString().ToLower()))
                    return;
            }
            loadWithCbbNull();
            if (!cbbTK_TUDONG__TK_CHON.Text.Trim().Equals(""))
                btnSave.Enabled = true;
            else btnSave.Enabled = false;
            setColorCol();
        }

        /// <summary>
        /// The first three columns are read-only and the rest are editable with a white background;
        /// there must be at least three columns or Columns[2] throws.
        /// </summary>
        void setColorCol()
        {
            dgr_TK_TUDONG.ReadOnly = false;
            dgr_TK_TUDONG.Columns[0].ReadOnly = true;
            dgr_TK_TUDONG.Columns[1].ReadOnly = true;
            dgr_TK_TUDONG.Columns[2].ReadOnly = true;
            for (int i = 0; i < dgr_TK_TUDONG.Columns.Count; i++)
            {
                if ((i != 0) && (i != 1) && (i != 2))
                {
                    dgr_TK_TUDONG.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Deletes every stored row for this report and choice, then drops the choice from the list
        /// and resets the grid; errors go to WELTADOR.ExceptionHandler.Process.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!cbbTK_TUDONG__TK_CHON.Text.Trim().Equals(""))
                    supportDR.m_updateData.Delete("TK_TUDONG", " \"MA_BIEU\" = '" + EscapeSqlText(this.MA_DM_BAOCAO) + "' and \"TK_CHON\" = '" + EscapeSqlText(cbbTK_TUDONG__TK_CHON.Text.Trim()) + "' ");
                cbbTK_TUDONG__TK_CHON.Items.Remove(cbbTK_TUDONG__TK_CHON.Text.Trim());
                loadWithCbbNull();
            }
            catch (Exception exp)
            {
                WELTADOR.ExceptionHandler.Process(exp);
            }
        }

        /// <summary>
        /// When checked, the modal dialog decides the final state through isCapNhat, so closing it
        /// without saving can clear the box; unchecking writes CAPNHAT_CHUCDANH = false for this
        /// report directly.
        /// </summary>
        private void ifS2008_Cb_CapNhatChucDanh_Click(object sender, EventArgs e)
        {
            if (ifS2008_Cb_CapNhatChucDanh.Checked)
            {
                frmChucDanhBieu frm = new frmChucDanhBieu(this.MA_DM_BAOCAO);
                frm.ShowDialog();
                ifS2008_Cb_CapNhatChucDanh.Checked = frm.isCapNhat;
            }
            else
            {
                string ssql = "update \"DM_BAOCAO\" set \"CAPNHAT_CHUCDANH\" = false where \"KEY\" = '"+EscapeSqlText(this.MA_DM_BAOCAO)+"'";
                this.supportDR.m_updateData.UpdateBySql(ssql);
            }
        }

        private void btnGraPhics_Click(object sender, EventArgs e)
        {
            // blXemBieuDo is raised only for the length of the toolbar save call, so that save
            // path can tell a chart preview from a plain save.
            this.blXemBieuDo = true;
            this.toolbar_tbbtnSave_Click(null,null);
            this.blXemBieuDo = false;
        }

        private void btnXem_Click(object sender, EventArgs e)
        {

        }

        private void ifS2008_GroupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void ifS2008_CheckBox6_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN_CheckedChanged(object sender, EventArgs e)
        {
            // Copies this check box's state into frmRpViewer.isOkGOP_MA_LOAI_MA_LOAIKHOAN.
            if (this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN.Checked)
                frmRpViewer.isOkGOP_MA_LOAI_MA_LOAIKHOAN = true;
            else frmRpViewer.isOkGOP_MA_LOAI_MA_LOAIKHOAN = false;
        }

        private void ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC_CheckedChanged(object sender, EventArgs e)
        {
            // Copies this check box's state into frmRpViewer.isOkGOP_MA_MUC_MA_TMUC.
            if (this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC.Checked)
                frmRpViewer.isOkGOP_MA_MUC_MA_TMUC = true;
            else frmRpViewer.isOkGOP_MA_MUC_MA_TMUC = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base form
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
