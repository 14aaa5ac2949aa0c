/*
 * Builds score sheets in ZS_BLPG00 from the seeded V1 or V2 standard, then drives initialisation,
 * deductions, totals and grades through the handler. Results are read back as rows or entity
 * lists. Deductions are made on leaf items, and parents' remaining scores follow from them. Every
 * test signs in first, and UpdateEvaluateLevel needs UpdateEvaluateScore to have run before it.
 */
using System;
using System.Globalization;
using System.Linq;
using Medical.Common.Handler;
using Xunit;

namespace Medical.Common.Tests.Evaluate
{
    /// <summary>A patient's score sheet (ZS_BLPG00) set up, read, scored and graded, in V1
    /// (3-level items of ZS_BLPGXM) and V2 (4-level items of ZS_BLPFXM).</summary>
    public class ScoreSheetTests
    {
        /// <summary>V1 standard: 01 首页 (10) > 0101 (10) > 010101 (4), 010102 (6).</summary>
        static MedicalRecordEvaluateHandler V1()
        {
            Admission.Item(false, "01", 10m, "首页");
            Admission.Item(false, "0101", 10m);
            Admission.Item(false, "010101", 4m);
            Admission.Item(false, "010102", 6m);
            return new MedicalRecordEvaluateHandler();
        }

        /// <summary>V2 standard: 01 首页 (20) > 0101 > 010101 > leaves 01010101 (any ward), 01010102 (骨科 only),
        /// 01010103 (patients diagnosed with 肺炎 only), 5 each.</summary>
        static MedicalRecordEvaluateV2Handler V2()
        {
            Admission.Item(true, "01", 20m, "首页");
            Admission.Item(true, "0101", 20m);
            Admission.Item(true, "010101", 20m);
            Admission.Item(true, "01010101", 5m, speciality: "通用");
            Admission.Item(true, "01010102", 5m, speciality: "骨科");
            Admission.Item(true, "01010103", 5m, diagnosis: "|肺炎|");
            return new MedicalRecordEvaluateV2Handler();
        }

        static string[] Sheet(string where = "")
        {
            // Each row reads "department item KF0000 DF0000". The optional where fragment goes in
            // front of the ordering.
            return Admission.Rows("select BMBH00,XMBH00,KF0000,DF0000 from ZS_BLPG00 " + where + " order by BMBH00,XMBH00");
        }

        [Fact]
        public void V1SheetIsSetUpPerDepartmentAndReInitResetsOnlyThatOne()
        {
            TestDb.SignIn();
            var h = V1();
            TestDb.Run("insert into ZS_BLXX01 (ZYID00,PDFS00,PDDJ00,KSPDFS,KSPDDJ) values (500,80,'乙',70,'丙')");

            h.InitMedicalRecordEvaluate(500, 0);
            // Departments 0 and 101 get separate copies of the four items.
            h.InitMedicalRecordEvaluate(500, 101);
            h.UpdateMinusScore(500, "010101", "缺", 3m, 101);
            h.ReInitMedicalRecordEvaluate(500, 101);

            // The 3-point deduction in department 101 is undone by ReInit, and department 0 was
            // never touched.
            Assert.Equal(new[] { "0 01 0 10", "0 0101 0 10", "0 010101 0 4", "0 010102 0 6",
                                 "101 01 0 10", "101 0101 0 10", "101 010101 0 4", "101 010102 0 6" }, Sheet());
            // ReInit for 101 resets only KSPDFS/KSPDDJ (to 0 and 甲). The 80/乙 pair stays as it
            // was.
            Assert.Equal(new[] { "80 乙 0 甲" }, Admission.Rows("select PDFS00,PDDJ00,KSPDFS,KSPDDJ from ZS_BLXX01"));
        }

        [Fact]
        public void V2InitAddsOnlyMissingRowsAndKeepsTheScoring()
        {
            TestDb.SignIn();
            var h = V2();
            h.InitMedicalRecordEvaluate(500, 101);
            h.UpdateMinusScore(500, "01010101", "缺", 2m, 101, "书写不全", "1");
            // This item is added after the first Init, so the second Init has to insert its row.
            Admission.Item(true, "01010104", 5m);

            h.InitMedicalRecordEvaluate(500, 101);

            var sheet = h.GetMedicalRecordEvaluateList(500, 101);
            // This two-argument read lists every row, including the 骨科 and 肺炎 items, and keeps the
            // deduction and its reason.
            Assert.Equal(new[] { "01 0", "0101 0", "010101 0", "01010101 2 书写不全", "01010102 0", "01010103 0", "01010104 0" },
                sheet.Select(e => (e.Code + " " + e.MinusScore + " " + e.MinusReason).Trim()));
        }

        [Fact]
        public void V1SheetIsReadByLevelOrByNameAsATreeWithItsGrade()
        {
            TestDb.SignIn();
            // Item 02 belongs to hospital 9, so it is absent from both reads.
            Admission.Item(false, "02", 10m, "首页", yy: "9");
            var h = V1();
            TestDb.Run("insert into ZS_BLXX01 (ZYID00,PDDJ00,KSPDDJ) values (500,'甲','乙')");
            h.InitMedicalRecordEvaluate(500, 101);

            var leaves = h.GetMedicalRecordEvaluateList(500, 1, 3, 101, "");
            var tree = h.ArrayEvaluateList(h.GetMedicalRecordEvaluateList(500, 1, 0, 101, "首页"));

            Assert.Equal(new[] { "010101", "010102" }, leaves.Select(e => e.Code));
            Assert.Equal("01", Assert.Single(tree).Code);
            Assert.Equal(new[] { "010101", "010102" }, Assert.Single(tree[0].SubList).SubList.Select(e => e.Code));
            Assert.Equal("乙", h.GetEvaluateLevel(500, 101));
            // Stay 501 has no ZS_BLXX01 row, yet it still gets 甲.
            Assert.Equal("甲", h.GetEvaluateLevel(501, 0));
        }

        [Fact]
        public void AStayNotGradedYetHasTheDefaultGrade()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_BLXX01 (ZYID00) values (500)");

            Assert.Equal("甲", new MedicalRecordEvaluateHandler().GetEvaluateLevel(500, 0));
            Assert.Equal("甲", new MedicalRecordEvaluateV2Handler().GetEvaluateLevel(500, 101));
        }

        [Fact]
        public void V2SheetKeepsOnlyItemsForThePatientsWardAndDiagnoses()
        {
            TestDb.SignIn();
            Admission.Item(true, "02", 10m, "首页", yy: "9");
            var h = V2();
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00,DQKS00) values (500,101)");
            // 骨科 maps only to department 102 and the stay is in 101, so 01010102 is dropped. The
            // 肺炎 diagnosis keeps 01010103.
            TestDb.Run("insert into ZS_BMZKZD (BMZKBH,BMZKMC) values ('7','骨科')");
            TestDb.Run("insert into ZS_ZKBMDY (BMBH00,BMZKBH) values (102,'7')");
            TestDb.Run("insert into BQ_BRZDXX (ZYID00,ZDLB00,ZDMC00) values (500,'2','肺炎')");

            var named = h.GetMedicalRecordEvaluateList(500, 1, 0, 101, "首页");
            var level3 = h.GetMedicalRecordEvaluateList(500, 1, 3, 101, "");

            Assert.Equal(new[] { "01", "0101", "010101", "01010101", "01010103" }, named.Select(e => e.Code));
            // In V2, level 3 is the parent of the leaves, so only 010101 is listed.
            Assert.Equal("010101", Assert.Single(level3).Code);
        }

        [Fact]
        public void V1ScoringRecomputesParentsTotalAndGradeWithTheEvaluatorAndTime()
        {
            TestDb.SignIn();
            var h = V1();
            h.InitMedicalRecordEvaluate(500, 0);
            // At this point there is only an initialised sheet with no score, so grading is
            // refused with this message.
            Assert.Equal("该病历还未评分，请先评分再评定等级！", Assert.ThrowsAny<Exception>(() => h.UpdateEvaluateLevel(500, "乙", 0)).Message);
            Assert.False(h.IsSave(500));
            DateTime before = DateTime.Now;

            h.UpdateMinusScore(500, "010101", "缺主诉", 3m, 0);
            h.UpdateMinusScore(500, "010102", "缺诊断", 2m, 0);
            h.UpdateEvaluateScore(500, 0);
            h.UpdateEvaluateLevel(500, "乙", 0);
            h.UpdateEvaluateMark(500, 0, "复核");
            h.UpdateEvaluateScore(500, 0);

            // The deductions are 3 + 2 = 5, so 0101 and 01 fall from 10 to 5. The leaves keep
            // their full score in DF0000 and hold the deduction in KF0000.
            Assert.Equal(new[] { "0 01 0 5", "0 0101 0 5", "0 010101 3 4", "0 010102 2 6" }, Sheet());
            // PDLX00 1 marks V1. The evaluator comes from the sign-in. After the second scoring
            // there is still one row, with the grade and mark intact.
            Assert.Equal(new[] { "1 5 乙 1 张医生 复核" }, Admission.Rows("select PDLX00,PDFS00,PDDJ00,PDRBH0,PDRXM0,BZ0000 from ZS_BLPFXX"));
            Assert.True(h.IsSave(500));
            WrittenSince(before, "select PGSJ00 from ZS_BLPG00 where XMBH00='010101' union all select PDSJ00 from ZS_BLPFXX");
        }

        /// <summary>The times the query reads (HH:mm:ss) lie between before and now.</summary>
        static void WrittenSince(DateTime before, string sql)
        {
            foreach (string time in Admission.Rows(sql))
            {
                // Times are stored as HH:mm:ss without a date, so only the time of day is
                // compared.
                TimeSpan t = TimeSpan.ParseExact(time, "hh\\:mm\\:ss", CultureInfo.InvariantCulture);
                // A two-second margin on each side allows for the clock's resolution and for time
                // spent between the reads.
                Assert.InRange(t, before.TimeOfDay.Subtract(TimeSpan.FromSeconds(2)), DateTime.Now.TimeOfDay.Add(TimeSpan.FromSeconds(2)));
            }
        }

        [Fact]
        public void V2LeafDeductionsReachEveryParentAndTheTotalIsTakenFrom100()
        {
            TestDb.SignIn();
            var h = V2();
            h.InitMedicalRecordEvaluate(500, 101);
            DateTime before = DateTime.Now;

            h.UpdateMinusScore(500, "01010101", "缺", 3m, 101, "书写不全", "1");
            h.UpdateMinusScoreOutTime(500, "01010101", 101, "1", "1");
            h.UpdateEvaluateScore(500, 101);
            h.UpdateEvaluateLevel(500, "甲", 101);
            h.UpdateEvaluateScore(500, 101);

            // A 3-point leaf deduction takes every ancestor from 20 to 17. The length filter hides
            // the leaves.
            Assert.Equal(new[] { "101 01 0 17", "101 0101 0 17", "101 010101 0 17" }, Sheet("where length(XMBH00)<8"));
            Assert.Equal(new[] { "3 书写不全 1 1" }, Admission.Rows("select KF0000,KFYY00,SFDXFJ,SFCS00 from ZS_BLPG00 where XMBH00='01010101'"));
            // PDLX00 2 marks V2, and the total is 100 − 3 = 97.
            Assert.Equal(new[] { "2 97 甲" }, Admission.Rows("select PDLX00,PDFS00,PDDJ00 from ZS_BLPFXX"));
            WrittenSince(before, "select PGSJ00 from ZS_BLPG00 where XMBH00='01' union all select PDSJ00 from ZS_BLPFXX");
        }

        [Fact]
        public void LoggingADeductionRecomputesItsParentsAndRefusesAParentCode()
        {
            TestDb.SignIn();
            var h1 = V1();
            var h2 = V2();
            h1.InitMedicalRecordEvaluate(500, 0);
            h2.InitMedicalRecordEvaluate(501, 0);
            DateTime before = DateTime.Now;

            h1.LogMedicalRecordEvaluateScore(500, "010101", 3m, 0);
            h2.LogMedicalRecordEvaluateScore(501, "01010101", 4m, 0);
            WrittenSince(before, "select PGSJ00 from ZS_BLPG00 where KF0000>0");

            // The leaf loses 3, so 0101 and 01 drop from 10 to 7.
            Assert.Equal(new[] { "0 01 0 7", "0 0101 0 7", "0 010101 3 4", "0 010102 0 6" }, Sheet("where ZYID00=500"));
            // On the V2 sheet of stay 501, a 4-point leaf deduction leaves 0101 at 20 − 4 = 16.
            Assert.Equal(new[] { "0 0101 0 16", "0 01010101 4 5" }, Sheet("where ZYID00=501 and XMBH00 in ('0101','01010101')"));
            // 0101 has children, so logging a deduction against it throws.
            Assert.ThrowsAny<Exception>(() => h1.LogMedicalRecordEvaluateScore(500, "0101", 1m, 0));
        }
    }
}
