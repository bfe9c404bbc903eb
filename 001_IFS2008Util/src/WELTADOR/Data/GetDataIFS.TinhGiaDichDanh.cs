using System;
using Npgsql;

namespace WELTADOR.Data
{
    public partial class GetDataIFS
    {
        /// <summary>
        /// Specific-identification pricing: fills GIASLTONDICHDANH with each unit price (DON_GIA1) at
        /// which the goods maVTU came in during year nam up to ngayNhapCTU, and the quantity still in
        /// stock at that price (receipts less issues). intPhuongPhapTinh other than 0 counts only the
        /// warehouse maKho.
        /// </summary>
        private void TinhGiaDichDanh(int nam, Object maVTU, Object maKho, int intPhuongPhapTinh, DateTime ngayNhapCTU)
        {
            string sql = "DELETE FROM \"GIASLTONDICHDANH\"; " +
                "INSERT INTO \"GIASLTONDICHDANH\" (\"DON_GIA1\", \"SL_TON\") " +
                "SELECT \"H\".\"DON_GIA1\", SUM(CASE WHEN \"C\".\"NHAP_XUAT\" = 'N' THEN \"H\".\"SO_LUONG\" ELSE -\"H\".\"SO_LUONG\" END) " +
                "FROM \"HDON_NX\" AS \"H\" JOIN \"CTU_NXHH\" AS \"C\" ON \"H\".\"FR_KEY\" = \"C\".\"PR_KEY\" " +
                "WHERE \"H\".\"MA_VTU\" = @vtu AND DATE_PART('YEAR', \"C\".\"NGAY_CTU\") = @nam AND \"C\".\"NGAY_CTU\" <= @ngay " +
                "AND (@theoKho = FALSE OR \"C\".\"MA_KHO\" = @kho) AND \"H\".\"DON_GIA1\" IS NOT NULL " +
                "GROUP BY \"H\".\"DON_GIA1\" HAVING SUM(CASE WHEN \"C\".\"NHAP_XUAT\" = 'N' THEN \"H\".\"SO_LUONG\" ELSE -\"H\".\"SO_LUONG\" END) > 0";
            using (NpgsqlConnection conn = new NpgsqlConnection(m_getData.m_strCon))
            {
                conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("vtu", Convert.ToString(maVTU));
                    cmd.Parameters.AddWithValue("nam", (double)nam);
                    cmd.Parameters.AddWithValue("ngay", ngayNhapCTU);
                    cmd.Parameters.AddWithValue("theoKho", intPhuongPhapTinh != 0);
                    cmd.Parameters.AddWithValue("kho", Convert.ToString(maKho));
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
