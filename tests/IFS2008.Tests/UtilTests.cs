/*
 * Integration tests that run the accounting utilities against the PostgreSQL database named by
 * frmParent.m_strCon. Most tests first clear their own fixed keys with raw SQL, seed rows, call
 * one utility, then read the outcome back through a fresh CGetData. Shared state is the database
 * plus static fields on frmParent, which some tests read and one temporarily replaces. Zip and
 * language tests work on files in the temp folder or the working directory instead.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Resources;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using Npgsql;
using NpgsqlTypes;
using TelveLor;
using WELTADOR;
using WELTADOR.Data;
using WELTADOR.Util;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>
    /// xUnit does not run classes in the same collection in parallel, so tests that share the
    /// database and frmParent statics do not overlap.
    /// </summary>
    [Collection("db")]
    public class UtilTests
    {
        /// <summary>
        /// Each read of Upd or Get builds a new object, so a test that needs one instance's
        /// m_dbConn must keep it in a local, as the transaction test does.
        /// </summary>
        private static CUpdateData Upd { get { return new CUpdateData(frmParent.m_strCon); } }
        private static CGetData Get { get { return new CGetData(frmParent.m_strCon); } }

        /// <summary>
        /// Passes a whole semicolon-separated batch in one UpdateBySql call.
        /// </summary>
        private static void Sql(string sql)
        {
            Upd.UpdateBySql(sql);
        }

        [Fact]
        public void U1_BackupSLGocVTHH_PostsEachVoucherLineToSLGOC()
        {
            // The deletes run first so a rerun does not collide on key 91001, and ON CONFLICT DO
            // NOTHING keeps accounts 152 and 331 present without failing if they already exist.
            Sql("DELETE FROM \"HDON_NX\" WHERE \"PR_KEY\" = 91001; DELETE FROM \"CTU_NXHH\" WHERE \"PR_KEY\" = 91001;" +
                "INSERT INTO \"DM_TK\" (\"MA_TK\", \"TEN_TK\") VALUES ('152', 'NVL'), ('331', 'PTNB') ON CONFLICT DO NOTHING;" +
                "INSERT INTO \"CTU_NXHH\" (\"PR_KEY\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NHAP_XUAT\") VALUES (91001, 'VT1', 'NK091', '2026-03-02', 'N');" +
                "INSERT INTO \"HDON_NX\" (\"PR_KEY\", \"FR_KEY\", \"MA_VTU\", \"SO_LUONG\", \"TIEN_VON\", \"TKNO_TVON\", \"TKCO_TVON\") VALUES (91001, 91001, 'A', 2, 500000, '152', '331')");
            Assert.True(new BackupSLGocVTHH().BackupSLGoc());
            // One voucher line with TIEN_VON 500000, debit 152 and credit 331 must produce exactly
            // one SLGOC row carrying the same amount and debit account.
            DataTable dt = Get.GetDataTableBySql("SELECT \"SO_TIEN\", \"TK_NO\", \"TK_CO\", \"HDNX_ID\" FROM \"SLGOC\" WHERE \"CTNX_ID\" = 91001");
            Assert.Single(dt.Rows);
            Assert.Equal(500000m, dt.Rows[0]["SO_TIEN"]);
            Assert.Equal("152", dt.Rows[0]["TK_NO"]);
        }

        [Fact]
        public void U2_BackupSLGocKH_PostsEachLineOnTheLastDayOfItsMonth()
        {
            // Two depreciation lines for asset 92001 in periods 2 and 4 of 2024, with amounts 100
            // and 200.
            Sql("DELETE FROM \"CTKHTSCD\" WHERE \"FR_KEY\" = 92001; DELETE FROM \"TSCD\" WHERE \"PR_KEY\" = 92001;" +
                "INSERT INTO \"TSCD\" (\"PR_KEY\", \"SO_THE\") VALUES (92001, 'T92');" +
                "INSERT INTO \"CTKHTSCD\" (\"PR_KEY\", \"FR_KEY\", \"NAM\", \"KY\", \"GT_KH_KY\") VALUES (92001, 92001, 2024, 2, 100), (92002, 92001, 2024, 4, 200)");
            Assert.True(new BackupSLGocTSCD().BackupSLGocKH());
            DataTable dt = Get.GetDataTableBySql("SELECT \"NGAY_CTU\" FROM \"SLGOC\" WHERE \"MA_CTU\" = 'CTKH' AND \"TSCD_ID\" = 92001 ORDER BY \"NGAY_CTU\"");
            Assert.Equal(2, dt.Rows.Count);
            // Period 2 of 2024 maps to 29 February because 2024 is a leap year, and period 4 maps
            // to 30 April.
            Assert.Equal(new DateTime(2024, 2, 29), dt.Rows[0]["NGAY_CTU"]);
            Assert.Equal(new DateTime(2024, 4, 30), dt.Rows[1]["NGAY_CTU"]);
        }

        [Fact]
        public void U3_ValidataField_NumberedMessageForTooManyDigits()
        {
            CustomList labels = new CustomList();
            labels.Add("SO_TIEN", "Số tiền");
            IFS2008_TextBoxNumber txt = new IFS2008_TextBoxNumber();
            // 100000000000000000 has 18 integer digits, and the test expects ValidataField to
            // reject it.
            txt.Value = 100000000000000000m;
            Hashtable boxes = new Hashtable();
            boxes["SO_TIEN"] = txt;
            // Labels and boxes are both keyed by column name, and the expected message is
            // numbered, starting at "1 )", and uses the label text rather than the column name.
            string msg = new CValidataField().ValidataField(frmParent.m_strCon, "SLGOC", labels, boxes);
            Assert.StartsWith("1 ) Số tiền phải nhỏ hơn hoặc bằng", msg);
        }

        [Fact]
        public void U3_ReadMessage_TranslatesTheServerErrorCode()
        {
            Hashtable htb = new Hashtable();
            htb.Add("PR_KEY", 93001);
            // The test expects the server to reject 1e20 for SO_TIEN with code 22003. ThrowsAny
            // also accepts subclasses of NpgsqlException.
            htb.Add("SO_TIEN", 1e20m);
            Exception ex = Assert.ThrowsAny<NpgsqlException>(() => Upd.Insert("SLGOC", htb));
            Assert.Equal("ERROR: 22003: numeric field overflow", ex.Message);
            // ReadMessage turns the raw server message into a Vietnamese text that keeps the code
            // 22003.
            Assert.StartsWith("Lỗi: 22003 : Giá trị số vượt quá", CValidataField.ReadMessage(ex));
        }

        [Fact]
        public void U4_ConversionsAndTypedInsertValues()
        {
            // A non-numeric string converts to 0 instead of throwing.
            Assert.Equal(0m, ConvertIFS.ToDecimal("abc"));
            // Parentheses first, then left to right: 10 - (2 + 3) - 1 = 10 - 5 - 1 = 4. The empty
            // dictionary supplies no named variables.
            Assert.Equal(4m, UtilVTHH.TinhBieuThuc("10-(2+3)-1", new System.Collections.Generic.Dictionary<string, decimal>()));
            Hashtable htb = new Hashtable();
            UtilVTHH.AddValueToHashtable(htb, "MA_VTU", "G94");
            // A date given as text must be stored so that it reads back as a DateTime.
            UtilVTHH.AddValueToHashtable(htb, "NGAY_HLUC", "2026-01-05");
            // A blank value given with a type stores the NpgsqlDbType itself in the hashtable, and
            // Insert then writes NULL, as the DBNull check below shows.
            UtilVTHH.AddValueToHashtable(htb, "DON_GIA", " ", null, NpgsqlDbType.Numeric);
            Assert.Equal(NpgsqlDbType.Numeric, htb["DON_GIA"]);
            Sql("DELETE FROM \"DM_GIABAN\" WHERE \"MA_VTU\" = 'G94'");
            Assert.True(Upd.Insert("DM_GIABAN", htb));
            DataTable dt = Get.GetDataTableBySql("SELECT \"NGAY_HLUC\", \"DON_GIA\" FROM \"DM_GIABAN\" WHERE \"MA_VTU\" = 'G94'");
            Assert.Equal(new DateTime(2026, 1, 5), dt.Rows[0]["NGAY_HLUC"]);
            Assert.Equal(DBNull.Value, dt.Rows[0]["DON_GIA"]);
        }

        [Fact]
        public void U5_VoucherNumbering_StartsTheSeriesThenFollowsUpdates()
        {
            // Removing both numbering rows makes GetLastSoCTU report the starting number for each
            // code.
            Sql("DELETE FROM \"DM_SOCTU\" WHERE \"MA_CTU\" IN ('VT1', 'ZZ9')");
            GetDataIFS data = new GetDataIFS();
            // The known code VT1 starts at NK000, while the unknown code ZZ9 starts at ZZ90000.
            Assert.Equal("NK000", data.GetLastSoCTU("VT1"));
            Assert.Equal("ZZ90000", data.GetLastSoCTU("ZZ9"));
            using (NpgsqlConnection conn = new NpgsqlConnection(frmParent.m_strCon))
            {
                conn.Open();
                // UpdateLAST_CTU writes on the caller's connection and transaction, so the new
                // number is stored only by this Commit.
                NpgsqlTransaction tran = conn.BeginTransaction();
                Assert.True(data.UpdateLAST_CTU("VT1", "NK007", conn, ref tran));
                tran.Commit();
            }
            Assert.Equal("NK007", data.GetLastSoCTU("VT1"));
        }

        [Fact]
        public void U5_IsExitsAndKsktMonthLocks()
        {
            // THANG_03 = TRUE locks March 2026 for code PT, and no other month or code is set.
            Sql("INSERT INTO \"DM_TK\" (\"MA_TK\", \"TEN_TK\") VALUES ('111', 'Tiền mặt') ON CONFLICT DO NOTHING;" +
                "DELETE FROM \"KSKT\" WHERE \"NAM\" = 2026 AND \"MA_CTU\" = 'PT';" +
                "INSERT INTO \"KSKT\" (\"NAM\", \"MA_CTU\", \"THANG_03\") VALUES (2026, 'PT', TRUE)");
            GetDataIFS data = new GetDataIFS();
            Assert.True(data.IsExits("DM_TK", "MA_TK", "111"));
            Assert.False(data.IsExits("DM_TK", "MA_TK", "999999"));
            // checkKSKT takes month, year and code, and is true only for the locked month of that
            // code.
            Assert.True(data.checkKSKT(3, 2026, "PT"));
            Assert.False(data.checkKSKT(4, 2026, "PT"));
            Assert.False(data.checkKSKT(3, 2026, "PC"));
        }

        [Fact]
        public void U6_ZipTwoFilesAndExtractThem()
        {
            // A unique temp folder keeps runs from touching each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "ifs_u6_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "một");
            File.WriteAllBytes(Path.Combine(dir, "b.bin"), new byte[] { 0, 1, 2, 255 });
            clsZipFile zip = new clsZipFile();
            zip.lstFileName = new System.Collections.Generic.List<string> { Path.Combine(dir, "a.txt"), Path.Combine(dir, "b.bin") };
            string zipName = Path.Combine(dir, "SoDu.zip");
            Assert.True(zip.zipFiles(zipName));
            // Extraction writes into a folder named after the archive without its extension
            // (SoDu), next to the archive.
            zip.extractZipFiles(zipName);
            Assert.Equal("một", File.ReadAllText(Path.Combine(dir, "SoDu", "a.txt")));
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(dir, "SoDu", "b.bin")));
        }

        [Fact]
        public void U6_ArchiveWithAFolderEntryExtractsTheFilesInIt()
        {
            // The folder packed by an archiver that writes an entry for the folder itself ("SoDu_2026/").
            string dir = Path.Combine(Path.GetTempPath(), "ifs_u6_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string zipName = Path.Combine(dir, "SoDu_2026.zip");
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zs = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(zipName)))
            {
                // The folder entry carries no data. Its file follows under the same prefix.
                zs.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("SoDu_2026/"));
                zs.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("SoDu_2026/a.txt"));
                byte[] a = System.Text.Encoding.UTF8.GetBytes("một");
                zs.Write(a, 0, a.Length);
            }
            new clsZipFile().extractZipFiles(zipName);
            Assert.Equal("một", File.ReadAllText(Path.Combine(dir, "SoDu_2026", "a.txt")));
            // Deleting the file forces the out overload to recreate it. That overload reports the
            // path of the extracted file.
            File.Delete(Path.Combine(dir, "SoDu_2026", "a.txt"));
            string output;
            new clsZipFile().extractZipFiles(zipName, out output);
            Assert.Equal("một", File.ReadAllText(output));
        }

        [Fact]
        public void U7_UnitCodeFromTheSettingsFile()
        {
            // m_strXMLPath is static, so it is restored in finally for the other tests.
            string saved = frmParent.m_strXMLPath;
            try
            {
                string ma = "", ten = "";
                // When the settings file does not exist, ma stays empty and ten receives a default
                // that starts with "Đơn vị Mẫu".
                frmParent.m_strXMLPath = Path.Combine(Path.GetTempPath(), "ifs_none.xml");
                Common.GetDonViMaSo(ref ma, ref ten);
                Assert.Equal("", ma);
                Assert.StartsWith("Đơn vị Mẫu", ten);

                frmParent.m_strXMLPath = Path.Combine(Path.GetTempPath(), "ifs_u7.xml");
                File.WriteAllText(frmParent.m_strXMLPath, "<Settings><UnitIdNumber>1234567</UnitIdNumber></Settings>");
                ten = "Đơn vị A";
                // With the file present, ma comes from UnitIdNumber and a ten already set by the
                // caller is left unchanged.
                Common.GetDonViMaSo(ref ma, ref ten);
                Assert.Equal("1234567", ma);
                Assert.Equal("Đơn vị A", ten);
            }
            finally
            {
                frmParent.m_strXMLPath = saved;
            }
        }

        [Fact]
        public void U8_GridHeadersFromTheLanguageFile()
        {
            DataTable headers = new DataTable("dataPublic");
            headers.Columns.Add("KEY");
            headers.Columns.Add("EN");
            headers.Columns.Add("VN");
            headers.Rows.Add("MA_TK", "Account", "Tài khoản");
            // The table is written under the key dataPublic to Language.resx in the working
            // directory and deleted afterwards.
            using (ResourceWriter w = new ResourceWriter("Language.resx"))
                w.AddResource("dataPublic", headers);
            try
            {
                DataTable data = new DataTable();
                data.Columns.Add("MA_TK");
                IFS2008_DataGridView dgr = new IFS2008_DataGridView();
                dgr.DataSource = data;
                // "vn" selects the VN column, and the header change renames the bound DataTable's
                // column itself.
                new CChangLanguage().ChangHeaderGridView(ref dgr, "vn");
                Assert.Equal("Tài khoản", data.Columns[0].ColumnName);
            }
            finally
            {
                File.Delete("Language.resx");
            }
        }

        [Fact]
        public void Start_LoadsSystemVariablesUserAndGroups()
        {
            // Checks the system variables, user id and groups held in frmParent statics.
            Assert.Equal(",", frmParent.m_htBienht["NUMBER_SEPARATOR"]);
            Assert.Equal("1", frmParent.m_strUserID);
            Assert.True(frmParent.m_arrNhomquyen.Contains("Admin"));
        }

        [Fact]
        public void DataLayer_WritesInTheTransactionHandedIn()
        {
            Sql("DELETE FROM \"DM_GIABAN\" WHERE \"MA_VTU\" = 'G95'");
            Hashtable htb = new Hashtable();
            htb.Add("MA_VTU", "G95");
            CUpdateData upd = Upd;
            // Opens this instance's own connection, which Insert then uses together with the
            // transaction passed by ref.
            upd.m_dbConn.Open();
            NpgsqlTransaction tran = upd.m_dbConn.BeginTransaction();
            Assert.True(upd.Insert("DM_GIABAN", htb, ref tran, ref upd.m_dbConn));
            // Get opens a separate connection, so the uncommitted row is not visible there, and
            // after Rollback it never appears.
            Assert.Equal(0, Get.GetDataAsInt("SELECT COUNT(*) FROM \"DM_GIABAN\" WHERE \"MA_VTU\" = 'G95'"));
            tran.Rollback();
            upd.m_dbConn.Close();
            Assert.Equal(0, Get.GetDataAsInt("SELECT COUNT(*) FROM \"DM_GIABAN\" WHERE \"MA_VTU\" = 'G95'"));
        }
    }
}
