/*
 * Checks MedicalRecordRemindHandler, which writes one time-limit row per record item into
 * ZS_BLJK00 for a stay and later closes, expires or lists those rows. Each test seeds a stay and
 * items through Seed and then triggers an event: admission, a finished writ, death or a retest. It
 * reads ZS_BLJK00 back directly through Reminds, ordered by JKID00, so the order in which rows
 * were inserted is checked as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Record
{
    public class RemindTests
    {
        /// <summary>
        /// Returns every ZS_BLJK00 row of the stay in JKID00 order.
        /// </summary>
        private static DataTable Reminds(int zyid)
        {
            return OracleDataAccess.ExecuteDataSet("select * from ZS_BLJK00 where ZYID00=" + zyid + " order by JKID00").Tables[0];
        }

        [Fact]
        public void AdmissionWritesTheTimeLimitsAndTheMonitorListsThem()
        {
            TestDb.SignIn();
            // Admission date and time are both taken 45 hours back, so the limits fall as follows:
            // 8h at 37h ago, 24h at 21h ago, 48h at 3h ahead, and 720h about 28 days ahead.
            Seed.Stay(7, DateTime.Now.AddHours(-45).ToString("yyyyMMdd"));
            TestDb.Run("update ZS_BLXX01 set RYSJ00=:t where ZYID00=7", ":t", DateTime.Now.AddHours(-45).ToString("HH:mm:ss"));
            Seed.Item(MedicalRecordItemCode.入院记录, "入院记录", 24);
            Seed.Item(MedicalRecordItemCode.首次病程记录, "首次病程记录", 8);
            Seed.Item(MedicalRecordItemCode.上级医师查房记录, "上级医师查房记录", 48);
            Seed.Item(MedicalRecordItemCode.阶段小结, "阶段小结", 720);

            new MedicalRecordRemindHandler().InHospitalRemind(7);
            // Rows are written in item order, which is the order Seed inserted the items.
            Assert.Equal(new[] { "入院记录", "首次病程记录", "上级医师查房记录", "阶段小结" }, Reminds(7).Rows.Cast<DataRow>().Select(r => r["JKMC00"].ToString()));

            List<MedicalRecordRemindEntity> list = new MedicalRecordRemindHandler().GetAllRemindListByPatient(7, 0, "-1");
            // The listing is ordered by deadline instead, so the 8-hour item moves ahead of the
            // 24-hour one. The levels 1, 1, 3 and 7 are expected for those four deadlines in turn.
            Assert.Equal(new[] { "首次病程记录", "入院记录", "上级医师查房记录", "阶段小结" }, list.Select(r => r.Name));
            Assert.Equal(new[] { 1, 1, 3, 7 }, list.Select(r => r.RemindLevel));
            Assert.Equal("一组", list[0].DoctorGroupName);

            TestDb.Run("update ZS_BLXX01 set YSZMC0='一组' where ZYID00=7");
            // Group 5 is the one Seed.Stay creates. The group name set in ZS_BLXX01 just above is
            // what the listing reports.
            MedicalRecordRemindEntity byGroup = new MedicalRecordRemindHandler().GetRemindList(5, 1, 3)[0];
            Assert.Equal(new[] { "普通外科", "一组" }, new[] { byGroup.DeptName, byGroup.DoctorGroupName });
        }

        /// <summary>
        /// Single throws if the item has no row or more than one.
        /// </summary>
        private static string State(int zyid, string name)
        {
            return Reminds(zyid).Rows.Cast<DataRow>().Single(r => r["JKMC00"].ToString() == name)["JKZT00"].ToString();
        }

        [Fact]
        public void AWritFinishedInTimeClosesItsTimeLimit()
        {
            TestDb.SignIn();
            Seed.Stay(7, "20240101");
            Seed.Item(MedicalRecordItemCode.入院记录, "入院记录", 24);
            MedicalRecordRemindHandler h = new MedicalRecordRemindHandler();
            h.InHospitalRemind(7);

            // Admitted at 08:00 with a 24-hour limit and finished at 10:00 the same day, so the
            // row closes with JKZT00 '1' and CGSJBZ '0'.
            Assert.True(h.MR_FeedbackWrite(7, 11, MedicalRecordItemCode.入院记录, "20240101", "10:00:00", "20240101", "20:00:00", 1, "", true));
            DataRow r = Reminds(7).Rows[0];
            Assert.Equal("1", r["JKZT00"]);
            Assert.Equal("0", r["CGSJBZ"]);
            // The Oracle number column comes back as decimal, hence 11m.
            Assert.Equal(11m, r["WSID00"]);
            Assert.Equal("入科", r["YLSJ00"]);
        }

        [Fact]
        public void DeathWritesTheDeathRecordTimeLimitsFromTheDischargeTime()
        {
            TestDb.SignIn();
            Seed.Stay(7, "20240101");
            // The death limits count from SJCYRQ and CYDJSJ, which every row's SJJSRQ and SJJSSJ
            // must equal.
            TestDb.Run("update ZY_BRXXB0 set SJCYRQ='20240105', CYDJSJ='10:00:00' where ZYID00=7");
            Seed.Item(MedicalRecordItemCode.死亡记录, "死亡记录", 24);
            Seed.Item(MedicalRecordItemCode.死亡病例讨论记录, "死亡病例讨论记录", 168);

            new MedicalRecordRemindHandler().DeadRemind(7);
            DataTable t = Reminds(7);
            Assert.Equal(new[] { "死亡记录", "死亡病例讨论记录" }, t.Rows.Cast<DataRow>().Select(r => r["JKMC00"].ToString()));
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal("20240105 10:00:00", r["SJJSRQ"] + " " + r["SJJSSJ"]));
        }

        [Fact]
        public void RetestExpiresAnOverdueStageSummaryOfAStayUnderThirtyDays()
        {
            TestDb.SignIn();
            // Ten days in, a 24-hour stage-summary limit has passed. Retest moves that row to '2'
            // while the admission record keeps '0'.
            Seed.Stay(7, DateTime.Now.AddDays(-10).ToString("yyyyMMdd"));
            Seed.Item(MedicalRecordItemCode.入院记录, "入院记录", 24);
            Seed.Item(MedicalRecordItemCode.阶段小结, "阶段小结", 24);
            MedicalRecordRemindHandler h = new MedicalRecordRemindHandler();
            h.InHospitalRemind(7);

            h.Retest(7);
            Assert.Equal("0", State(7, "入院记录"));
            Assert.Equal("2", State(7, "阶段小结"));
        }
    }
}
