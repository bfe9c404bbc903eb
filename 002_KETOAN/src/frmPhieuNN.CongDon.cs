/*
 * Part of the voucher form that prepares rows for printing and handles a few of its controls.
 * CongDon first passes fund and expenditure code columns of every row through Cut4KiTuKMCP. When
 * cbGopNoiDungKinhTe is checked and key columns are given, it merges rows that SS reports as
 * matching, summing their amounts into the first such row. ConvertToDecimal and
 * ConverColumnStringToNumber turn numeric text into decimals in place. The remaining handlers open
 * the title-update form, start voucher loading and release designer components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IFS2008_Controls;
using IFS2008_DataAccess;
using Npgsql;
using System.Windows.Forms;
using IFS2008_Util;
using System.Data.SqlClient;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        #region CONGDON
        /// <summary>
        /// Cập nhật lại nội dung kinh tế
        /// </summary>
        private DataTable CongDon(string[] arcol, string ColSOTIEN, DataTable dtTable)
        {
           
            try
            {
               
               
                for (int j = 0; j < dtTable.Rows.Count; j++)
                {
                    Cut4KiTuKMCP(dtTable.Rows[j], "NVON");
                    Cut4KiTuKMCP(dtTable.Rows[j], "MA_NVON");
                    // The _CK columns are only processed when isGiayRutDuToanThuong is false.
                    if (!isGiayRutDuToanThuong)
                    {
                        Cut4KiTuKMCP(dtTable.Rows[j], "NVON_CK");
                    }

                    if (cbGopNoiDungKinhTe.Checked)
                    {
                        Cut4KiTuKMCP(dtTable.Rows[j], "KMCP");
                        Cut4KiTuKMCP(dtTable.Rows[j], "MA_KMCP");
                        if (!isGiayRutDuToanThuong)
                        {
                            Cut4KiTuKMCP(dtTable.Rows[j], "KMCP_CK");
                        }
                    }
                }
                // Without the merge option, only the per-row code processing above is applied.
                if (!cbGopNoiDungKinhTe.Checked) return dtTable;
                if (arcol != null && arcol.Length > 0)
                {
                    // The working column marks each row as kept ("0") or absorbed ("1"). It starts
                    // as DBNull, which never equals "1".
                    dtTable.Columns.Add("Tem", System.Type.GetType("System.String"));
                    for (int j = 0; j < dtTable.Rows.Count; j += 1)
                    {                       
                        if (dtTable.Rows[j]["Tem"].ToString() != "1")
                        {
                            dtTable.Rows[j]["Tem"] = "0";
                            dtTable.Rows[j]["Tem"] = "0";
                            //Lặp cộng dồn khi gặp dòng dữ liệu giống nhau
                            for (int k = j + 1; k < dtTable.Rows.Count; k++)
                            {
                                // Only rows after j are compared, so the first row of each
                                // matching group keeps its position and receives the totals.
                                if (dtTable.Rows[k]["Tem"].ToString() != "1" && SS(arcol, dtTable.Rows[j], dtTable.Rows[k]))
                                {

                                    // SỐ TIỀN
                                    //VNĐ : SO_TIEN  - GRDT/GRTT/GRCP
                                    //Ngoại tệ: NGOAI_TE - GRNT

                                    if (dtTable.Rows[k][ColSOTIEN] != null && dtTable.Rows[k][ColSOTIEN] != DBNull.Value && dtTable.Rows[k][ColSOTIEN].ToString() != "")
                                    {
                                        // The kept row's amount is converted from its text. If
                                        // that cell is empty, the conversion throws and the catch
                                        // below returns the table merged only up to that point.
                                        dtTable.Rows[j][ColSOTIEN] = System.Convert.ToDecimal(dtTable.Rows[j][ColSOTIEN].ToString()) + System.Convert.ToDecimal(dtTable.Rows[k][ColSOTIEN]);

                                    }
                                    //Trường hợp xét ColSOTIEN == SO_TIEN mà trên từng dòng đang xét lại có trường NGOAI_TE thì phải cộng them trường ngoại tệ trong
                                    //Mục đích để có thể hỗ trợ in đồng thời Giấy rút dự toán có ngoại tệ khi có trường đó.
                                    if (ColSOTIEN == "SO_TIEN")
                                    {
                                        // When the amount column is SO_TIEN and NGOAI_TE also
                                        // exists, the foreign-currency value is summed as well, so
                                        // both amounts stay consistent on the merged row.
                                        if (dtTable.Columns.Contains("NGOAI_TE") && dtTable.Rows[k]["NGOAI_TE"] != null && dtTable.Rows[k]["NGOAI_TE"] != DBNull.Value && dtTable.Rows[k]["NGOAI_TE"].ToString() != "")
                                        {
                                            dtTable.Rows[j]["NGOAI_TE"] = System.Convert.ToDecimal(dtTable.Rows[j]["NGOAI_TE"]) + System.Convert.ToDecimal(dtTable.Rows[k]["NGOAI_TE"]);

                                        }
                                    }
                                    if (ColSOTIEN == "NGOAI_TE")
                                    {
                                        if (dtTable.Columns.Contains("SO_TIEN") && dtTable.Rows[k]["SO_TIEN"] != null && dtTable.Rows[k]["SO_TIEN"] != DBNull.Value && dtTable.Rows[k]["SO_TIEN"].ToString() != "")
                                        {
                                            dtTable.Rows[j]["SO_TIEN"] = System.Convert.ToDecimal(dtTable.Rows[j]["SO_TIEN"]) + System.Convert.ToDecimal(dtTable.Rows[k]["SO_TIEN"]);

                                        }
                                    }

                                    dtTable.Rows[k]["Tem"] = "1";
                                    // RemoveAt shifts later rows down by one, so k is decremented
                                    // to re-check the row that moved into slot k.
                                    dtTable.Rows.RemoveAt(k);
                                   //Xóa dòng có chỉ số k sau đó duyệt lại dòng có chỉ số k-1 để thực hiện tương tự
                                    k--;
                                }
                            }  
                        }
                    }
                    // ToTable copies the rows marked "0" into a new table, and that copy is what
                    // the method returns.
                    DataView dvtmp = new DataView(dtTable, "Tem = '0'", "", DataViewRowState.CurrentRows);
                    dtTable = dvtmp.ToTable();
                    dtTable.Columns.Remove("Tem");
                }
                // Runs when no key columns were given, removing any Tem column the input already
                // had.
                if (dtTable.Columns.Contains("Tem"))
                    dtTable.Columns.Remove("Tem");
            }
            catch (Exception ex)
            {
                // Errors are only reported here, and the method still returns dtTable in whatever
                // state it reached.
                WELTADOR.ExceptionHandler.Process(ex);
            } 
            return dtTable;
        }
        #endregion
        private decimal ConvertToDecimal(object obj)
        {
            // ReplaceSotheoHeThong is applied to the value before Convert.ToDecimal parses it.
            return System.Convert.ToDecimal(IFS2008_Controls.IFS2008_TextBoxNumber.ReplaceSotheoHeThong(obj));
        }
       
        /// <summary>
        /// Listed columns missing from the table are skipped. A null table throws immediately.
        /// </summary>
        private void ConverColumnStringToNumber(ref System.Data.DataTable dtSource,params string[] ColumnsName)
        {
            if (dtSource == null) throw new Exception("dtSource khong the =null");
            for (int i = 0; i < dtSource.Rows.Count; i++)
            {

                foreach (string ctrName in ColumnsName)
                {
                    if (dtSource.Columns.Contains(ctrName))
                    {
                        dtSource.Rows[i][ctrName] = ConvertToDecimal(dtSource.Rows[i][ctrName]);
                    }
                }
            }

        }
        private void cbCapNhatChucDanh_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCapNhatChucDanh.Checked)
            {                
                // Show is non-modal, so _hstChucDanh is read from the form right after it opens,
                // not when it closes.
                frmCapNhatChucDanh frm = new frmCapNhatChucDanh();
                frm.hstChucDanh = hstChucDanh;
                frm.MdiParent = this.ParentForm;
                frm.Show();               
                _hstChucDanh = frm.hstChucDanh;
            }
            else
            {
                // Unchecking only clears the static flag on frmPrintPreview.
                frmPrintPreview.isCapNhatChucDanh = false;
            }

        }      
        private void btn_KetXuatKB_Click(object sender, EventArgs e)
        {
            // Delegates to loadXemChungTu, passing false.
            this.loadXemChungTu(false);
        }
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup: components is released only on an explicit dispose,
            // before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
               
    }
}
