/*
 * Tests the record-print log, the document change log and document authorisations against the test
 * database. Each test signs in, seeds a document for admission 60 through the Document helper,
 * calls one handler, and reads the tables back with TestDb.Query. One test forces the log insert
 * to fail. It shows that the document change is undone and that no transaction stays open
 * afterwards.
 */
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Record print log, document change log, document authorisation.</summary>
    public class DocumentTests
    {

        /// <summary>
        /// Inserts one document for admission 60 with the given WSID00 and state WSZT00.
        /// </summary>
        private static void Document(int id, string state)
        {
            TestDb.Run("insert into ZS_BLWS00 (WSID00, ZYID00, BLXMBH, WSMC00, WSZT00) values (:i, 60, '21', '入院记录', :s)", ":i", id, ":s", state);
        }

        [Fact]
        public void PrintingARecordIsLoggedAndCanSubmitTheDocument()
        {
            TestDb.SignIn();
            // With ZS_BLDYHZDTJ on, printing moves the document from state 1 to 2, as checked
            // below.
            TestDb.Parameter("ZS_BLDYHZDTJ", "Y");
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, XM0000) values (60, '赵六')");
            Document(300, "1");
            ZS_BLDYJLHandler h = new ZS_BLDYJLHandler();
            h.AddZS_BLDYJL(new ZS_BLDYJLEntity { ZYID00 = 60, WSID00 = 300, WSMC00 = "入院记录", SFHBDY = "0", DYKS00 = 101, DYR000 = 1, DYRQ00 = "20240105", DYSJ00 = "10:00:00", DYQSY0 = 1, DYJSY0 = 2, YXBZ00 = "1" });
            // The second print has no page range. Both prints are logged, giving two rows for
            // admission 60.
            h.AddZS_BLDYJL(new ZS_BLDYJLEntity { ZYID00 = 60, WSID00 = 300, WSMC00 = "入院记录", SFHBDY = "0", DYKS00 = 101, DYR000 = 1, DYRQ00 = "20240106", DYSJ00 = "09:00:00", YXBZ00 = "1" });

            Assert.Equal("2", TestDb.Query("select WSZT00 from ZS_BLWS00 where WSID00=300").Rows[0][0]);
            // GetZS_BLDYJLByID returns the later print first, with DYRQ00 as a DateTime.
            Assert.Equal(new System.DateTime(2024, 1, 6), h.GetZS_BLDYJLByID(300, "0").Rows[0]["DYRQ00"]);
            Assert.Equal(2, h.GetZS_BLDYJLByZyidAndSfHB(60, "0").Rows.Count);
            // The distinct query folds the two prints of one document into a single row.
            Assert.Single(h.GetZS_BLDYJLByDistinctAndIncorporate(60, "0", 300, "入院记录").Rows);
            DataTable who = h.GetZS_BLDYJLByEntity(new ZS_BLDYJLEntity { ZYID00 = 60, WSID00 = 300 });
            // DYRXM0 is the name of operator 1, who exists before this test inserts anything. This
            // query returns DYRQ00 as the stored text.
            Assert.Equal("张医生", who.Rows[0]["DYRXM0"]);
            Assert.Equal("20240106", who.Rows[0]["DYRQ00"]);
        }

        private static MedicalRecordWritEntity Writ(int id)
        {
            // The log keeps only the file name of WritePath, 60_300.odt. THYY00 carries the return
            // reason.
            return new MedicalRecordWritEntity { WritId = id, InHospitalId = 60, WritePath = @"C:\emr\60_" + id + ".odt", WritName = "入院记录", THYY00 = "主诉不全" };
        }

        [Fact]
        public void DocumentLogKeepsTheReturnReasonAndTheOperationsOfEachDocument()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, XM0000) values (60, '赵六')");
            Document(300, "1");
            Document(301, "1");
            TestDb.Run("insert into ZS_BLWSGL (WSID00, ZT0000) values (301, '1')");
            ZS_BLWSRZHandler h = new ZS_BLWSRZHandler();
            // Type 4 stores THYY00 in BZ0000. Type 2 stores nothing there, so the second row's
            // BZ0000 is DBNull.
            h.AddBLWSRZ(Writ(300), "4");
            h.AddBLWSRZ(Writ(300), "2");
            // The delete variant also sets the document state to 3 and moves the ZS_BLWSGL state
            // from 1 to 0.
            h.AddBLWSRZByDeleteWrite(Writ(301), "3");

            DataTable log = TestDb.Query("select WSID00, LSWJMC, CZLX00, BZ0000, CZY000, IP0000 from ZS_BLWSRZ order by ID0000");
            Assert.Equal(3, log.Rows.Count);
            Assert.Equal("60_300.odt", log.Rows[0]["LSWJMC"]);
            Assert.Equal("主诉不全", log.Rows[0]["BZ0000"]);
            Assert.Equal(System.DBNull.Value, log.Rows[1]["BZ0000"]);
            // Each log row records the address from SystemUtil.IPAddress.
            Assert.Equal(SystemUtil.IPAddress, log.Rows[2]["IP0000"]);
            Assert.Equal("3", TestDb.Query("select WSZT00 from ZS_BLWS00 where WSID00=301").Rows[0][0]);
            Assert.Equal("0", TestDb.Query("select ZT0000 from ZS_BLWSGL").Rows[0][0]);

            // Types 4 and 2 are shown as 退回 and 修改, in log order.
            Assert.Equal(new[] { "退回", "修改" }, new ZS_BLDYJLHandler().GetZs_blwsrz("300").Rows.Cast<DataRow>().Select(r => (string)r["CZLX00"]));
            // Filtering by operator name 张 and type 3 finds only the delete entry.
            Assert.Single(h.GetZS_BLWSRZAll("", "", "张", "3").Rows);
            Assert.True(h.IsStartWriteLog());
            Assert.False(h.IsExpStartWriteLog());
        }

        [Fact]
        public void SavingAChangedDocumentStoresItsXmlAndLogsTheChange()
        {
            TestDb.SignIn();
            Document(300, "1");
            MedicalRecordWritEntity writ = Writ(300);
            writ.WritName = "入院记录(修订)";
            writ.XMLNR0 = "<DocObjContent><Region Reserve2=\"主诉\"/></DocObjContent>";
            // Saving copies WritName and XMLNR0 to the document and logs type 2. No row goes to
            // ZS_XMLLSB.
            new ZS_BLWSRZHandler().AddBLWSRZByUpdateWrite(writ, "2");

            DataRow doc = TestDb.Query("select WSMC00, XMLNR0 from ZS_BLWS00 where WSID00=300").Rows[0];
            Assert.Equal("入院记录(修订)", doc["WSMC00"]);
            Assert.Equal(writ.XMLNR0, doc["XMLNR0"]);
            Assert.Equal("2", TestDb.Query("select CZLX00 from ZS_BLWSRZ").Rows[0][0]);
            Assert.Empty(TestDb.Query("select * from ZS_XMLLSB").Rows);
        }

        [Fact]
        public void AFailedDeleteLogLeavesTheDocumentAndLaterWorkOutsideAnyTransaction()
        {
            TestDb.SignIn();
            Document(301, "1");
            // The unique index and the row with ID0000 1 make the log insert collide, so
            // AddBLWSRZByDeleteWrite throws.
            TestDb.Run("create unique index ZS_BLWSRZ_ID on ZS_BLWSRZ (ID0000)");
            TestDb.Run("insert into ZS_BLWSRZ (ID0000) values (1)");
            ZS_BLWSRZHandler h = new ZS_BLWSRZHandler();

            Assert.Throws<System.Exception>(() => h.AddBLWSRZByDeleteWrite(Writ(301), "3"));
            // The state update is undone along with the failed log, so the document is still in
            // state 1.
            Assert.Equal("1", TestDb.Query("select WSZT00 from ZS_BLWS00 where WSID00=301").Rows[0][0]);
            TestDb.Run("insert into ZS_BLWSGL (WSID00, ZT0000) values (301, '1')");
            // Reconnecting drops any uncommitted work. Because the ZS_BLWSGL row survives, the
            // insert after the failure ran outside any leftover transaction.
            OracleDataAccess.connection.Close();
            OracleDataAccess.connection.Open();
            Assert.Single(TestDb.Query("select * from ZS_BLWSGL").Rows);
        }

        [Fact]
        public void AuthorisationsAreAddedEditedThroughTheTableAndFoundForTheDoctor()
        {
            TestDb.SignIn();
            Document(300, "1");
            TestDb.Run("insert into ZS_YSZ000 (YSZID0, YSZMC0, YSZZT0) values (7, '外科组', '1')");
            ZS_BLWSSQHandler h = new ZS_BLWSSQHandler();
            Assert.Equal(1, h.AddZS_BLWSSQEntity(new ZS_BLWSSQEntity { ZYID00 = 60, WSLX00 = "1", WSID00 = 300, SQYSZ0 = 7, SQYSBH = 2, SQLX00 = "1", SQCZY0 = 1, SQRQ00 = "20240105", SQSJ00 = "10:00:00", SFYX00 = "1" }));
            Assert.True(h.IsZS_BLWSSQExist(300, 2));
            // The grant row carries YSZZT0 from doctor group 7.
            Assert.Equal("1", h.GetZS_BLWSSQBySQYSBH(2).Rows[0]["YSZZT0"]);

            // The patient name comes from the InpatientEntity passed in, since no patient row is
            // inserted in this test.
            DataTable grants = h.GetZS_BLWSSQDataSet(new MedicalRecordWritEntity { WritId = 300, WritName = "入院记录" }, new InpatientEntity { Name = "赵六" });
            Assert.Equal("赵六", grants.Rows[0]["BRXM00"]);
            grants.Rows[0]["SFYX00"] = "0";
            // The edited table is saved back. The grant then drops out of the per-doctor list, yet
            // GetZS_BLWSSQEntity below still finds it.
            h.UpdateZS_BLWSSQEntity(grants);
            Assert.Empty(h.GetZS_BLWSSQBySQYSBH(2).Rows);
            Assert.Equal(2, h.GetZS_BLWSSQEntity(300, 2).SQYSBH);

            h.UpdateZS_BLWS00_ZHZBH0("300");
            // ZHZBH0 reads back as 1 after the update.
            Assert.Equal(1m, TestDb.Query("select ZHZBH0 from ZS_BLWS00").Rows[0][0]);
            // Deleting by the grant's ID0000 reports 1.
            Assert.Equal(1, h.DeleteZS_BLWSSQEntity(h.GetZS_BLWSSQEntity(300, 2).ID0000));
        }
    }
}
