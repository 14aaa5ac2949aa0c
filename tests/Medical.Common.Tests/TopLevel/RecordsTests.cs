/*
 * Exercises record handlers against the test database after TestDb.SignIn: automatic archiving of
 * discharged records, writing and removing review-queue rows, linking handled requests to order
 * details, and add, find, update and delete of ultrasound fee rows. Each test seeds tables with
 * TestDb.Run, calls a handler, then reads the tables back with TestDb.Query to check the result.
 */
using System.Collections.Generic;
using System.Data;
using Medical.Common.Data;
using Medical.Entity.Common;
using Medical.Entity.DoctorAdvice;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Archiving, the review queue, request/order links, ultrasound fee rows.</summary>
    public class RecordsTests
    {

        [Fact]
        public void AutoArchiveClosesOnlyRecordsDischargedLongerAgoThanTheGivenDays()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_BLXX01 (ZYID00, BLZT00) values (1, '1')");
            TestDb.Run("insert into ZS_BLXX01 (ZYID00, BLZT00) values (2, '1')");
            // Record 1 was discharged 40 days ago and record 2 five days ago, so a 30-day
            // threshold should select only record 1.
            TestDb.Run("insert into VW_ZS_WGDBL0 (ZYID00, CYDJRQ) values (1, :d)", ":d", System.DateTime.Now.AddDays(-40).ToString("yyyyMMdd"));
            TestDb.Run("insert into VW_ZS_WGDBL0 (ZYID00, CYDJRQ) values (2, :d)", ":d", System.DateTime.Now.AddDays(-5).ToString("yyyyMMdd"));
            List<NameValueEntity> errors = new List<NameValueEntity>();

            // The return value is the number of records closed.
            Assert.Equal(1, new AutomaticArchivingHandler().AutomoticArchiving("30", errors));
            DataTable t = TestDb.Query("select ZYID00, BLZT00, GDRQ00 from ZS_BLXX01 order by ZYID00");
            // State "3" marks the archived record, and its archive date is today in yyyyMMdd form.
            Assert.Equal("3", t.Rows[0]["BLZT00"]);
            Assert.Equal(System.DateTime.Now.ToString("yyyyMMdd"), t.Rows[0]["GDRQ00"]);
            Assert.Equal("1", t.Rows[1]["BLZT00"]);
            Assert.Empty(errors);

            // A days argument carrying extra SQL text closes nothing, adds one error entry, and
            // record 2 stays in state "1".
            Assert.Equal(0, new AutomaticArchivingHandler().AutomoticArchiving("30 or 1=1", errors));
            Assert.Single(errors);
            Assert.Equal("1", TestDb.Query("select BLZT00 from ZS_BLXX01 where ZYID00=2").Rows[0][0]);
        }

        [Fact]
        public void ReviewQueueRowIsWrittenFromTheInpatientAndRemovedByVisit()
        {
            TestDb.SignIn();
            InpatientEntity p = new InpatientEntity { InHospitalId = 77, Name = "王五", InHospitalNumber = "Z77", OutDate = "20240105", CurrentDeptName = "普通外科" };
            BA_LJSHB0Handler h = new BA_LJSHB0Handler();
            h.InsertToBA_LJSHB0(p, "首页缺诊断");
            DataTable t = TestDb.Query("select ID0000, LSH000, BRXM00, ZYH000, CYRQ00, CYKBMC, WTSZ00 from BA_LJSHB0");
            Assert.Equal(1, t.Rows.Count);
            // LSH000 receives InHospitalId, and it reads back as a decimal, hence 77m.
            Assert.Equal(77m, t.Rows[0]["LSH000"]);
            Assert.Equal("Z77", t.Rows[0]["ZYH000"]);
            Assert.Equal("首页缺诊断", t.Rows[0]["WTSZ00"]);

            // Deletion is keyed by the same visit id 77, so the table is left empty.
            h.DeleteBA_LJSHB0(77);
            Assert.Equal(0, TestDb.Query("select * from BA_LJSHB0").Rows.Count);
        }

        [Fact]
        public void HandledRequestsGetOneOrderLinkPerRequestingDeptAndTheExecutingDept()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BMMC00) values (205, '放射科')");
            TestDb.Run("insert into ZS_SQXMGL (SQKSBH, SQKSMC, SQZT00, ZLXMID) values ('101', '普通外科', '01', 9)");
            VW_ZS_YZLL00 order = new VW_ZS_YZLL00 { Zlxmid = 9, ZLXMJC = "胸部CT", YZMXID = 500, Zxksmc = "放射科", ZYID00 = 3 };

            BrsqglHandler.InsrtYZMX(order);
            // The second call with the same order adds no rows: one row comes from requesting dept
            // 101, matched in ZS_SQXMGL by Zlxmid 9, and one from the executing dept.
            BrsqglHandler.InsrtYZMX(order);

            DataTable t = TestDb.Query("select SQKS00, SQKSMC, YZMXID, ZLXMJC from ZS_SQYZMX order by SQKS00");
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal("101", t.Rows[0]["SQKS00"]);
            Assert.Equal("普通外科", t.Rows[0]["SQKSMC"]);
            // The executing dept number 205 is found in BM_BMBM00 by the name 放射科.
            Assert.Equal("205", t.Rows[1]["SQKS00"]);
            Assert.Equal("放射科", t.Rows[1]["SQKSMC"]);
            Assert.Equal("胸部CT", t.Rows[1]["ZLXMJC"]);
        }

        [Fact]
        public void UltrasoundFeeRowIsAddedFoundByReportUpdatedAndDeleted()
        {
            TestDb.SignIn();
            CR_CRBFK1Handler h = new CR_CRBFK1Handler();
            YS_CRBFK0 fee = new YS_CRBFK0 { DJID00 = 42 };
            // Add fills in FKID00 on the entity it is given, which later steps compare against.
            Assert.True(h.Add(fee));

            YS_CRBFK0 read = h.Getentity(42);
            Assert.Equal(fee.FKID00, read.FKID00);

            read.DJID00 = 43;
            Assert.True(h.Update(read));
            // Getentity looks rows up by DJID00 and returns null when none matches.
            Assert.Null(h.Getentity(42));
            Assert.Equal(fee.FKID00, h.Getentity(43).FKID00);

            Assert.True(h.Delete(fee.FKID00.Value));
            // The second delete returns false because the row is already gone.
            Assert.False(h.Delete(fee.FKID00.Value));
        }
    }
}
