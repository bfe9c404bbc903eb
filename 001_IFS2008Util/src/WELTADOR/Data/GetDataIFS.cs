/*
 * Runs read queries, and a few writes, against an accounting database reached through Npgsql,
 * whose SQL uses PostgreSQL syntax (~, ||, limit, notnull). Almost every method builds one SQL
 * string by concatenation, double-quotes each table and column name, and escapes values with
 * SqlText or names with SqlName. The string then goes to the shared reader m_getData, which
 * returns a DataTable or a single value, and the method hands that back with little or no
 * reshaping. Document numbering is the one multi-step flow: GetLastSoCTU reads DM_SOCTU for the
 * current year and unit and seeds a starting number through InsertLAST_CTU, and UpdateLAST_CTU
 * later writes the new number inside the caller's transaction. Several methods read static state
 * on frmParent: the connection string, the report year m_strNamBC and the member unit code
 * m_strMaDVthanhvien.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using IFS2008_DataAccess;
using System.Data;
using IFS2008_Controls;
using IFS2008_Util;
using System.Windows.Forms;
using Npgsql;
namespace WELTADOR.Data
{
    public partial class GetDataIFS
    {
        private String PP_GVON;
        private bool TINH_THEO_KHO;
        #region "Khai Bao CLASS"
        /// <summary>
        /// Shared reader used by most query methods. Each of them builds a SQL string and passes it
        /// to GetDataTableBySql, GetDataAsString, GetDataAsInt, GetDataAsDouble or
        /// GetColAsArrayList. GetNextID and GetDonVi build their own readers instead.
        /// </summary>
        private IFS2008_DataAccess.CGetData m_getData = null;
        /// <summary>
        /// Writer used by only two methods: InsertLAST_CTU through Insert and UpdateLAST_CTU
        /// through ExecuteQuery.
        /// </summary>
        private IFS2008_DataAccess.CUpdateData m_updateData = null;

        /// <summary>
        /// Builds both the reader and the writer from frmParent.m_strCon, so that static connection
        /// string must already be set when an instance is created.
        /// </summary>
        public GetDataIFS()
        {
            m_getData = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
            m_updateData = new IFS2008_DataAccess.CUpdateData(frmParent.m_strCon);
        }
        /// <summary>
        /// Shares the caller's reader, so queries run wherever that reader points. The writer is
        /// still built from frmParent.m_strCon, so inserts and updates follow the static connection
        /// string.
        /// </summary>
        public GetDataIFS(IFS2008_DataAccess.CGetData getData)
        {
            m_getData = getData;
            m_updateData = new IFS2008_DataAccess.CUpdateData(frmParent.m_strCon);
        }
        /// <summary>
        /// Uses both objects exactly as given. Neither is checked, so a null reader only shows up
        /// as a NullReferenceException on the first query.
        /// </summary>
        public GetDataIFS(IFS2008_DataAccess.CGetData getData, IFS2008_DataAccess.CUpdateData updateData)
        {
            m_getData = getData;
            m_updateData = updateData;
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal: it's becomes
        /// it''s. A null input returns null, and C# string concatenation turns that into nothing,
        /// so the literal ends up as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles every double quote so the text can sit inside "..." as a quoted identifier: a"b
        /// becomes a""b. Callers always wrap the result in double quotes, so PostgreSQL matches the
        /// name with its exact case.
        /// </summary>
        private static string SqlName(string name)
        {
            return name == null ? null : name.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Lấy tỷ giá
        /// </summary>
        public decimal GetTiGiaHT(object maNTE)
        {
            // Reads the system exchange rate TYGIA_HT of one currency code from DM_TTE and
            // converts the returned text with ConvertIFS.ToDecimal. ToString is called on maNTE,
            // so it must not be null.
            string sql = "SELECT \"TYGIA_HT\" FROM \"DM_TTE\" where \"MA_NTE\" = '" + SqlText(maNTE.ToString()) + "'";
            string strGTHT = m_getData.GetDataAsString(sql);

            return ConvertIFS.ToDecimal(strGTHT);
        }

        #region "Hàng hóa"

        /// <summary>
        /// Returns the code and name of every DM_LQ1 row, sorted by code. GetDM_LQ3, GetDM_LQ4 and
        /// GetDM_LQ5 below have the same shape for their own tables.
        /// </summary>
        public System.Data.DataTable GetDM_LQ1()
        {
            string sql = "SELECT \"MA_LQ1\", \"TEN_LQ1\" FROM \"DM_LQ1\" ORDER BY \"MA_LQ1\"";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_LQ3()
        {
            string sql = "SELECT \"MA_LQ3\", \"TEN_LQ3\" FROM \"DM_LQ3\" ORDER BY \"MA_LQ3\"";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_LQ4()
        {
            string sql = "SELECT \"MA_LQ4\", \"TEN_LQ4\" FROM \"DM_LQ4\" ORDER BY \"MA_LQ4\"";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_LQ5()
        {
            string sql = "SELECT \"MA_LQ5\", \"TEN_LQ5\" FROM \"DM_LQ5\" ORDER BY \"MA_LQ5\"";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_DUAN()
        {
            // Keeps only rows whose SPLITS matches 'false'; PostgreSQL casts the quoted literal to
            // the column's type. GetDM_HMGN, GetDM_HMCT and GetDM_HMDA use the same filter. None
            // of the four sorts, so row order is whatever the database returns.
            string sql = "SELECT \"MA_DUAN\", \"TEN_DUAN\" FROM \"DM_DUAN\" where \"SPLITS\"='false'";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_HMGN()
        {
            string sql = "SELECT \"MA_HMGN\", \"TEN_HMGN\" FROM \"DM_HMGN\" where \"SPLITS\"='false'";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_HMCT()
        {
            string sql = "SELECT \"MA_HMCT\", \"TEN_HMCT\" FROM \"DM_HMCT\" where \"SPLITS\"='false'";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_HMDA()
        {
            string sql = "SELECT \"MA_HMDA\", \"TEN_HMDA\" FROM \"DM_HMDA\" where \"SPLITS\"='false'";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_LHHDV()
        {
            // Returns every DM_LHHDV row, unfiltered, together with its SPLITS and READONLY flags,
            // so the caller decides which rows to show or lock.
            string sql = "SELECT \"MA_LHHDV\", \"TEN_LHHDV\", \"NAME\", \"SPLITS\", \"READONLY\" FROM \"DM_LHHDV\"";
            return m_getData.GetDataTableBySql(sql);
        }

        public System.Data.DataTable GetDM_PTNX()
        {
            System.Data.DataTable dt = null;
            // Each DM_PTNX row carries a warehouse, an import/export flag, a DINHKHOAN value and
            // six groups of TK_NOn, TK_COn and CONGTHUCn columns, numbered 1 to 6. This overload
            // returns every row.
            String sql = "SELECT \"MA_PTNX\", \"TEN_PTNX\", \"MA_KHO\", \"ID\", \"NHAP_XUAT\", \"DINHKHOAN\", " +
                "\"TK_NO1\", \"TK_CO1\", \"CONGTHUC1\", \"TK_NO2\", \"TK_CO2\", \"CONGTHUC2\", \"TK_NO3\", " +
                "\"TK_CO3\", \"CONGTHUC3\", \"TK_NO4\", \"TK_CO4\", \"CONGTHUC4\", \"TK_NO5\", \"TK_CO5\", " +
                "\"CONGTHUC5\", \"TK_NO6\", \"TK_CO6\", \"CONGTHUC6\", \"READONLY\" FROM \"DM_PTNX\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetDM_PTNX(char NhapXuat)
        {
            System.Data.DataTable dt = null;
            // Filters on NHAP_XUAT equal to the uppercased character, so 'n' and 'N' pick the same
            // rows. The three filtered overloads list MA_PTNX twice in the select list; the
            // unfiltered one lists it once.
            String sql = "SELECT \"MA_PTNX\", \"TEN_PTNX\", \"MA_PTNX\", \"MA_KHO\", \"ID\", \"NHAP_XUAT\", \"DINHKHOAN\", " +
                "\"TK_NO1\", \"TK_CO1\", \"CONGTHUC1\", \"TK_NO2\", \"TK_CO2\", \"CONGTHUC2\", \"TK_NO3\", " +
                "\"TK_CO3\", \"CONGTHUC3\", \"TK_NO4\", \"TK_CO4\", \"CONGTHUC4\", \"TK_NO5\", \"TK_CO5\", " +
                "\"CONGTHUC5\", \"TK_NO6\", \"TK_CO6\", \"CONGTHUC6\", \"READONLY\" FROM \"DM_PTNX\" where \"NHAP_XUAT\" = '" +
                SqlText(NhapXuat.ToString().ToUpper()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetDM_PTNX(string where)
        {
            System.Data.DataTable dt = null;
            // The where text is appended verbatim after WHERE. Any literal inside it must already
            // be quoted and escaped by the caller, because SqlText is private to this class. An
            // example fragment is "MA_KHO" = 'K1'.
            String sql = "SELECT \"MA_PTNX\", \"TEN_PTNX\", \"MA_PTNX\", \"MA_KHO\", \"ID\", \"NHAP_XUAT\", \"DINHKHOAN\", " +
                "\"TK_NO1\", \"TK_CO1\", \"CONGTHUC1\", \"TK_NO2\", \"TK_CO2\", \"CONGTHUC2\", \"TK_NO3\", " +
                "\"TK_CO3\", \"CONGTHUC3\", \"TK_NO4\", \"TK_CO4\", \"CONGTHUC4\", \"TK_NO5\", \"TK_CO5\", " +
                "\"CONGTHUC5\", \"TK_NO6\", \"TK_CO6\", \"CONGTHUC6\", \"READONLY\" FROM \"DM_PTNX\" where " +
                where;

            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetDM_PTNX_ByNhom(String strNhom)
        {
            System.Data.DataTable dt = null;
            // Filters on the group column MA_NPTNX with the escaped group code. An unknown code
            // gives an empty table.
            String sql = "SELECT \"MA_PTNX\", \"TEN_PTNX\", \"MA_PTNX\", \"MA_KHO\", \"ID\", \"NHAP_XUAT\", \"DINHKHOAN\", " +
              "\"TK_NO1\", \"TK_CO1\", \"CONGTHUC1\", \"TK_NO2\", \"TK_CO2\", \"CONGTHUC2\", \"TK_NO3\", " +
              "\"TK_CO3\", \"CONGTHUC3\", \"TK_NO4\", \"TK_CO4\", \"CONGTHUC4\", \"TK_NO5\", \"TK_CO5\", " +
              "\"CONGTHUC5\", \"TK_NO6\", \"TK_CO6\", \"CONGTHUC6\", \"READONLY\" FROM \"DM_PTNX\" where \"MA_NPTNX\" = '"
              + SqlText(strNhom) + "'";

            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetDM_THUE()
        {
            System.Data.DataTable dt = null;
            // Returns every tax code with its rate THUE_XUAT and the VAT_TTIEP flag, without
            // filtering or sorting.
            String sql = "SELECT \"MA_THUE\", \"TEN_THUE\", \"THUE_XUAT\", \"VAT_TTIEP\" FROM \"DM_THUE\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_THUE(bool isDauVao)
        {
            System.Data.DataTable dt = null;
            // isDauVao.ToString() yields True or False, and PostgreSQL reads either as a boolean
            // inside quotes. Codes starting with TS are left out. For example, GetDM_THUE(true)
            // filters on VAT_DAUVAO = 'True' and MA_THUE NOT LIKE 'TS%'.
            string sql = "SELECT \"MA_THUE\", \"TEN_THUE\", \"THUE_XUAT\", \"VAT_TTIEP\" FROM \"DM_THUE\"" + 
                "where \"VAT_DAUVAO\" = '" + isDauVao.ToString() + "'  and \"MA_THUE\" NOT LIKE 'TS%'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_THUE(bool isDauVao, string where)
        {
            System.Data.DataTable dt = null;
            // Keeps the same VAT_DAUVAO filter, but the caller's fragment replaces the TS
            // exclusion and is joined with AND. An empty fragment therefore leaves a dangling AND.
            string sql="SELECT \"MA_THUE\", \"TEN_THUE\", \"THUE_XUAT\", \"VAT_TTIEP\" FROM \"DM_THUE\"" +
                "where \"VAT_DAUVAO\" = '" + isDauVao.ToString() + "'  and " + where;
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_THUE_By_MA_THUE(object maThue)
        {
            System.Data.DataTable dt = null;
            // Returns the full definition of one tax code, including its basis, price type,
            // formula and flags for adding import and special consumption tax. An unknown code
            // gives an empty table.
            string sql = "SELECT \"MA_THUE\", \"TEN_THUE\", \"VAT_DAUVAO\", \"VAT_TTIEP\", \"COSOTINH\", \"LOAIGIAVAT\"" +
                ", \"CONG_TNK\", \"CONG_TTTDB\", \"THUE_XUAT\", \"CONGTHUC\", \"DSO_VAT\", \"READONLY\" " +
                "FROM \"DM_THUE\"" +
                "where \"MA_THUE\" = '" + SqlText(maThue.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public decimal GetTHUE_XUATByMA_THUE(object maThue)
        {
            string sql = "SELECT \"THUE_XUAT\" FROM \"DM_THUE\"" +
                " where \"MA_THUE\" = '" + SqlText(maThue.ToString()) + "'";
            // Reads the rate as text so it can be parsed below, instead of relying on the reader
            // to convert it.
            string strThueXuat = m_getData.GetDataAsString(sql);
            decimal thueSuat = 0;
            // Any parse failure, such as an empty or non-numeric result, is swallowed and the rate
            // stays 0. Callers cannot tell a missing code from a real zero rate.
            try { thueSuat = decimal.Parse(strThueXuat); }
            catch { }

            return thueSuat;
        }

        public System.Data.DataTable GetDM_CTGS()
        {
            System.Data.DataTable dt = null;
            // Returns every DM_CTGS row with its number, date, title and NAME, unfiltered.
            String sql = "SELECT \"SO_CTGS\", \"NGAY_CTGS\", \"TEN_CTGS\", \"NAME\" FROM \"DM_CTGS\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        /// <summary>
        /// Lấy chứng từ gốc theo số chứng từ và ngày chứng từ
        /// </summary>
        public System.Data.DataTable GetDM_CTGS(object soCTGS, DateTime ngayCTGS)
        {
            System.Data.DataTable dt = null;
            // The date is inserted through ToShortDateString, so the literal follows the current
            // culture's short date pattern. The database must read dates in that same order for
            // the match to work.
            String sql = "SELECT \"SO_CTGS\", \"NGAY_CTGS\", \"TEN_CTGS\", \"NAME\" FROM \"DM_CTGS\" " +
                "where \"SO_CTGS\" = '" + SqlText(soCTGS.ToString()) + "' AND \"NGAY_CTGS\" = '" + ngayCTGS.ToShortDateString() + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public DataTable GetDM_PBAN()
        {
            DataTable dt = null;
            // Returns every DM_PBAN row, sorted by code, with its READONLY flag.
            String sql = "SELECT \"MA_PBAN\", \"TEN_PBAN\", \"NAME\", \"READONLY\" FROM \"DM_PBAN\" ORDER BY \"MA_PBAN\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetDM_HHOA()
        {
            System.Data.DataTable dt = null;
            // Returns items from DM_HHOA whose SPLITS matches 'false', sorted by code. GetDM_CCDC
            // below returns the same columns from DM_CCDC; the two tables are handled by parallel
            // method pairs throughout this region.
            String sql = "SELECT \"MA_VTU\", \"TEN_VTU\", \"TONTHEOLO\", \"NAME\" FROM \"DM_HHOA\" where \"SPLITS\" = 'false' order by \"MA_VTU\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_CCDC()
        {
            System.Data.DataTable dt = null;
            String sql = "SELECT \"MA_VTU\", \"TEN_VTU\", \"TONTHEOLO\", \"NAME\" FROM \"DM_CCDC\" where \"SPLITS\" = 'false' order by \"MA_VTU\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_HHOA(object maVTU)
        {
            System.Data.DataTable dt = null;
            // Returns one item's base unit MA_DVT and ten alternate units DVT1..DVT10 with their
            // factors QUYDOI1..QUYDOI10. GetDVT_From_DM_HHOA reshapes this row into a unit list.
            String sql = "SELECT \"MA_VTU\", \"TEN_VTU\", \"NAME\", \"MA_DVT\", \"DVT1\", \"DVT2\", \"DVT3\", \"DVT4\", " +
                "\"DVT5\", \"DVT6\", \"DVT7\", \"DVT8\", \"DVT9\", \"DVT10\",  " +
                "\"QUYDOI1\", \"QUYDOI2\", \"QUYDOI3\", \"QUYDOI4\", \"QUYDOI5\", \"QUYDOI6\", \"QUYDOI7\", \"QUYDOI8\", " +
                "\"QUYDOI9\", \"QUYDOI10\" " +
                "FROM \"DM_HHOA\" where \"MA_VTU\" = '" + SqlText(maVTU.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_CCDC(object maVTU)
        {
            System.Data.DataTable dt = null;
            String sql = "SELECT \"MA_VTU\", \"TEN_VTU\", \"NAME\", \"MA_DVT\", \"DVT1\", \"DVT2\", \"DVT3\", \"DVT4\", " +
                "\"DVT5\", \"DVT6\", \"DVT7\", \"DVT8\", \"DVT9\", \"DVT10\",  " +
                "\"QUYDOI1\", \"QUYDOI2\", \"QUYDOI3\", \"QUYDOI4\", \"QUYDOI5\", \"QUYDOI6\", \"QUYDOI7\", \"QUYDOI8\", " +
                "\"QUYDOI9\", \"QUYDOI10\" " +
                "FROM \"DM_CCDC\" where \"MA_VTU\" = '" + SqlText(maVTU.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetDVT_From_DM_HHOA(object maVTU)
        {
            // Turns the single wide item row into a narrow table of (MA_DVT, QUYDOI) rows: base
            // unit first, then every alternate unit that has a name.
            System.Data.DataTable dt = GetDM_HHOA(maVTU);
            // An unknown item returns null, not an empty table, so callers must check for null
            // before touching Rows.
            if (dt.Rows.Count == 0)
                return null;
            System.Data.DataTable dtRet = new System.Data.DataTable();
            dtRet.Columns.Add("MA_DVT");
            dtRet.Columns.Add("QUYDOI", typeof(decimal));
            System.Data.DataRow newRow = null;
            newRow = dtRet.NewRow();
            newRow["MA_DVT"] = dt.Rows[0]["MA_DVT"];
            // The base unit always comes first with factor 1, so index 0 of the result is always
            // the item's own unit.
            newRow["QUYDOI"] = 1;
            dtRet.Rows.Add(newRow);
            // i runs 0 to 9 and maps to column suffixes 1 to 10. For example, i = 0 reads DVT1 and
            // QUYDOI1.
            for (int i = 0; i < 10; i++)
            {
                newRow = dtRet.NewRow();
                newRow["MA_DVT"] = dt.Rows[0]["DVT" + (i + 1).ToString()];
                newRow["QUYDOI"] = dt.Rows[0]["QUYDOI" + (i + 1).ToString()];
                // Units with a blank name are skipped; DBNull.ToString() is also empty, so null
                // units are skipped too. For example, MA_DVT "cai" with DVT1 "hop", QUYDOI1 12 and
                // the rest blank gives two rows: (cai, 1) and (hop, 12). The factor itself is not
                // checked.
                if (newRow["MA_DVT"].ToString().Trim().Length == 0)
                    continue;
                dtRet.Rows.Add(newRow);
            }            
            return dtRet;
        }
        public System.Data.DataTable GetDVT_From_DM_CCDC(object maVTU)
        {
            // Same reshaping as GetDVT_From_DM_HHOA, reading the item through GetDM_CCDC, so it
            // returns null for an unknown code and lists the base unit first.
            System.Data.DataTable dt = GetDM_CCDC(maVTU);
            if (dt.Rows.Count == 0)
                return null;
            System.Data.DataTable dtRet = new System.Data.DataTable();
            dtRet.Columns.Add("MA_DVT");
            dtRet.Columns.Add("QUYDOI", typeof(decimal));
            System.Data.DataRow newRow = null;
            newRow = dtRet.NewRow();
            newRow["MA_DVT"] = dt.Rows[0]["MA_DVT"];
            newRow["QUYDOI"] = 1;
            dtRet.Rows.Add(newRow);
            for (int i = 0; i < 10; i++)
            {
                newRow = dtRet.NewRow();
                newRow["MA_DVT"] = dt.Rows[0]["DVT" + (i + 1).ToString()];
                newRow["QUYDOI"] = dt.Rows[0]["QUYDOI" + (i + 1).ToString()];
                if (newRow["MA_DVT"].ToString().Trim().Length == 0)
                    continue;
                dtRet.Rows.Add(newRow);
            }
            return dtRet;
        }

        public String GetTEN_HHOA(object ma_VTU)
        {
            string ten_VTU = "";
            // Returns whatever GetDataAsString gives for TEN_VTU of one item. The starting "" is
            // replaced by that result.
            string sql = "SELECT \"TEN_VTU\" FROM \"DM_HHOA\" where \"MA_VTU\" = '" + SqlText(ma_VTU.ToString()) + "'";
            ten_VTU = m_getData.GetDataAsString(sql);

            return ten_VTU;
        }

        public System.Data.DataTable GetDM_HHOA_TK(object ma_VTU)
        {
            System.Data.DataTable dt = null;
            // Returns one item's posting accounts: cost of goods, revenue, discount, price
            // reduction and returns, in the columns TKGIAVON, TKDTHU, TKCKHAU, TKGGIA and TKHBBTL.
            String sql = "SELECT \"MA_VTU\", \"TEN_VTU\", \"NAME\", \"TKGIAVON\", \"TKDTHU\", \"TKCKHAU\", \"TKGGIA\", \"TKHBBTL\" " +
                " FROM \"DM_HHOA\" where \"MA_VTU\" = '" + SqlText(ma_VTU.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_CCDC_TK(object ma_VTU)
        {
            System.Data.DataTable dt = null;
            // Same account columns as GetDM_HHOA_TK, read from DM_CCDC.
            String sql = "SELECT \"MA_VTU\", \"TEN_VTU\", \"NAME\", \"TKGIAVON\", \"TKDTHU\", \"TKCKHAU\", \"TKGGIA\", \"TKHBBTL\" " +
                " FROM \"DM_CCDC\" where \"MA_VTU\" = '" + SqlText(ma_VTU.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public String GetMA_DVTByMA_VTU(object ma_VTU)
        {
            String ma_DVT = "";
            // Returns the base unit code of one item as text; the initial "" is overwritten by the
            // reader's result.
            string sql = "SELECT \"MA_DVT\" FROM \"DM_HHOA\" where \"MA_VTU\" = '" + SqlText(ma_VTU.ToString()) + "'";
            ma_DVT = m_getData.GetDataAsString(sql);

            return ma_DVT;
        }

        public DataTable DM_HHOA_Get_By_MA_VTU(object ma_VTU, params String[] colName)
        {
            DataTable dt = null;
            // Each requested column is double-quoted and escaped with SqlName, so names keep their
            // exact case.
            string sql = "SELECT ";
            foreach (string col in colName)
            {
                sql += "\"" + SqlName(col) + "\", ";
            }
            // Removes the trailing ", " left by the loop. This is only the separator when at least
            // one column was appended, so colName must hold at least one name.
            sql = sql.Substring(0, sql.Length - 2);
            sql += " FROM \"DM_HHOA\" where \"MA_VTU\" = '" + SqlText(ma_VTU.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable DM_CCDC_Get_By_MA_VTU(object ma_VTU, params String[] colName)
        {
            DataTable dt = null;
            string sql = "SELECT ";
            foreach (string col in colName)
            {
                sql += "\"" + SqlName(col) + "\", ";
            }
            sql = sql.Substring(0, sql.Length - 2);
            // Same variable-column select as DM_HHOA_Get_By_MA_VTU, read from DM_CCDC; it also
            // needs at least one column name.
            sql += " FROM \"DM_CCDC\" where \"MA_VTU\" = '" + SqlText(ma_VTU.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetDM_KMCP()
        {
            DataTable dt = null;
            // Returns cost items whose SPLITS matches 'false', sorted by code.
            String sql = "SELECT \"MA_KMCP\", \"TEN_KMCP\", \"NAME\" " +
                "FROM \"DM_KMCP\" where \"SPLITS\" = 'false' order by \"MA_KMCP\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public DataTable GetDM_DTTH()
        {
            DataTable dt = null;
            // Returns DM_DTTH rows whose SPLITS matches 'false', sorted by code.
            String sql = "SELECT \"MA_DTTH\", \"TEN_DTTH\", \"NAME\"  FROM \"DM_DTTH\" where \"SPLITS\" = 'false' order by \"MA_DTTH\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public DataTable GetDM_LQ2()
        {
            DataTable dt = null;
            // Returns DM_LQ2 rows whose SPLITS matches 'false', sorted by code. Unlike GetDM_LQ1
            // and the others above it, this one also returns NAME.
            String sql = "SELECT \"MA_LQ2\", \"TEN_LQ2\", \"NAME\"  FROM \"DM_LQ2\" where \"SPLITS\" = 'false' order by \"MA_LQ2\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public DataTable GetDTPhapNhan()
        {
            DataTable dt = null;
            // Returns partners whose SPLITS matches 'false', sorted by code, with their address
            // for display.
            String sql = "SELECT \"MA_DTPN\", \"TEN_DTPN\", \"NAME\", \"DIA_CHI\" FROM \"DM_DTPN\" where \"SPLITS\" = 'false' " +
                "order by \"MA_DTPN\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public DataTable GetDTPhapNhan(object key)
        {
            DataTable dt = null;
            // Returns the full record of one partner. The SPLITS = 'false' filter still applies,
            // so a code whose row has SPLITS true comes back as an empty table even though it
            // exists.
            String sql = "SELECT \"MA_DTPN\", \"TEN_DTPN\", \"NAME\", \"DIA_CHI\", \"DIEN_THOAI\", \"MASO_VAT\", " +
                "\"MA_PBAN\", \"SPLITS\", \"READONLY\", \"TEN_DONVI\", \"SO_CMT\", \"NOICAP_CMT\", " +
                "\"NGAYCAP_CMT\", \"SO_TAIKHOAN\", \"TEN_KHOBAC\", \"MASO_DV_SDNS\", \"MA_DIABAN_HC\", " +
                "\"MATK_LQ\", \"PARENT\", \"MA_KHOBAC\" FROM \"DM_DTPN\" " +
           " where \"SPLITS\" = 'false' and \"MA_DTPN\" = '" + SqlText(key.ToString()) + "' " +
                "order by \"MA_DTPN\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        #endregion

        #region "DM_NVU - DM_KHO"

        public System.Data.DataTable GetNghiepVu()
        {
            System.Data.DataTable dt = null;
            // Returns operations with a non-null code and ENABLED = '1', sorted by code.
            // GetALLDM_NVU applies the same filter with the account columns added.
            string sql = "SELECT \"MA_NVU\", \"TEN_NVU\", \"DM_NVU\".\"NAME\" FROM \"DM_NVU\" WHERE " +
                "\"MA_NVU\" notnull AND \"ENABLED\" ='1' order by \"MA_NVU\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_NVU()
        {
            System.Data.DataTable dt = null;
            // Keeps rows with SPLITS false, plus any row whose MA_NVU appears as another row's
            // PARENT, and then only those with ENABLED true. Parent rows therefore stay in the
            // list even when they have SPLITS set.
            string sql = "SELECT \"MA_NVU\", \"TEN_NVU\", \"DM_NVU\".\"NAME\", \"TK_NO\", \"TK_CO\", \"TKNB_NO\", " +
                "\"TKNB_CO\", \"DTPN_NO\", \"DTPN_CO\", \"KMCP_NO\", \"KMCP_CO\", \"DTTH_NO\", \"DTTH_CO\", " +
                "\"NVON_NO\", \"NVON_CO\", \"KCHI_NO\", \"KCHI_CO\", \"HDKT_NO\", \"HDKT_CO\", \"NTN_NO\", \"NTN_CO\"" +
                ",\"PARENT\" FROM \"DM_NVU\" " +
                " where (\"SPLITS\"=false or \"MA_NVU\" in " +
                "(select \"PARENT\" from \"DM_NVU\" where \"PARENT\" is not null)) " +
                "and \"ENABLED\"=True " +
                " order by \"MA_NVU\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public System.Data.DataTable GetDM_NVU(string where)
        {
            System.Data.DataTable dt = null;
            // The caller's fragment is the whole filter, with no ENABLED check added. ENABLED is
            // returned as a column so the caller can test it.
            string sql = "SELECT \"MA_NVU\", \"TEN_NVU\", \"DM_NVU\".\"NAME\", \"TK_NO\", \"TK_CO\", \"TKNB_NO\", " +
                "\"TKNB_CO\", \"DTPN_NO\", \"DTPN_CO\", \"KMCP_NO\", \"KMCP_CO\", \"DTTH_NO\", \"DTTH_CO\", " +
                "\"NVON_NO\", \"NVON_CO\", \"KCHI_NO\", \"KCHI_CO\", \"HDKT_NO\", \"HDKT_CO\", \"NTN_NO\", \"NTN_CO\"" +
                ",\"PARENT\",\"ENABLED\" FROM \"DM_NVU\" " +
                " where " + where + " order by \"MA_NVU\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_NVU1N()
        {
            System.Data.DataTable dt = null;
            // Builds a two-level list. A row with a non-empty PARENT gets seven spaces before its
            // code, and a row without a parent reports its own code as PARENT. For example, parent
            // N1 stays N1 with PARENT N1, and its child N12 becomes "       N12" with PARENT N1.
            // Sorting on the computed PARENT keeps each parent together with its children.
            string sql = "SELECT (case when length(\"PARENT\")>0  then \'       \'||\"MA_NVU\" else \"MA_NVU\"  end) as \"MA_NVU\",\"TEN_NVU\"," +
                "( case when ( length(\"PARENT\")=0 or \"PARENT\" is null ) then \"MA_NVU\" else \"PARENT\" end) as \"PARENT\",\"DM_NVU\".\"NAME\", \"TK_NO\", \"TK_CO\", \"TKNB_NO\", " +
                "\"TKNB_CO\", \"DTPN_NO\", \"DTPN_CO\", \"KMCP_NO\", \"KMCP_CO\", \"DTTH_NO\", \"DTTH_CO\", " +
                "\"NVON_NO\", \"NVON_CO\", \"KCHI_NO\", \"KCHI_CO\", \"HDKT_NO\", \"HDKT_CO\", \"NTN_NO\", \"NTN_CO\"" +
                " FROM \"DM_NVU\" " +
  "WHERE (\"SPLITS\" <>'1'OR \"SPLITS\" isnull )AND \"MA_NVU\" notnull AND \"ENABLED\" ='1' order by \"PARENT\",\"MA_NVU\" desc";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetKho()
        {
            System.Data.DataTable dt = null;
            // Returns every warehouse with its READONLY flag, unfiltered and unsorted.
            string sql = "SELECT \"MA_KHO\", \"TEN_KHO\", \"NAME\", \"READONLY\" " +
                " FROM \"DM_KHO\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetKhoNhap()
        {
            System.Data.DataTable dt = null;

            return dt;
        }
        public System.Data.DataTable GetKhoXuat()
        {
            System.Data.DataTable dt = null;

            return dt;
        }
        #endregion

        #region "Chứng từ kế toán"

        public System.Data.DataTable GetDM_CTUKT(string where)
        {
            System.Data.DataTable dt = null;
            // The fragment is appended verbatim after WHERE, and this overload adds the NN_1N
            // column. InsertLAST_CTU_VTHH and InsertLAST_CTU_CCDC pass a GHICHU filter here to
            // list the document types they seed.
            string sql = "SELECT \"MA_CTU\", \"TEN_CTU\", \"NAME\", \"LAST_CTU\", \"NO_CO\", \"TK_LQUAN\", \"TK_TRUNG\"" +
                ", \"GHICHU\", \"READONLY\", \"NGOAI_TE\", \"NN_1N\" FROM \"DM_CTUKT\" where " + where;
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetDM_CTUKT(string where, string orderBy)
        {
            System.Data.DataTable dt = null;
            // orderBy is appended straight after ORDER BY with no space between them. It must
            // start with a space or with a double-quoted name; otherwise the keyword and the
            // column run together.
            string sql = "SELECT \"MA_CTU\", \"TEN_CTU\", \"NAME\", \"LAST_CTU\", \"NO_CO\", \"TK_LQUAN\", \"TK_TRUNG\"" +
                ", \"GHICHU\", \"READONLY\", \"NGOAI_TE\" , \"NN_1N\" FROM \"DM_CTUKT\" where " + where + " ORDER BY" + orderBy;
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetDM_CTUKT()
        {
            System.Data.DataTable dt = null;
            // Returns only document types whose code starts with VT. This overload has no NN_1N
            // column, unlike the two filtered ones.
            string sql = "SELECT \"MA_CTU\", \"TEN_CTU\", \"NAME\", \"LAST_CTU\", \"NO_CO\", \"TK_LQUAN\", \"TK_TRUNG\", " +
                "\"GHICHU\", \"READONLY\", \"NGOAI_TE\" FROM \"DM_CTUKT\" where \"MA_CTU\" LIKE 'VT%'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        #endregion

        #region "Ngoại tệ - Khách hàng VAT"

        public DataTable GetNgoaiTe()
        {
            DataTable dt = null;
            // Returns foreign currencies only; the VND row is excluded. Rows are sorted by code
            // and each carries its system rate.
            String sql = "SELECT \"MA_NTE\", \"TEN_NTE\", \"TYGIA_HT\" " +
                "FROM \"DM_TTE\" where \"MA_NTE\" <> 'VND' order by \"MA_NTE\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public DataTable GetKhachVAT()
        {
            DataTable dt = null;
            return dt;
        }
        #endregion

        #region "Đơn vị tính"

        public DataTable GetDVT()
        {
            DataTable dt = null;
            // Returns every unit of measure; the single-key overload below is what GetTenDVT uses.
            String sql = "SELECT \"MA_DVT\", \"TEN_DVT\" FROM \"DM_DVT\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public DataTable GetDVT(object key)
        {
            DataTable dt = null;
            // Returns at most the rows matching one unit code; the result is empty when the code
            // is unknown.
            String sql = "SELECT \"MA_DVT\", \"TEN_DVT\" FROM \"DM_DVT\" where \"MA_DVT\" = '" + SqlText(key.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public String GetTenDVT(object key)
        {
            // Returns "" rather than null for an unknown unit, so callers can display the result
            // directly.
            DataTable dt = GetDVT(key);
            if (dt.Rows.Count == 0)
                return "";
            return dt.Rows[0]["TEN_DVT"].ToString();
        }
        #endregion

        #region "CTU_NXHH"

        public DataTable GetCTU_NXHH(Object key)
        {
            DataTable dt = null;
            // Reads one goods receipt or issue header by PR_KEY, compared as a text literal. This
            // overload also returns XNK and SUAGIAVON, which the unfiltered overload leaves out;
            // the lines of the document come from GetHDON_NX with the same key.
            String sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_VAOSO\",\"MA_MAUHDON\", \"SERIE_VAT\", \"SO_CTGS\", \"NGAY_CTGS\", " +
                "\"HO_TEN\", \"DIEN_GIAI\", \"TERMS\", \"GHI_CHU\", \"MA_DTPN\", \"MA_HDKT\", \"MA_KCHI\", \"MA_HTCV\", \"MA_NVU\", " +
                "\"MA_NVTT\", \"MA_NVBH\", \"NHAP_XUAT\", \"XNK\", \"MA_PTNX\", \"MA_KHO\", \"MA_KHO2\", \"TK_NO\", \"TK_CO\", \"TKNO_TVON\", \"TKCO_TVON\", " +
                "\"TKNO_TBAN\", \"TKCO_TBAN\", \"TKNO_TNK\", \"TKCO_TNK\", \"TKNO_TTTDB\", \"TKCO_TTTDB\", \"TKNO_VAT\", " +
                "\"TKCO_VAT\", \"TKNO_CK\", \"TKCO_CK\", \"TKNO_GGIA\", \"TKCO_GGIA\", \"TKNO_HHONG\", \"TKCO_HHONG\", " +
                "\"TKNO_LPHI\", \"TKCO_LPHI\", \"TKNO_CPHI\", \"TKCO_CPHI\", \"MA_NTE\", \"TYGIA_HT\", \"TYGIA_TTE\", \"SOHD_KH\", \"NGAYHD_KH\", \"LAI_XUAT\"" +
                ", \"THOI_HAN\", \"HAN_TRA\", \"MAKH_VAT\", \"TENKH_VAT\", \"DIA_CHI\", \"DIEN_THOAI\", \"FAX\", \"MASO_VAT\", \"PR_KEY\", \"USER_NAME\"" +
                ", \"SUAGIAVON\" FROM \"CTU_NXHH\" where \"PR_KEY\" = '" + SqlText(key.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public DataTable GetCTU_NXHH()
        {
            DataTable dt = null;
            // Returns every CTU_NXHH header without a filter, and without the XNK and SUAGIAVON
            // columns.
            String sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_VAOSO\", \"MA_MAUHDON\",\"SERIE_VAT\", \"SO_CTGS\", \"NGAY_CTGS\", " +
                "\"HO_TEN\", \"DIEN_GIAI\", \"TERMS\", \"GHI_CHU\", \"MA_DTPN\", \"MA_HDKT\", \"MA_KCHI\", \"MA_HTCV\", \"MA_NVU\", " +
                "\"MA_NVTT\", \"MA_NVBH\", \"NHAP_XUAT\", \"MA_PTNX\", \"MA_KHO\", \"MA_KHO2\", \"TK_NO\", \"TK_CO\", \"TKNO_TVON\", \"TKCO_TVON\", " +
                "\"TKNO_TBAN\", \"TKCO_TBAN\", \"TKNO_TNK\", \"TKCO_TNK\", \"TKNO_TTTDB\", \"TKCO_TTTDB\", \"TKNO_VAT\", " +
                "\"TKCO_VAT\", \"TKNO_CK\", \"TKCO_CK\", \"TKNO_GGIA\", \"TKCO_GGIA\", \"TKNO_HHONG\", \"TKCO_HHONG\", " +
                "\"TKNO_LPHI\", \"TKCO_LPHI\", \"TKNO_CPHI\", \"TKCO_CPHI\", \"MA_NTE\", \"TYGIA_HT\", \"TYGIA_TTE\", \"SOHD_KH\", \"NGAYHD_KH\", \"LAI_XUAT\"" +
                ", \"THOI_HAN\", \"HAN_TRA\", \"MAKH_VAT\", \"TENKH_VAT\", \"DIA_CHI\", \"DIEN_THOAI\", \"FAX\", \"MASO_VAT\", \"PR_KEY\", \"USER_NAME\" " +
                "FROM \"CTU_NXHH\" ";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        #endregion

        #region "CTU_NXCCDC"

        public DataTable GetCTU_NXCCDC(Object key)
        {
            DataTable dt = null;
            // Tool document header by PR_KEY. It has the same columns as the goods header plus
            // XKQKHO, read from CTU_NXCCDC; its lines come from GetHDON_NXCCDC.
            String sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_VAOSO\", \"MA_MAUHDON\",\"SERIE_VAT\", \"SO_CTGS\", \"NGAY_CTGS\", " +
                "\"HO_TEN\", \"DIEN_GIAI\", \"TERMS\", \"GHI_CHU\", \"MA_DTPN\", \"MA_HDKT\", \"MA_KCHI\", \"MA_HTCV\", \"MA_NVU\", " +
                "\"MA_NVTT\", \"MA_NVBH\", \"NHAP_XUAT\", \"XNK\", \"MA_PTNX\", \"MA_KHO\", \"MA_KHO2\", \"TK_NO\", \"TK_CO\", \"TKNO_TVON\", \"TKCO_TVON\", " +
                "\"TKNO_TBAN\", \"TKCO_TBAN\", \"TKNO_TNK\", \"TKCO_TNK\", \"TKNO_TTTDB\", \"TKCO_TTTDB\", \"TKNO_VAT\", " +
                "\"TKCO_VAT\", \"TKNO_CK\", \"TKCO_CK\", \"TKNO_GGIA\", \"TKCO_GGIA\", \"TKNO_HHONG\", \"TKCO_HHONG\", " +
                "\"TKNO_LPHI\", \"TKCO_LPHI\", \"TKNO_CPHI\", \"TKCO_CPHI\", \"MA_NTE\", \"TYGIA_HT\", \"TYGIA_TTE\", \"SOHD_KH\", \"NGAYHD_KH\", \"LAI_XUAT\"" +
                ", \"THOI_HAN\", \"HAN_TRA\", \"MAKH_VAT\", \"TENKH_VAT\", \"DIA_CHI\", \"DIEN_THOAI\", \"FAX\", \"MASO_VAT\", \"PR_KEY\", \"USER_NAME\"" +
                 ", \"XKQKHO\", \"SUAGIAVON\" FROM \"CTU_NXCCDC\" where \"PR_KEY\" = '" + SqlText(key.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public DataTable GetCTU_NXCCDC()
        {
            DataTable dt = null;
            // Returns every CTU_NXCCDC header without a filter, and without the XNK, XKQKHO and
            // SUAGIAVON columns.
            String sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_VAOSO\",\"MA_MAUHDON\", \"SERIE_VAT\", \"SO_CTGS\", \"NGAY_CTGS\", " +
                "\"HO_TEN\", \"DIEN_GIAI\", \"TERMS\", \"GHI_CHU\", \"MA_DTPN\", \"MA_HDKT\", \"MA_KCHI\", \"MA_HTCV\", \"MA_NVU\", " +
                "\"MA_NVTT\", \"MA_NVBH\", \"NHAP_XUAT\", \"MA_PTNX\", \"MA_KHO\", \"MA_KHO2\", \"TK_NO\", \"TK_CO\", \"TKNO_TVON\", \"TKCO_TVON\", " +
                "\"TKNO_TBAN\", \"TKCO_TBAN\", \"TKNO_TNK\", \"TKCO_TNK\", \"TKNO_TTTDB\", \"TKCO_TTTDB\", \"TKNO_VAT\", " +
                "\"TKCO_VAT\", \"TKNO_CK\", \"TKCO_CK\", \"TKNO_GGIA\", \"TKCO_GGIA\", \"TKNO_HHONG\", \"TKCO_HHONG\", " +
                "\"TKNO_LPHI\", \"TKCO_LPHI\", \"TKNO_CPHI\", \"TKCO_CPHI\", \"MA_NTE\", \"TYGIA_HT\", \"TYGIA_TTE\", \"SOHD_KH\", \"NGAYHD_KH\", \"LAI_XUAT\"" +
                ", \"THOI_HAN\", \"HAN_TRA\", \"MAKH_VAT\", \"TENKH_VAT\", \"DIA_CHI\", \"DIEN_THOAI\", \"FAX\", \"MASO_VAT\", \"PR_KEY\", \"USER_NAME\" " +
                "FROM \"CTU_NXCCDC\" ";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        #endregion

        #region "HDON_NX"

        public System.Data.DataTable GetHDON_NX(Object prKey)
        {
            System.Data.DataTable dt = null;
            // Returns the detail lines of one goods document: every HDON_NX row whose FR_KEY
            // equals the header's PR_KEY, with quantities in three units, prices, tax, discount
            // and posting accounts per line.
            String sql = "SELECT \"MA_VTU\", \"TEN_VTU\", \"MA_LOHANG\", \"MA_DVT\", \"MA_DVT1\", \"MA_DVT2\", \"SO_LUONG\", " +
                "\"SO_LUONG1\", \"SO_LUONG2\", \"DON_GIA1\", \"DON_GIA2\", \"THANH_TIEN\", \"DGIA_HANG1\", \"DGIA_HANG2\", " +
                "\"TIEN_HANG\", \"DGIA_VON\", \"DGIA_VON1\", \"DGIA_VON2\", \"GIA_VON\", \"TIEN_VON\", \"DGIA_BAN\", \"TIEN_BAN\", " +
                "\"MA_THUE\", \"THUE_XUAT\", \"TIEN_THUE\", \"DGIA_VAT\", \"DSO_VAT\", \"DSOCHUAVAT\", \"DSODACOVAT\", \"HESO_PBCP\", " +
                "\"CPHI_KHAC\", \"TYLE_CK\", \"TIEN_CK\", \"TYLE_GGIA\", \"TIEN_GGIA\", \"THUEXUATNK\", \"TIENTHUENK\", \"THUETTDB\", " +
                "\"TIEN_TTTDB\", \"MUC_LPHI\", \"TIEN_LPHI\", \"TK_NO\", \"TK_CO\", \"TKNO_TVON\", \"TKCO_TVON\", \"TKNO_TBAN\", " +
                "\"TKCO_TBAN\", \"TKNO_TNK\", \"TKCO_TNK\", \"TKNO_VAT\", \"TKCO_VAT\", \"TKNO_TTTDB\", \"TKCO_TTTDB\", \"TKNO_CK\", " +
                "\"TKCO_CK\", \"TKNO_GGIA\", \"TKCO_GGIA\", \"TKNO_LPHI\", \"TKCO_LPHI\", \"TKNO_CPHI\", \"TKCO_CPHI\", " +
                "\"NGAYSO_CTN\", \"MA_KMCP\", \"MA_DTTH\", \"MA_NVON\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_DUAN\", " +
                "\"MA_HMDA\", \"MA_HMGN\", \"MA_HMCT\", \"MA_CPXD\", \"MA_KCHI\", \"MA_NTN\", \"MA_LHHDV\", \"UPDATEGIA\", " +
                "\"KHONGAPGIA\", \"TT_PBCPMH\", \"FR_KEY\", \"PR_KEY\", \"MA_LQ1\", \"MA_LQ2\" FROM \"HDON_NX\" where \"FR_KEY\" = '" + SqlText(prKey.ToString()) + "'";

            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        public System.Data.DataTable GetHDON_NXCCDC(Object prKey)
        {
            System.Data.DataTable dt = null;
            // Same line columns as GetHDON_NX, read from HDON_NXCCDC for the tool document whose
            // PR_KEY is given.
            String sql = "SELECT \"MA_VTU\", \"TEN_VTU\", \"MA_LOHANG\", \"MA_DVT\", \"MA_DVT1\", \"MA_DVT2\", \"SO_LUONG\", " +
                "\"SO_LUONG1\", \"SO_LUONG2\", \"DON_GIA1\", \"DON_GIA2\", \"THANH_TIEN\", \"DGIA_HANG1\", \"DGIA_HANG2\", " +
                "\"TIEN_HANG\", \"DGIA_VON\", \"DGIA_VON1\", \"DGIA_VON2\", \"GIA_VON\", \"TIEN_VON\", \"DGIA_BAN\", \"TIEN_BAN\", " +
                "\"MA_THUE\", \"THUE_XUAT\", \"TIEN_THUE\", \"DGIA_VAT\", \"DSO_VAT\", \"DSOCHUAVAT\", \"DSODACOVAT\", \"HESO_PBCP\", " +
                "\"CPHI_KHAC\", \"TYLE_CK\", \"TIEN_CK\", \"TYLE_GGIA\", \"TIEN_GGIA\", \"THUEXUATNK\", \"TIENTHUENK\", \"THUETTDB\", " +
                "\"TIEN_TTTDB\", \"MUC_LPHI\", \"TIEN_LPHI\", \"TK_NO\", \"TK_CO\", \"TKNO_TVON\", \"TKCO_TVON\", \"TKNO_TBAN\", " +
                "\"TKCO_TBAN\", \"TKNO_TNK\", \"TKCO_TNK\", \"TKNO_VAT\", \"TKCO_VAT\", \"TKNO_TTTDB\", \"TKCO_TTTDB\", \"TKNO_CK\", " +
                "\"TKCO_CK\", \"TKNO_GGIA\", \"TKCO_GGIA\", \"TKNO_LPHI\", \"TKCO_LPHI\", \"TKNO_CPHI\", \"TKCO_CPHI\", " +
                "\"NGAYSO_CTN\", \"MA_KMCP\", \"MA_DTTH\", \"MA_NVON\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_DUAN\", " +
                "\"MA_HMDA\", \"MA_HMGN\", \"MA_HMCT\", \"MA_CPXD\", \"MA_KCHI\", \"MA_NTN\", \"MA_LHHDV\", \"UPDATEGIA\", " +
                "\"KHONGAPGIA\", \"TT_PBCPMH\", \"FR_KEY\", \"PR_KEY\", \"MA_LQ1\", \"MA_LQ2\" FROM \"HDON_NXCCDC\" where \"FR_KEY\" = '" + SqlText(prKey.ToString()) + "'";

            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        #endregion

        #region "DM_TK"

        public System.Data.DataTable GetDM_TK()
        {
            DataTable dt = null;
            // Returns accounts whose SPLITS matches 'false', sorted by code. GetALLDM_TK returns
            // every account.
            String sql = "SELECT \"MA_TK\", \"TEN_TK\", \"NAME\"  FROM \"DM_TK\"" +
                " where \"SPLITS\" = 'false' order by \"MA_TK\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public System.Data.DataTable GetDM_TK2(string where)
        {
            DataTable dt = null;
            // Carries a different name because a GetDM_TK(string) overload already exists below,
            // and C# cannot hold two overloads with the same signature. The fragment is joined to
            // the SPLITS filter with AND.
            String sql = "SELECT \"MA_TK\", \"TEN_TK\", \"NAME\"  FROM \"DM_TK\"" +
                " where \"SPLITS\" = 'false' and " + where + " order by \"MA_TK\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public System.Data.DataTable GetDM_TK(string maTK)
        {
            DataTable dt = null;
            // Returns the full definition of one account: which catalogs it tracks (the DM_
            // columns) and the KC_ columns for each of them. maTK is passed straight to SqlText,
            // so a null code turns into the empty literal ''.
            String sql = "SELECT \"MA_TK\", \"TEN_TK\", \"NAME\", \"LOAI_TK\", \"DM_DTPN\", \"DM_KMCP\", \"DM_DTTH\", \"DM_LOAIKHOAN\", " +
                "\"DM_NVON\", \"DM_HMDA\", \"DM_HMGN\", \"DM_HMCT\", \"DM_CPXD\", \"KC_DTPN\", \"KC_KMCP\", \"KC_DTTH\", \"KC_NVON\", " +
                "\"KC_CHUONG\", \"KC_LOAIKHOAN\", \"KC_HMCT\", \"KC_CPXD\", \"KC_DUAN\", \"KC_HMDA\", \"KC_HMGN\", \"KC_HDKT\", \"KC_NTN\", " +
                "\"KC_NTE\", \"SPLITS\", \"READONLY\", \"DM_CHUONG\", \"DM_DUAN\", \"DM_HDKT\", \"DM_LQ1\", \"KC_LQ1\", \"DM_LQ2\", \"KC_LQ2\", " +
                "\"DM_LQ3\", \"KC_LQ3\", \"DM_LQ4\", \"KC_LQ4\", \"DM_LQ5\", \"KC_LQ5\", \"DANG_SODU\", \"DM_NVU\", \"KC_NVU\" " +
                "FROM \"DM_TK\" where \"MA_TK\" = '" + SqlText(maTK) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public System.Data.DataTable GetDM_KCHI()
        {
            DataTable dt = null;
            // Returns every DM_KCHI row with its SPLITS and READONLY flags, unfiltered.
            String sql = "SELECT \"MA_KCHI\", \"TEN_KCHI\",\"NAME\", \"SPLITS\", \"READONLY\" FROM \"DM_KCHI\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        #endregion
        #region "TON_HHOA"

        public System.Data.DataTable GetTON_HHOA(object MA_VTU, object MA_KHO, int nam)
        {
            System.Data.DataTable dt = null;
            // Checks for a stock row of one item in one warehouse and year. Only MA_VTU is
            // selected because IsExistTON_HHOA looks at the row count alone. The year is compared
            // as quoted text.
            string sql = "SELECT \"MA_VTU\" from \"TON_HHOA\" where \"MA_VTU\" = '" + SqlText(MA_VTU.ToString()) +
                          "' and \"MA_KHO\" = '" + SqlText(MA_KHO.ToString()) + "' and \"NAM\" = '" + nam.ToString() + "' ";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }
        #endregion

        #region "Database"

        public int GetLastID(string tableName, string keyName)
        {
            // Reads the stored counter for one table and field pair from LIST_ID.
            string sql = "SELECT \"LASTID\"" +
                "FROM \"LIST_ID\" where \"TABLES\" = '" + SqlText(tableName) + "' and \"FIELD_NAME\" = '" + SqlText(keyName) + "'";
            string strLastID = m_getData.GetDataAsString(sql);
            int iLastID = 0;
            // A missing row or a non-numeric value both end as 0, because the parse exception is
            // swallowed.
            try { iLastID = int.Parse(strLastID); }
            catch { }

            return iLastID;
        }

        public int GetNextID(String tableName, String keyName)
        {
            // Takes the highest existing key and adds one: a largest key of 41 gives 42. This uses
            // a new reader built from frmParent.m_strCon, not m_getData, so a reader passed to a
            // constructor is ignored here.
            int iLastID = new CGetData(frmParent.m_strCon).GetDataAsInt("select \"" + SqlName(keyName) + "\" from \"" + SqlName(tableName) + "\" order by \"" + SqlName(keyName) + "\" desc limit 1;");

            return iLastID + 1;

        }
        #endregion

        #region "BIEN_HT"
        public Object GetGIA_TRI_BIEN_HT(string strTenBienHT)
        {
            // Returns GIA_TRI of one system variable. The result is null when no row matches, and
            // DBNull.Value when the row exists with a null value, so callers can tell these two
            // cases apart.
            String sql = "SELECT \"GIA_TRI\" FROM \"BIEN_HT\" where \"TEN_BIEN\" = '" + SqlText(strTenBienHT) + "'";
            DataTable dt = m_getData.GetDataTableBySql(sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["GIA_TRI"];
            }
            else
            {
                return null;
            }
        }
        public Dictionary<string, object> GetGIA_TRI_BIEN_HT(string[] arrTenBien)
        {
            // Builds an IN list, one escaped literal per name. For {"A","B"} it produces where
            // "TEN_BIEN" in('A','B').
            string where = " where \"TEN_BIEN\" in(";
            foreach (string item in arrTenBien)
            {
                where += "\'" + SqlText(item) + "\',";
            }
            where = where.Remove(where.Length - 1);
            where += ")";

            String sql = "SELECT \"TEN_BIEN\", \"GIA_TRI\" FROM \"BIEN_HT\"";
            if (arrTenBien.Length == 0)
            {
            }
            else
            {
                // Appended only when names were given, so an empty array loads the whole BIEN_HT
                // table.
                sql += where;
            }


            DataTable dt = m_getData.GetDataTableBySql(sql);
            Dictionary<string, Object> lst = new Dictionary<string, Object>();
            foreach (DataRow dr in dt.Rows)
            {
                // Add throws ArgumentException if two rows share a TEN_BIEN. Requested names with
                // no row are simply absent from the dictionary.
                lst.Add(dr["TEN_BIEN"].ToString(), dr["GIA_TRI"]);
            }
            return lst;
        }
        #endregion
        public System.Data.DataTable GetDonVi(String m_strConDBSYS, object maDonVi)
        {
            // Reads one unit from the DONVI table through a reader built on the connection string
            // the caller passes, not through m_getData. The caller chooses the database.
            string sql = "SELECT \"MA_DONVI\", \"TEN_DONVI\", \"MA_DB\", \"MA_LHDV\", \"TEN_DONVI_CQ\",\"MASO_DV_SDNS\", \"DIACHI\", \"SO_DT\", \"FAX\", \"MASOTHUE_VAT\", \"TK_NGANSACH_KB\",\"TEN_KHOBAC\", \"THUMUC\", \"MA_DIABAN_HC\", \"TEN_GIAMDOC_TTDV\",\"KETOAN_TRUONG\", \"THU_QUY\", \"MA_CTMT\", \"TEN_CTMT\",\"KETOAN\" FROM \"DONVI\"  where \"MA_DONVI\" = '" + SqlText(maDonVi.ToString()) + "'";
            IFS2008_DataAccess.CGetData getData = new IFS2008_DataAccess.CGetData(m_strConDBSYS);
            System.Data.DataTable dt = getData.GetDataTableBySql(sql);
            return dt;
        }
        #region "Người dùng"

        public DataTable GetUser(object userID)
        {
            System.Data.DataTable dt = null;
            // Returns the login record of one user, including USER_PASS and client machine
            // details, as stored in USERS.
            String sql = "SELECT \"USER_ID\", \"USER_NAME\", \"USER_PASS\", \"USER_ENABLED\", \"USER_FULLNAME\", \"ADDRESS\"" +
                ", \"TEL\", \"MOBILE\", \"IS_WORKING\", \"CLIENT_IP\", \"CLIENT_TENMAY\" FROM \"USERS\"" +
                " where \"USER_ID\" = '" + SqlText(userID.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public String GetFullName(object userID)
        {
            // Returns "" when the user is unknown; otherwise returns the text of USER_FULLNAME.
            DataTable dt = GetUser(userID);
            if (dt.Rows.Count == 0)
                return "";
            return dt.Rows[0]["USER_FULLNAME"].ToString();
        }
        #endregion

        public decimal Update_DGIA_BAN(String maVTU, DateTime ngayHLUC)
        {
            // Only reads data: it returns the latest non-null DON_GIA of the item whose effective
            // date is not after ngayHLUC, or whatever ConvertIFS.ToDecimal makes of an empty
            // result.
            string sql = "";
            decimal DonGia = 0;
            decimal iNgayNHAP = 0;
            // Packs the date into one number as year*1000 + month*31 + day; for month 3 and day 15
            // that is year*1000 + 108. Month*31 plus day never exceeds 403, so later dates always
            // give larger numbers within a year and across years.
            iNgayNHAP = ConvertIFS.ToDecimal(Convert.ToString(ngayHLUC.Year)) * 1000
                + ConvertIFS.ToDecimal(Convert.ToString(ngayHLUC.Month)) * 31
                + ConvertIFS.ToDecimal(Convert.ToString(ngayHLUC.Day));
            sql = "select  \"DM_GIABAN\".\"DON_GIA\" from \"DM_GIABAN\"";
            sql += " where \"MA_VTU\"='" + SqlText(maVTU.ToString().Trim()) + "' and " +
            "   compareofdays(cast(to_char(\"DM_GIABAN\".\"NGAY_HLUC\",'YYYY-MM-DD') as date))<=" + iNgayNHAP + " ";
            sql += " and \"DM_GIABAN\".\"DON_GIA\" is not null " +
                " order by \"DM_GIABAN\".\"NGAY_HLUC\" desc limit 1 ";
            DonGia = ConvertIFS.ToDecimal(m_getData.GetDataAsDouble(sql));
            return DonGia;
        }

        public DataTable GetGiaDichDanh(int nam, Object maVTU, Object maKho, int intPhuongPhapTinh, DateTime ngayNhapCTU)
        {
            // Runs TinhGiaDichDanh with the same arguments first. The query below reads
            // GIASLTONDICHDANH with no filter, so it returns whatever rows that table holds after
            // the call.
            TinhGiaDichDanh(nam, maVTU, maKho, intPhuongPhapTinh, ngayNhapCTU);
            DataTable dt = null;
            string sql = "SELECT \"DON_GIA1\", \"SL_TON\" FROM \"GIASLTONDICHDANH\"";
            dt = m_getData.GetDataTableBySql(sql);
            ArrayList colTemp = new ArrayList();
            colTemp.Add("DON_GIA1"); colTemp.Add("SL_TON");
            // Passes the price and remaining-quantity columns through formatCols_ToString on a new
            // IFS2008_DataGridView and returns the table that gives back.
            dt = new IFS2008_Controls.IFS2008_DataGridView().formatCols_ToString(dt, colTemp);
            return dt;
        }

        public bool IsExistTON_HHOA(object MA_VTU, object MA_KHO, int nam)
        {
            bool retVal = false;
            // Reports whether at least one stock row exists; a null table and an empty table both
            // give false.
            DataTable dt = GetTON_HHOA(MA_VTU, MA_KHO, nam);
            if (dt == null)
                return retVal;
            if (dt.Rows.Count == 0)
                return retVal;

            retVal = true;
            return retVal;
        }

        public bool IsExistDM_CTGS(object soCTGS, DateTime ngayCTGS)
        {
            bool b = false;
            // Reports whether a source document with this number and date exists. The date is
            // matched in the culture-dependent form GetDM_CTGS uses.
            DataTable dt = GetDM_CTGS(soCTGS, ngayCTGS);

            if (dt == null)
                return b;
            if (dt.Rows.Count == 0)
                return b;

            b = true;
            return b;
        }

        /// <summary>
        /// /Kiểm tra danh mục có tồn tại trong CSDL hay không..? true => co, false khong
        /// </summary>
        public bool IsExits(string tableName, string columnName, object key)
        {
            // Counts rows whose column equals the key as text; both names are quoted as
            // identifiers. Any count above zero means the key exists. A query error is not caught
            // here, unlike IsExitsPR_KEY.
            string sql = "select count(*) from \"" + SqlName(tableName) + "\"";
            sql = sql + " where \"" + SqlName(columnName) + "\" = \'" + SqlText(key.ToString()) + "\'";
            Int32 i = m_getData.GetDataAsInt(sql);
            if (i > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// /Kiểm tra danh mục có tồn tại trong CSDL hay không..? true => co, false khong
        /// </summary>
        public bool IsExitsPR_KEY(string tableName, string columnName, object key)
        {
            string sql = "select count(*) from \"" + SqlName(tableName) + "\"";
            sql = sql + " where \"" + SqlName(columnName) + "\" = '" + SqlText(key.ToString()) + "'";
            // Same count as IsExits, but any exception, for example an unknown table or column, is
            // swallowed and reported as false.
            try
            {
                Int32 i = m_getData.GetDataAsInt(sql);
                if (i > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Lấy bảng DM Chương 
        /// </summary>
        public DataTable GetDM_CHUONG()
        {
            DataTable dt = null;
            // Returns chapters whose SPLITS matches 'false'. GetALLDM_CHUONG drops that filter.
            String sql = "SELECT \"MA_CHUONG\", \"TEN_CHUONG\", \"NAME\" "
                            + " FROM \"DM_CHUONG\"" +
                            "  where \"SPLITS\" = 'false'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// Lấy bảng Loại khoản.
        /// </summary>
        public DataTable GetDM_LOAIKHOAN()
        {
            DataTable dt = null;
            // A non-empty MA_LOAI is joined to the code, so MA_LOAI 460 with code 463 gives
            // 460.463; rows with a null or empty MA_LOAI keep the bare code. The stored code is
            // also returned as MA_LOAIKHOAN2.
            String sql = "SELECT CASE  WHEN \"MA_LOAI\" <>  '' THEN \"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\"       WHEN \"MA_LOAI\" <> null THEN \"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\"       ELSE \"MA_LOAIKHOAN\" END as \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\", \"MA_LOAIKHOAN\" as \"MA_LOAIKHOAN2\", \"NAME\", \"SPLITS\", \"READONLY\", \"MA_LOAI\" FROM \"DM_LOAIKHOAN\"" +
                "  where \"SPLITS\" = 'false'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// Lấy mã loại khoản.
        /// </summary>
        public string GetLoaiChamKhoan(string maLoaiKhoan)
        {            
            // Returns MA_LOAI.MA_LOAIKHOAN for one code. In PostgreSQL, || with a null MA_LOAI
            // makes the whole value null.
            string sqlLoaiChamKhoan = "SELECT \"MA_LOAI\"||'.'||\"MA_LOAIKHOAN\" FROM \"DM_LOAIKHOAN\" where \"MA_LOAIKHOAN\" = '" + SqlText(maLoaiKhoan) + "'";
            return m_getData.GetDataAsString(sqlLoaiChamKhoan);
        }

        public DataTable GetDM_NVON()
        {
            DataTable dt = null;
            // Returns funding sources whose SPLITS matches 'false', sorted by code.
            String sql = "SELECT \"MA_NVON\", \"TEN_NVON\", \"NAME\" FROM \"DM_NVON\" where \"SPLITS\" = 'false' order by \"MA_NVON\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// Lấy bảng DM_CPXD
        /// </summary>
        public DataTable GetDM_CPXD()
        {
            DataTable dt = null;
            // Returns DM_CPXD rows whose SPLITS matches 'false'; GetALLDM_CPXD returns them all.
            String sql = "SELECT \"MA_CPXD\", \"TEN_CPXD\", \"NAME\" FROM \"DM_CPXD\"" +
                " where \"SPLITS\" = 'false'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// Lấy bảng DM_CTMT
        /// </summary>
        public DataTable GetDM_CTMT()
        {
            DataTable dt = null;
            // Returns DM_CTMT code and name only, with no NAME column, for rows whose SPLITS
            // matches 'false'.
            String sql = "SELECT \"MA_CTMT\", \"TEN_CTMT\" FROM \"DM_CTMT\"" +
                " where \"SPLITS\" = 'false'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// Lấy bảng DM_HDKT
        /// </summary>
        public DataTable GetDM_HDKT()
        {
            DataTable dt = null;
            // Returns contracts whose SPLITS matches 'false'; GetALLDM_HDKT returns them all.
            String sql = "SELECT \"MA_HDKT\", \"TEN_HDKT\", \"NAME\" FROM \"DM_HDKT\"" +
                " where \"SPLITS\" = 'false'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// Lấy bảng DM_NTN
        /// </summary>
        public DataTable GetDM_NTN()
        {
            DataTable dt = null;
            // Returns DM_NTN rows whose SPLITS matches 'false', sorted by code.
            String sql = "SELECT \"MA_NTN\", \"TEN_NTN\", \"NAME\"  FROM \"DM_NTN\" where \"SPLITS\" = 'false' order by \"MA_NTN\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// Lay so CTU cuoi theo loai chung tu
        /// </summary>
        public string GetLastSoCTU(object maCTU)
        {
            string lastCTU = string.Empty;
            try
            {
                // Always asks the two-argument overload to seed a missing number. An error is
                // passed to ExceptionHandler.Process, and the result is then empty.
                lastCTU = this.GetLastSoCTU(maCTU, true);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }

            return lastCTU;
        }

        /// <summary>
        /// Lay so CTU cuoi theo loai chung tu
        /// </summary>
        public string GetLastSoCTU(object maCTU, bool autoInsertIfValueNotExist)
        {
            // The code is passed through CSupportMethod.replace before it is placed in the pattern
            // and compared in the switch below.
            maCTU = CSupportMethod.replace(maCTU.ToString());
            string lastCTU = String.Empty;           

            try
            {
                if (maCTU != null)
                {                    
                        StringBuilder sqlBuilder = new StringBuilder("SELECT \"LAST_CTU\" FROM \"DM_SOCTU\"");
                        // ~ with ^ and $ makes a whole-string regular expression match on MA_CTU.
                        // The year m_strNamBC is inserted unquoted as a number, and
                        // m_strMaDVthanhvien scopes the counter to the current member unit.
                        sqlBuilder.AppendFormat(" WHERE \"MA_CTU\" ~'^{0}$' AND \"NAM\" = {1} AND \"MA_DONVI\" = '{2}'", maCTU, IFS2008_Controls.frmParent.m_strNamBC, IFS2008_Controls.frmParent.m_strMaDVthanhvien);
                        DataTable dt = m_getData.GetDataTableBySql(sqlBuilder.ToString());

                        // Seeds a starting number only when the current year and unit have no row
                        // and the code is non-empty. An empty code returns String.Empty.
                        if (dt.Rows.Count == 0 && 0 < maCTU.ToString().Length)
                        {
                            // Known codes get fixed starting numbers; for example, with no row,
                            // VT1 yields NK000 and TM1 yields T0000.
                            switch (maCTU.ToString())
                            {
                                case "CTHM":
                                    lastCTU = "HM000";
                                    break;
                                case "CTKH":
                                    lastCTU = "KH000";
                                    break;
                                case "KHAC":
                                    lastCTU = "K0000";
                                    break;
                                case "NB01":
                                    lastCTU = "NBN00";
                                    break;
                                case "NB02":
                                    lastCTU = "NBC00";
                                    break;
                                case "NH1":
                                    lastCTU = "BC000";
                                    break;
                                case "NH2":
                                    lastCTU = "BN000";
                                    break;
                                case "TM1":
                                    lastCTU = "T0000";
                                    break;
                                case "TM2":
                                    lastCTU = "C0000";
                                    break;
                                case "BL1":
                                    lastCTU = "0000000";
                                    break;
                                case "BL2":
                                    lastCTU = "0000000";
                                    break;
                                case "VT1":
                                    lastCTU = "NK000";
                                    break;
                                case "VT2":
                                    lastCTU = "NM000";
                                    break;
                                case "VT3":
                                    lastCTU = "XB000";
                                    break;
                                case "VT4":
                                    lastCTU = "XC000";
                                    break;
                                case "VT5":
                                    lastCTU = "XK000";
                                    break;
                                case "VT6":
                                    lastCTU = "XD000";
                                    break;
                                case "VT7":
                                    lastCTU = "GT000";
                                    break;
                                case "VT8":
                                    lastCTU = "GG000";
                                    break;
                                default:
                                    // Any other code gets four zeros appended: AB1 becomes
                                    // AB10000.
                                    lastCTU = maCTU.ToString() + "0000";
                                    break;
                            }

                            // Stores the seed so the next call finds a row and returns the stored
                            // LAST_CTU. Without this, every call would return the seed again.
                            if (autoInsertIfValueNotExist)
                            {
                                if (maCTU.ToString().Length > 0)
                                {
                                    this.InsertLAST_CTU(maCTU, lastCTU);
                                }
                            }
                        }
                        else if (0 < dt.Rows.Count)
                            lastCTU = dt.Rows[0]["LAST_CTU"].ToString();
                    }
            }
            catch (Exception ex)
            {
                // Errors are passed to ExceptionHandler.Process rather than thrown. The caller
                // gets whatever lastCTU held at that point: empty, or the seed if the failure came
                // during the insert.
                WELTADOR.ExceptionHandler.Process(ex);
            }

            return lastCTU;
        }

        /// <summary>
        /// Insert vào bảng DM_SOCTU nếu chưa có trong bảng
        /// </summary>
        public bool InsertLAST_CTU(object maLoaiCTU, object lastCTU)
        {
            bool ret = false;
            try
            {
                // The number is passed through CSupportMethod.replace before it is stored.
                lastCTU = CSupportMethod.replace(lastCTU.ToString());
                Hashtable hshInsert = new Hashtable();
                // The row is keyed by year and member unit, the same pair GetLastSoCTU filters on,
                // so a seeded row is found by the next lookup.
                hshInsert.Add("NAM", ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC));
                hshInsert.Add("MA_DONVI", IFS2008_Controls.frmParent.m_strMaDVthanhvien);
                hshInsert.Add("LAST_CTU", lastCTU.ToString());
                hshInsert.Add("MA_CTU", maLoaiCTU.ToString());
                // Returns Insert's result, or false when an exception is passed to
                // ExceptionHandler.Process. Nothing checks whether the row already exists;
                // GetLastSoCTU calls this only after finding no row.
                ret = m_updateData.Insert("DM_SOCTU", hshInsert);

            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }

            return ret;
        }
        /// <summary>
        /// /Insert vào bảng DM_SOCTU nếu chưa có trong bảng
        /// </summary>
        public void InsertLAST_CTU_VTHH()
        {
            // Seeds a DM_SOCTU row for every document type whose GHICHU is VTHH by reading each
            // number with auto-insert on. Types that already have a row are only read.
            DataTable dtLoaiCTU = GetDM_CTUKT("\"GHICHU\" = 'VTHH'");
            foreach (DataRow dr in dtLoaiCTU.Rows)
            {
                this.GetLastSoCTU(dr["MA_CTU"].ToString(), true);
            }
        }
        /// <summary>
        /// /Insert vào bảng DM_SOCTU nếu chưa có trong bảng  CCDC
        /// </summary>
        public void InsertLAST_CTU_CCDC()
        {
            // Same seeding as InsertLAST_CTU_VTHH for document types whose GHICHU is CCDC.
            DataTable dtLoaiCTU = GetDM_CTUKT("\"GHICHU\" = 'CCDC'");
            foreach (DataRow dr in dtLoaiCTU.Rows)
            {
                this.GetLastSoCTU(dr["MA_CTU"].ToString(), true);
            }
        }
        /// <summary>
        /// Cập nhật LAST_CTU
        /// </summary>
        public bool UpdateLAST_CTU(object maLoaiCTU, object lastCTU, NpgsqlConnection connection, ref NpgsqlTransaction transaction)
        {
            // The number is passed through CSupportMethod.replace before it is placed in the
            // UPDATE.
            lastCTU = CSupportMethod.replace(lastCTU.ToString());
            bool bln = false;
            string sql = "UPDATE \"DM_SOCTU\" SET \"LAST_CTU\" = '" + lastCTU.ToString() + "' " +
                "WHERE \"MA_CTU\" = '" + SqlText(maLoaiCTU.ToString()) + "' and"
                + " \"MA_DONVI\" = '" + frmParent.m_strMaDVthanhvien + "' and"
                + " \"NAM\" = '" + frmParent.m_strNamBC + "'";
            // Runs on the caller's connection and transaction, so the new number commits or rolls
            // back together with the document that used it. It touches only the row for the
            // current unit and year.
            bln = m_updateData.ExecuteQuery(sql, connection, ref transaction);
            return bln;
        }


        public bool IsExitsSO_CTU_VTHH(object maCTU, String soCTU, int namBC)
        {
            // Quotes in the document number are doubled here by hand. Passing the same value
            // through SqlText as well would double them twice.
            soCTU = soCTU.Replace("\'", "\'\'");
            // Counts goods documents of this type and number whose NGAY_CTU falls in the given
            // year.
            String sql = "select COUNT(*) from \"CTU_NXHH\" WHERE \"MA_CTU\" = '" + SqlText(Convert.ToString(maCTU)) + "' AND \"SO_CTU\" = '" + soCTU +
                        "'AND DATE_PART('YEAR',\"NGAY_CTU\") = '" + namBC + "'";
            String count = m_getData.GetDataAsString(sql);
            // Only the text "0" means the number is free; any other result counts as taken.
            if (count == "0")
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// lay 1 table tu table
        /// </summary>
        public DataTable GetTable(string tableName, string strWhere, params String[] colName)
        {
            DataTable dt = null;
            // Selects the named columns from any table, each name quoted through SqlName. It needs
            // at least one column for the trailing ", " trim to be correct.
            string sql = "SELECT ";
            foreach (string col in colName)
            {
                sql += "\"" + SqlName(col) + "\", ";
            }
            sql = sql.Substring(0, sql.Length - 2);
            sql += " FROM \"" + SqlName(tableName) + "\"";
            // strWhere must not be null, because .Length is read. Pass "" for no filter, since the
            // fragment is appended verbatim.
            if (strWhere.Length > 0)
            {
                sql += " where " + strWhere;
            }

            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// kiem tra cac chung tu da khoa kiem so hay chua
        /// true: da khoa ; false: chua khoa
        /// </summary>
        public Boolean checkKSKT(int iTHANG, int iNAM, String strMa_CTU)
        {
            // Builds the month column name with two digits: 3 gives THANG_03 and 11 gives
            // THANG_11. That name is then quoted as an identifier in the query.
            String THANG = "THANG_";
            if (iTHANG < 10)
                THANG += "0" + iTHANG;
            else
                THANG += iTHANG;

            String Ma_CTU = strMa_CTU;
            bool b = false;
            // COUNT('') > 0 always returns exactly one boolean row. It is true when the document
            // type has a KSKT row for the year with that month's column set TRUE, meaning the
            // month is locked.
            DataTable dt = m_getData.GetDataTableBySql(string.Format("SELECT COUNT('') > 0 FROM \"KSKT\" WHERE \"NAM\" = {0} AND \"MA_CTU\" = '{1}' AND \"{2}\" = TRUE",
                iNAM, SqlText(Ma_CTU), THANG));
            if (dt.Rows.Count > 0)
            {
                // The boolean's text, True or False, is compared after uppercasing, so only a true
                // value yields true.
                b = dt.Rows[0][0].ToString().ToUpper().Equals("TRUE");
            }
            return b;
        }

        public int getLastCTKT_NN_SO_TTDK(int KEY)
        {
            string SQL;
            // Returns the largest SO_TTDK among rows whose FR_KEY is the given key; KEY is an
            // integer, so it is inserted without quotes.
            SQL = "select max(\"SO_TTDK\") from \"CTKT_NN\" where \"FR_KEY\"=" + KEY;
            int giatri = m_getData.GetDataAsInt(SQL);
            return giatri;
        }
        public String getLastSO_CTU_CUOI(int KEY)
        {
            String SQL;
            // Reads the last issued number of one voucher type; the integer key is compared as
            // quoted text.
            SQL = "SELECT \"SO_CTU_CUOI\" FROM \"LOAIPHIEU_NN\" WHERE \"MA_PHIEU\" = '" + KEY + "';";

            String giatri = m_getData.GetDataAsString(SQL);
            // An empty result means no number was stored, so numbering starts at "1". Otherwise
            // the stored value is passed to CSupportMethod.GenerateNextString.
            if (giatri == "")
            {
                giatri = "1";
                return giatri;
            }
            else
            {
                return IFS2008_Util.CSupportMethod.GenerateNextString(giatri);
            }
        }

        public DataTable GetALLDM_CHUONG()
        {
            DataTable dt = null;
            // Most GetALL methods here repeat a catalog query without the SPLITS = 'false' filter,
            // so split rows appear too.
            String sql = "SELECT \"MA_CHUONG\", \"TEN_CHUONG\", \"NAME\"  FROM \"DM_CHUONG\" ";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDM_LOAIKHOAN()
        {
            DataTable dt = null;
            // Same code-joining CASE as GetDM_LOAIKHOAN, applied to every row regardless of
            // SPLITS.
            String sql = "SELECT CASE  WHEN \"MA_LOAI\" <>  '' THEN \"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\"       WHEN \"MA_LOAI\" <> null THEN \"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\"       ELSE \"MA_LOAIKHOAN\" END as \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\", \"MA_LOAIKHOAN\" as \"MA_LOAIKHOAN2\", \"NAME\", \"SPLITS\", \"READONLY\", \"MA_LOAI\" FROM \"DM_LOAIKHOAN\" ";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDM_NVON()
        {
            DataTable dt = null;
            // Returns every funding source sorted by code, with no SPLITS filter.
            String sql = "SELECT \"MA_NVON\", \"TEN_NVON\", \"NAME\" FROM \"DM_NVON\" order by \"MA_NVON\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDM_CPXD()
        {
            DataTable dt = null;
            // Returns every DM_CPXD row, unsorted.
            String sql = "SELECT \"MA_CPXD\", \"TEN_CPXD\", \"NAME\" FROM \"DM_CPXD\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDM_HDKT()
        {
            DataTable dt = null;
            // Returns every contract row, unsorted.
            String sql = "SELECT \"MA_HDKT\", \"TEN_HDKT\", \"NAME\" FROM \"DM_HDKT\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDM_NTN()
        {
            DataTable dt = null;
            // Returns every DM_NTN row sorted by code.
            String sql = "SELECT \"MA_NTN\", \"TEN_NTN\", \"NAME\"  FROM \"DM_NTN\" order by \"MA_NTN\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDM_TK()
        {
            DataTable dt = null;
            // Returns every account sorted by code, split rows included.
            String sql = "SELECT \"MA_TK\", \"TEN_TK\", \"NAME\"  FROM \"DM_TK\" order by \"MA_TK\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDM_KMCP()
        {
            DataTable dt = null;
            // Returns every cost item sorted by code.
            String sql = "SELECT \"MA_KMCP\", \"TEN_KMCP\", \"NAME\" FROM \"DM_KMCP\"  order by \"MA_KMCP\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDM_DTTH()
        {
            DataTable dt = null;
            // Returns every DM_DTTH row sorted by code.
            String sql = "SELECT \"MA_DTTH\", \"TEN_DTTH\", \"NAME\"  FROM \"DM_DTTH\" order by \"MA_DTTH\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetALLDTPhapNhan()
        {
            DataTable dt = null;
            // Returns every partner sorted by code, with address.
            String sql = "SELECT \"MA_DTPN\", \"TEN_DTPN\", \"NAME\", \"DIA_CHI\" FROM \"DM_DTPN\" order by \"MA_DTPN\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public System.Data.DataTable GetALLDM_NVU()
        {
            System.Data.DataTable dt = null;
            // Has the same ENABLED and non-null filter as GetNghiepVu and adds the account and
            // catalog columns. Unlike GetDM_NVU, it has no SPLITS or PARENT condition.
            string sql = "SELECT \"MA_NVU\", \"TEN_NVU\", \"DM_NVU\".\"NAME\", \"TK_NO\", \"TK_CO\", \"TKNB_NO\", " +
                "\"TKNB_CO\", \"DTPN_NO\", \"DTPN_CO\", \"KMCP_NO\", \"KMCP_CO\", \"DTTH_NO\", \"DTTH_CO\", " +
                "\"NVON_NO\", \"NVON_CO\", \"KCHI_NO\", \"KCHI_CO\", \"HDKT_NO\", \"HDKT_CO\", \"NTN_NO\", \"NTN_CO\" FROM \"DM_NVU\" WHERE " +
                "\"MA_NVU\" notnull AND \"ENABLED\" ='1' order by \"MA_NVU\"";
            dt = m_getData.GetDataTableBySql(sql);

            return dt;
        }

        public DataTable GetALLDM_DUAN()
        {
            // Returns every project row, with no SPLITS filter. The three methods that follow do
            // the same for DM_HMGN, DM_HMCT and DM_HMDA.
            string sql = "SELECT \"MA_DUAN\", \"TEN_DUAN\" FROM \"DM_DUAN\" ";
            return m_getData.GetDataTableBySql(sql);
        }
        public DataTable GetALLDM_HMGN()
        {
            string sql = "SELECT \"MA_HMGN\", \"TEN_HMGN\" FROM \"DM_HMGN\" ";
            return m_getData.GetDataTableBySql(sql);
        }
        public DataTable GetALLDM_HMCT()
        {
            string sql = "SELECT \"MA_HMCT\", \"TEN_HMCT\" FROM \"DM_HMCT\" ";
            return m_getData.GetDataTableBySql(sql);
        }
        public DataTable GetALLDM_HMDA()
        {
            string sql = "SELECT \"MA_HMDA\", \"TEN_HMDA\" FROM \"DM_HMDA\" ";
            return m_getData.GetDataTableBySql(sql);
        }
        #region "QLTL : DM_CBO - BANG LUONG - QL"
        public DataTable GetDM_CBO()
        {
            DataTable dt = null;
            // Returns every column of staff rows whose SPLITS matches 'false'. Because of SELECT
            // *, the shape follows the table.
            String sql = "SELECT * FROM \"DM_CBO\"  where \"SPLITS\" = 'false'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_CBO_By_MA_CBO(string macb)
        {
            DataTable dt = null;
            // Both the stored code and the argument are trimmed before comparing, so padding on
            // either side does not stop a match.
            String sql = "SELECT * FROM \"DM_CBO\" where Trim(\"MA_CBO\")='" + SqlText(macb.ToString().Trim()) + "' ";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_PHUCAP_By_MA_CBO(string macb)
        {
            DataTable dt = null;
            // Loads the allowances assigned to one staff member. CONG_THUC in each row is then
            // replaced with the formula from DM_PHUCAP.
            String sql = "SELECT * FROM \"DM_PHUCAP_CBO\" where Trim(\"MA_CBO\")='" + SqlText(macb.ToString().Trim()) + "' ";
            dt = m_getData.GetDataTableBySql(sql);
            string sql2 = " SELECT \"MA_PHUCAP\",\"CONG_THUC\" from \"DM_PHUCAP\" ";
            DataTable dt2 = m_getData.GetDataTableBySql(sql2);
            Hashtable hsh = new Hashtable();
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                // Hashtable.Add throws ArgumentException if two DM_PHUCAP rows share a code.
                hsh.Add(dt2.Rows[i]["MA_PHUCAP"].ToString(), dt2.Rows[i]["CONG_THUC"].ToString());
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Overwrites each row's CONG_THUC with the catalog formula for its MA_PHUCAP. The
                // result therefore shows the current catalog formula, not the stored per-staff
                // value. A code missing from the catalog gets the Hashtable's null.
                dt.Rows[i]["CONG_THUC"] = hsh[dt.Rows[i]["MA_PHUCAP"].ToString()];
            }
            return dt;
        }
        public DataTable GetDM_BAOHIEM_By_MA_CBO(string macb)
        {
            DataTable dt = new DataTable();
            // The right join lists every insurance type even when the staff member has no row. A
            // non-empty per-staff formula wins and STATUS becomes BAOHIEM_CBO. A null or empty one
            // falls back to the catalog formula with STATUS BAOHIEM, because comparing null with
            // <> '' is not true.
            String sql = " SELECT \'" + SqlText(macb) + "\' AS \"MA_CBO\",B.\"MA_BAOHIEM\",B.\"TEN_BAOHIEM\", (CASE when C.\"CONG_THUC\" <> '' THEN C.\"CONG_THUC\" ELSE B.\"CONG_THUC\" end) as \"CONG_THUC\" ,  (CASE when C.\"CONG_THUC\" <> '' THEN 'BAOHIEM_CBO' ELSE 'BAOHIEM' end) as \"STATUS\" ,  C.\"GIA_TRI\" FROM \"DM_BAOHIEM_CBO\" C right join \"DM_BAOHIEM\" B on C.\"MA_BAOHIEM\" = B.\"MA_BAOHIEM\" and C.\"MA_CBO\"='" + SqlText(macb) + "' ";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetDM_CV()
        {
            DataTable dt = null;
            // Returns every position with its coefficient HESO_CV.
            String sql = "SELECT \"MA_CV\", \"TEN_CV\", \"HESO_CV\" FROM \"DM_CV\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_CV_By_MA_CV(String MA_CV)
        {
            DataTable dt = null;
            // Matches the trimmed stored code against the trimmed argument; an unknown position
            // gives an empty table.
            String sql = "SELECT \"MA_CV\", \"TEN_CV\", \"HESO_CV\" FROM \"DM_CV\" where trim(\"MA_CV\")='" + SqlText(MA_CV.Trim()) + "' ";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_BL()
        {
            DataTable dt = null;
            // Returns every DM_BL row, code and name only.
            String sql = "SELECT \"MA_BL\", \"TEN_BL\" FROM \"DM_BL\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        public DataTable GetDM_HSL()
        {
            DataTable dt = null;
            // Returns only the coefficients whose ENABLE flag is true.
            String sql = "SELECT \"MA_HSL\", \"TEN_HSL\",\"HE_SO\" FROM \"DM_HSL\" where \"ENABLE\"=True ";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_PHUCAP()
        {
            DataTable dt = null;
            // Returns every allowance with its formula, percentage and fixed value.
            // GetDM_PHUCAP_By_MA_CBO uses the formulas from this table.
            String sql = "SELECT \"MA_PHUCAP\", \"TEN_PHUCAP\",\"CONG_THUC\",\"PHANTRAM_CT\",\"GIA_TRI\" FROM \"DM_PHUCAP\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_BAOHIEM()
        {
            DataTable dt = null;
            // Returns every insurance type with its default formula and value, without per-staff
            // overrides.
            String sql = "SELECT \"MA_BAOHIEM\", \"TEN_BAOHIEM\",\"CONG_THUC\",\"GIA_TRI\" FROM \"DM_BAOHIEM\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_GIAMTRU()
        {
            DataTable dt = null;
            // Returns every deduction type with its value.
            String sql = "SELECT \"MA_GIAMTRU\", \"TEN_GIAMTRU\",\"GIA_TRI\" FROM \"DM_GIAMTRU\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_NCC()
        {
            DataTable dt = null;
            // Returns every DM_NCC row, code and name.
            String sql = "SELECT \"MA_NCC\", \"TEN_NCC\" FROM \"DM_NCC\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_CACHTL()
        {
            DataTable dt = null;
            // DISTINCT collapses rows that repeat the same code and name pair.
            String sql = "SELECT DISTINCT \"MA_CACHTL\", \"TEN_CACHTL\" FROM \"DM_CACHTL\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_TTNCN()
        {
            DataTable dt = null;
            // Returns every column and row of DM_TTNCN; the shape follows the table.
            String sql = "SELECT * FROM \"DM_TTNCN\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        #region ======
        public DataTable GetHESOLUONG()
        {
            DataTable dt = null;
            // Returns every row of HESOLUONG with all its columns.
            String sql = "SELECT * FROM \"HESOLUONG\"";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetHESOLUONG_By_MA_BL_MA_NNC(String MA_BL, String MA_NNC)
        {
            DataTable dt = null;
            // The argument MA_NNC is compared with the column MA_NCC, and MA_BL with MA_BL; both
            // sides are trimmed.
            String sql = "SELECT * FROM \"HESOLUONG\" where TRIM(\"MA_BL\")='" + SqlText(MA_BL.Trim()) + "' and TRIM(\"MA_NCC\")='" + SqlText(MA_NNC.Trim()) + "' ";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        #endregion
        #endregion

        #region Tinh Luong
        public DataTable GetDM_CTTL_By_MA_COT(object macot)
        {
            DataTable dt = null;
            // Only the stored MA_COT is trimmed, not the argument, so callers must pass the code
            // without padding.
            String sql = "SELECT \"MA_COT\", \"TEN_COT\", \"NOIDUNG\", \"CONGTHUC\", \"TK_NO\", \"TK_CO\", " +
                " \"TK_NCP\", \"MA_KMCP\", \"MA_DTTH\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", " +
                "  \"MA_NVON\", \"HT_CHIPHI\", \"HT_TRALUONG\", \"PR_KEY\"" +
                " FROM \"DM_CTTL\"  where trim(\"MA_COT\") = '" + SqlText(macot.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_CTTL_By_MA_COT_TABLE(object macot, object table)
        {
            DataTable dt = null;
            // Reads a formula column definition from whichever table the caller names. The name is
            // quoted through SqlName, so it must match the table name's exact case.
            String sql = "SELECT \"MA_COT\", \"TEN_COT\", \"NOIDUNG\", \"CONGTHUC\"" +
                " FROM \"" + SqlName(table.ToString()) + "\"  where trim(\"MA_COT\") = '" + SqlText(macot.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }
        public DataTable GetDM_PHUCAP_CBO_By_MA_COT_TABLE(object maphucap, object macbo, object table)
        {
            DataTable dt = null;
            // Same pattern for per-staff allowance rows in a caller-named table. Both stored codes
            // are trimmed and the arguments are not.
            String sql = "SELECT \"MA_CBO\", \"MA_PHUCAP\", \"CONG_THUC\", \"PHANTRAM_CT\" " +
                " FROM \"" + SqlName(table.ToString()) + "\"  where trim(\"MA_PHUCAP\") = '" + SqlText(maphucap.ToString()) + "' and trim(\"MA_CBO\") = '" + SqlText(macbo.ToString()) + "'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;


        }

        public bool Nhapmasolongnhau(string maso)
        {
            bool bo = false;
            // Lists the column names of table CAPNHAPBANGLUONG; the name must match exactly,
            // because the quoted literal compares case-sensitively.
            string sql = "select \"column_name\" from \"information_schema\".\"columns\" where \"table_name\"=\'CAPNHAPBANGLUONG\'";
            ArrayList tde = m_getData.GetColAsArrayList(sql);
            for (int t = 0; t < tde.Count; t++)
            {
                // Returns true when some column name contains the code, is longer than it and does
                // not contain TYLE_. For code PC1, a column PC10 gives true; a column named PC1
                // alone or TYLE_PC10 does not.
                if (tde[t].ToString().Contains(maso.Trim()) && !tde[t].ToString().Contains("TYLE_") && tde[t].ToString().Trim().Length > maso.Trim().Length)
                {
                    bo = true;
                    return bo;
                }
            }
            return bo;
        }
        #endregion
    }
}
