/*
 * Loads the list of treasuries: the DM_DTPN rows with PARENT 'NHKB', read when the object is
 * built. The table is kept in tbKHOBAC and indexed in stlKhobac.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data;
using IFS2008_DataAccess;
using IFS2008_Controls;

namespace KETOAN
{
    public class GetKhobac
    {
        /// <summary>
        /// Keyed by trimmed upper-case MA_DTPN; the value is SO_TAIKHOAN + "@~" + TEN_KHOBAC.
        /// </summary>
        public SortedList stlKhobac;
        public DataTable tbKHOBAC;
        private CGetData m_getdata;
        public GetKhobac()
        {
            // Loading runs once here, so a new instance is needed to reload.
            this.m_getdata = new CGetData(frmParent.m_strCon);
            getkhobac();
        }

        private void getkhobac()
        {
            string sqlstr =
                "SELECT \"MA_DTPN\",\"SO_TAIKHOAN\", \"TEN_KHOBAC\" " +
                "FROM \"DM_DTPN\" where \"PARENT\" = 'NHKB';";

            this.tbKHOBAC = new DataTable();
            this.stlKhobac = new SortedList();
            // Any error is swallowed and leaves an empty or partly filled list.
            try
            {
                this.tbKHOBAC = m_getdata.GetDataTableBySql(sqlstr);
                if (this.tbKHOBAC.Rows.Count > 0)
                {
                    foreach (DataRow tbKHOBACRow in this.tbKHOBAC.Rows)
                    {
                        // Blank codes are skipped, and for a repeated code only its first row is
                        // kept.
                        if (tbKHOBACRow["MA_DTPN"] != DBNull.Value
                            && !tbKHOBACRow["MA_DTPN"].ToString().Trim().Equals("")
                            && !this.stlKhobac.Contains(tbKHOBACRow["MA_DTPN"].ToString().Trim().ToUpper()))
                            this.stlKhobac.Add(tbKHOBACRow["MA_DTPN"].ToString().Trim().ToUpper(), tbKHOBACRow["SO_TAIKHOAN"].ToString() + "@~" + tbKHOBACRow["TEN_KHOBAC"].ToString());
                    }
                }
            }
            catch { }
        }
    }
}
