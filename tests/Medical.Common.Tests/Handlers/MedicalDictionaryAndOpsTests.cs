/*
 * Seeds the treatment-item dictionary and checks it through four handlers: browsing items by code
 * level and name, operations of stay 70 and whether their diagnoses match, and blood requests
 * filtered by state. Each test seeds its own rows.
 */
using System.Linq;
using Medical.Common.Handler;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class MedicalDictionaryAndOpsTests
    {
        /// <summary>
        /// One category 'S' and three items: group code "1", and codes 1001 and 1002 under it. 1001
        /// has CM3 code 47.09, and 1002 has a TZRQ00 date.
        /// </summary>
        private static void SeedItems()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_ZLXMLB (LBBH00, LBMC00) values ('S', '手术')");
            string sql = "insert into BM_ZLZD00 (ZLXMID, ZLXMBH, ZLXMJC, LBBH00, SFYXSQ, TZRQ00, CM3000) values (:id, :bh, :jc, 'S', :yx, :tz, :cm3)";
            TestDb.Run(sql, ":id", 100, ":bh", "1", ":jc", "手术类", ":yx", "Y", ":tz", null, ":cm3", null);
            TestDb.Run(sql, ":id", 101, ":bh", "1001", ":jc", "阑尾切除术", ":yx", "Y", ":tz", null, ":cm3", "47.09");
            TestDb.Run(sql, ":id", 102, ":bh", "1002", ":jc", "停用术", ":yx", "Y", ":tz", "20000101", ":cm3", null);
        }

        [Fact]
        public void TreatmentItemsAreBrowsedByCodeLevelAndPrefix()
        {
            SeedItems();
            DiagnosisDictionaryHandler items = new DiagnosisDictionaryHandler();
            // Level 2 with prefix "1" gives the four-digit codes, including 1002 with its TZRQ00
            // date, while the group code "1" itself is left out.
            Assert.Equal(new[] { "1001", "1002" }, items.GetList(2, "1").Select(i => i.DiagnoItemNumber));
            Assert.Equal("阑尾切除术", Assert.Single(items.GetLastNodeList(2, "1", "阑尾")).ItemName);
            // GetLastNodeList filters by a name fragment and leaves out 1002, which has a TZRQ00
            // date.
            Assert.Empty(items.GetLastNodeList(2, "1", "停用"));
        }

        [Fact]
        public void DiagnosisDictionaryReturnsTheMatchingItems()
        {
            SeedItems();
            TestDb.Run("update BM_ZLZD00 set ZYSQID = '9' where ZLXMID = 101");
            // For "100" the search returns 1001 and 1002 in code order. Each item carries its
            // category name from BM_ZLXMLB and the ZYSQID set above.
            var found = new DiagnosisDictionaryHandler().getDiagnosisDictionary("100");
            Assert.Equal(new[] { "1001", "1002" }, found.Select(i => i.DiagnoItemNumber));
            Assert.Equal("手术", found[0].CategoryDiagnosis);
            Assert.Equal("9", found[0].ZYSQID);
        }

        [Fact]
        public void OperationsOfAStayAreListedAndTheirDiagnosesCompared()
        {
            SeedItems();
            OPSHandler ops = new OPSHandler();
            // With no operation rows for stay 70, the comparison reports "未做".
            Assert.Equal("未做", ops.CompareOPSDiagnoses(70));
            string sql = "insert into SS_YW0000 (SSDH00, MZZYBZ, ZYGHID, XM0000, SSQSRQ, SSZT00, SQZD00, SHZD00, SFZSS0) values (:dh, '1', 70, '王小明', :rq, '2', :sq, :sh, '1')";
            // Operation 1's application and post-operation diagnoses agree, and operation 2's
            // differ; that one mismatch is enough for "不符合" below.
            TestDb.Run(sql, ":dh", "1", ":rq", "20240101", ":sq", "阑尾炎", ":sh", "阑尾炎");
            TestDb.Run(sql, ":dh", "2", ":rq", "20240103", ":sq", "胆囊炎", ":sh", "胆囊结石");
            TestDb.Run("insert into SS_YWMX00 (SSDH00, SSBH00) values ('1', '101')");
            TestDb.Run("insert into SS_YWMX00 (SSDH00, SSBH00) values ('2', '102')");
            TestDb.Run("insert into VW_BM_SSZD00_DZBL (SSBH00, SSMC00) values ('102', '胆囊切除术')");
            // Operation names come from the BM_ZLZD00 item whose id equals SSBH00, so 101 and 102
            // map to the two items, the one with a TZRQ00 date included.
            Assert.Equal(new[] { "阑尾切除术", "停用术" }, ops.GetOPSListByInHospitalId(70).Select(o => o.OPSName));
            Assert.Equal("不符合", ops.CompareOPSDiagnoses(70));
            // A CM3 code maps to its item id as a string, and an unknown code gives "0".
            Assert.Equal("101", ops.ReturnOPSNumFromCM3("47.09"));
            Assert.Equal("0", ops.ReturnOPSNumFromCM3("99.99"));
            // The latest operation (20240103, SSBH00 102) is named from the VW_BM_SSZD00_DZBL row.
            Assert.Equal("胆囊切除术", new DepartmentHandler().GetLastSSMC00("70"));
        }

        [Fact]
        public void BloodRequestsOfAStayAreFilteredByState()
        {
            TestDb.SignIn();
            string sql = "insert into XK_SXSQ00 (XKBMBH, KSMC00, SQDH00, ZYID00, BRID00, CH0000, SQZT00, SXSL00, SXDW00) values ('9', '输血科', :dh, 70, 7, '12', :zt, 400, 'ml')";
            TestDb.Run(sql, ":dh", "X1", ":zt", "1");
            TestDb.Run(sql, ":dh", "X2", ":zt", "2");
            BloodBandHandler blood = new BloodBandHandler();
            // An empty state returns every request of the stay, while "2" keeps only X2.
            Assert.Equal(2, blood.GetTansfusionEntityByInHospitalId(70, "").Count);
            Assert.Equal("X2", Assert.Single(blood.GetTansfusionEntityByInHospitalId(70, "2")).ApplyFormId);
        }
    }
}
