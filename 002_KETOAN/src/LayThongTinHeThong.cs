/*
 * Fetches the current unit's record from the DONVI table in the system database and copies it into
 * a caller's hashtable keyed by column name. It then adds MADUAN and MACHUONG from the shared
 * settings table m_htBienht.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace KETOAN
{
    public class LayThongTinHeThong
    {
        /// <summary>
        /// Read once when the object is created, so a later change to the shared unit code is not
        /// seen by this instance.
        /// </summary>
        private string madonvi = IFS2008_Controls.frmParent.m_strMaDV;
        public LayThongTinHeThong()
        { }
       
        /// <summary>
        /// Any failure yields an empty table with no columns, which GetDonVi treats as nothing to
        /// copy.
        /// </summary>
        private System.Data.DataTable GetDonViAsDataTable()
        {
            try
            {
                // A null unit code becomes empty, and single quotes are doubled so the value stays
                // inside the SQL string literal.
                string strSql = "SELECT \"MA_DONVI\", \"TEN_DONVI\", \"MA_DB\", \"MA_LHDV\", \"TEN_DONVI_CQ\",\"MASO_DV_SDNS\", \"DIACHI\", \"SO_DT\", \"FAX\", \"MASOTHUE_VAT\", \"TK_NGANSACH_KB\",\"TEN_KHOBAC\", \"THUMUC\", \"MA_DIABAN_HC\", \"TEN_GIAMDOC_TTDV\",\"KETOAN_TRUONG\", \"THU_QUY\",\"KETOAN\",\"TEN_NLB\" AS \"NGUOILAPPHIEU\",\"CHUCDANH_NLB\",\"CHUCDANH_KTT\",\"CHUCDANH_GD\",\"TEN_NLB\"  FROM \"DONVI\"  where \"MA_DONVI\" = '" + (madonvi ?? "").Replace("'", "''") + "'";
                return (new IFS2008_DataAccess.CGetData(IFS2008_Controls.frmParent.m_strConDBSYS).GetDataTableBySql(strSql));
            }
            catch { return new DataTable(); }
        }
        /// <summary>
        /// Copies the first row's cells as strings and stops at the first column name already
        /// present as a key. A result with columns but no rows throws at Rows[0].
        /// </summary>
        public void GetDonVi(ref System.Collections.Hashtable htb)
        {
            DataTable dtDonvi = GetDonViAsDataTable();
            for (int icolumn = 0; icolumn < dtDonvi.Columns.Count; icolumn++)
            {
                if(htb.Contains(dtDonvi.Columns[icolumn].ColumnName))
                    break;
                htb.Add(dtDonvi.Columns[icolumn].ColumnName, dtDonvi.Rows[0][icolumn].ToString());
            }
            try
            {
                // If either setting is missing, the catch fills whichever key is still absent with
                // its setting when present, else an empty string. A key already added is kept.
                htb.Add("MADUAN", IFS2008_Controls.frmParent.m_htBienht["DEFA_MADUAN"].ToString());
                htb.Add("MACHUONG", IFS2008_Controls.frmParent.m_htBienht["DEFA_MACHUONG"].ToString());
            }
            catch
            {
                if (!htb.Contains("MADUAN"))
                    htb.Add("MADUAN", "");
                if (!htb.Contains("MACHUONG"))
                    htb.Add("MACHUONG", IFS2008_Controls.frmParent.m_htBienht == null ? "" : Convert.ToString(IFS2008_Controls.frmParent.m_htBienht["DEFA_MACHUONG"]));
            }
        }
    }
}
