/*
 * Exercises nursing quality control against the test database. NursingQualityEvaluateHandler keeps
 * a catalogue of items whose codes add two digits per level ("01", "0101", "010101").
 * InitNursingQuantityEvaluate copies that catalogue into a patient's score sheet; deductions are
 * then set on items, and UpdateEvaluateScore rolls them up into each level and into the
 * NursingQualityHandler record. AutoEvaluate checks the recorded signs and notes against the
 * linked QC items and returns the flaws it finds. The remaining tests cover
 * NursingRecordPrintHandler's print runs, which are split by child name, and
 * NursingRemindHandler's rules, which are matched against a patient's signs and illness periods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Nursing-QC catalogue, score sheet, automatic evaluation, print log, reminders.</summary>
    public class NursingTests
    {

        /// <summary>
        /// Adds a valid, non-system catalogue item with the given code, name and score, linked to a
        /// QC item only when qc is given.
        /// </summary>
        private static void Item(NursingQualityEvaluateHandler h, string code, string name, decimal score, string qc = null)
        {
            h.Add(new NursingQualityEvaluateEntity { Code = code, ItemName = name, ItemScore = score, IsValid = "1", SystemFlag = "0", SingleMinusFlag = "0", QcItemCode = qc, Request = "要求", EvaluateItem = "扣分项", MinusStandard = "每项扣1分" });
        }

        [Fact]
        public void QcCatalogueNumbersItemsAndGroupsThemUnderTheirParents()
        {
            TestDb.SignIn();
            NursingQualityEvaluateHandler h = new NursingQualityEvaluateHandler();
            Item(h, "01", "入院评估", 10); Item(h, "0101", "评估及时", 5); Item(h, "010101", "24小时内", 2); Item(h, "02", "护理记录", 8);
            TestDb.Run("insert into ZS_HLPGXM (XMID00, XMBH00, XMMC00, XMZF00, KF0000, PXID00, SFYX00, YYBH00) values (99, '03', '他院项目', 4, 0, 0, '1', '9')");

            // 0101 already exists under 01, so the next number is 0102; nothing exists under 04,
            // so numbering there starts at 0401.
            Assert.Equal("0102", h.GetNewItemNo("01"));
            Assert.Equal("0401", h.GetNewItemNo("04"));
            // Level 2 under 01 holds only 0101, because 010101 sits one level deeper.
            Assert.Equal(new[] { "0101" }, h.GetList(2, "01").Select(e => e.Code));
            // Only this hospital's top-level items count: 10 for 01 plus 8 for 02 is 18, and
            // hospital 9's item 03 is left out.
            Assert.Equal(18m, h.GetTotalScore());

            // The flat list is nested by code prefix, with 01 and 02 at the top and 010101 two
            // levels under 01.
            List<EvaluateItemEntity> tree = h.ArrayEvaluateItemList(h.GetEvaluateItemList());
            Assert.Equal(new[] { "01", "02" }, tree.Select(e => e.Code));
            Assert.Equal("010101", tree[0].SubList.Single().SubList.Single().Code);
            Assert.Equal("入院评估", tree[0].SubList[0].ItemName);

            // Copies hospital 9's items into this hospital's catalogue, after which 03 counts too.
            h.InitEvaluateItemByOtherHospital("9");
            NursingQualityEvaluateEntity copied = h.GetEntity("03");
            Assert.Equal("他院项目", copied.ItemName);
            copied.ItemScore = 6;
            h.Update(copied);
            // With 03 rescored to 6, the total is 10 + 8 + 6 = 24.
            Assert.Equal(24m, h.GetTotalScore());
            h.Delete("03");
            Assert.Null(h.GetEntity("03"));
        }

        [Fact]
        public void ScoreSheetSumsTheLeafDeductionsIntoEachLevelAndTheRecord()
        {
            TestDb.SignIn();
            NursingQualityEvaluateHandler h = new NursingQualityEvaluateHandler();
            Item(h, "01", "入院评估", 10); Item(h, "0101", "评估及时", 5); Item(h, "010101", "24小时内", 2); Item(h, "010102", "内容完整", 3);
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, XM0000) values (50, '李四')");
            NursingQualityHandler records = new NursingQualityHandler();
            records.InitInpatientNursingRecord(new NursingQualityEntity { InHospitalId = 50, CaseId = "B50", InHospitalNumber = "Z50", CreatorId = 1, CreatorName = "张医生", CurrentDeptId = 101 });
            // The patient's record has to exist before the sheet is built from the catalogue.
            Assert.True(records.IsExistNursingRecord(50));
            h.InitNursingQuantityEvaluate(50);

            h.UpdateMinusScore(50, "010101", 2);
            h.UpdateMinusScore(50, "010102", 1);
            // Deductions are placed on the leaves; UpdateEvaluateScore then recomputes every level
            // and the record's score.
            h.UpdateEvaluateScore(50);

            Dictionary<string, decimal> scores = h.GetNursingEvaluateList(50).ToDictionary(e => e.Code, e => e.TotalScore);
            // 0101 keeps 5 − (2 + 1) = 2, and 01 keeps 10 − 3 = 7, which is also the record's
            // EvaluateScore.
            Assert.Equal(2m, scores["0101"]);
            Assert.Equal(7m, scores["01"]);
            Assert.Equal(new[] { "0101" }, h.GetNursingEvaluateList(50, 1, 2).Select(e => e.Code));
            Assert.Equal(7m, records.GetNursingRecordByInpatient(50).EvaluateScore);
            Assert.Equal("李四", records.GetNursingRecordByInpatient(50).InpatientName);
            records.UpdateEvaluateLevel(50, "乙");
            Assert.Equal("乙", records.GetNursingRecordByInpatient(50).EvaluateLevel);
            // An empty level is refused with an Exception.
            Assert.Throws<Exception>(() => records.UpdateEvaluateLevel(50, ""));
            records.DeleteNursingRecordByHospitalId("50");
            Assert.False(records.IsExistNursingRecord(50));
        }

        /// <summary>An inpatient admitted the given number of days ago, still in hospital, with one QC item.</summary>
        private static void AutoEvaluateFixture(int daysAgo, string qc, string itemCode, decimal score)
        {
            TestDb.SignIn();
            string inDate = DateTime.Now.AddDays(-daysAgo).ToString("yyyyMMdd");
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, BRID00, XM0000, RYRQ00, CYDJRQ, CYDJSJ, RZKS00) values (60, 6, '赵六', :d, '20991231', '00:00:00', 101)", ":d", inDate);
            TestDb.Run("insert into ZS_BLXX01 (ZYID00, RYSJ00, DQKSBH, YSZBH0, PDFS00, KSPDFS) values (60, '08:00:00', 101, 1, 0, 0)");
            TestDb.Run("insert into BM_BRXXB0 (BRID00) values (6)");
            // The QC row has SFZDJC '1'; the catalogue item added next carries its code, and the
            // patient's sheet is built last, from that catalogue.
            TestDb.Run("insert into ZS_HLZKXM (XMBH00, XMMC00, XMLX00, SFZDJC) values (:q, '质控项', '1', '1')", ":q", qc);
            NursingQualityEvaluateHandler h = new NursingQualityEvaluateHandler();
            Item(h, itemCode, "评估项", score, qc);
            h.InitNursingQuantityEvaluate(60);
        }

        [Fact]
        public void WeeklyBloodPressureAndWeightGapsAddUpOverAllWeeks()
        {
            AutoEvaluateFixture(22, "0204", "020401", 1);
            // Over 22 days with no readings, six flaws are found, and the item's deduction becomes
            // 6, which is more than its score of 1.
            List<NursingRecordFlawEntity> flaws = new NursingQualityEvaluateHandler().AutoEvaluate(60, true, true, true);
            Assert.Equal(6, flaws.Count);
            Assert.Equal(6m, TestDb.Query("select KF0000 from ZS_HLPG00 where ZYID00=60 and XMBH00='020401'").Rows[0][0]);
        }

        [Fact]
        public void TransferredPatientIsCheckedForATemperatureChartOnTheTransferDay()
        {
            AutoEvaluateFixture(10, "0201", "020101", 2);
            string transferDay = DateTime.Now.AddDays(-4).ToString("yyyyMMdd");
            // The patient moves into department 101 four days ago, and a temperature reading is
            // recorded at 10:00 on that same day.
            TestDb.Run("insert into ZS_BLLD00 (LSID00, ZYID00, ZRKSBH, ZRKSMC, ZRYSZB, ZRCZRQ, ZRCZSJ, ZRBZ00, ZRCZY0, ZCBZ00) values (1, 60, 101, '普通外科', '1', :d, '10:00:00', '1', '1', '')", ":d", transferDay);
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0) values (1, '体温', '0')");
            TestDb.Run("insert into BQ_BRTZXX (ZYID00, TZLBID, JLRQ00, JLSJ00, TZNR00) values (60, 1, :d, '10:00:00', '36.5')", ":d", transferDay);

            List<NursingRecordFlawEntity> flaws = new NursingQualityEvaluateHandler().AutoEvaluate(60, true, true, true);
            // That reading meets the check, so there are no flaws and no deduction.
            Assert.Empty(flaws);
            Assert.Equal(0m, TestDb.Query("select KF0000 from ZS_HLPG00 where ZYID00=60").Rows[0][0]);
        }

        [Fact]
        public void NursingRecordsAreRequiredFromAdmissionUpToTheFirstIllnessNotice()
        {
            AutoEvaluateFixture(10, "0305", "030501", 1);
            DateTime today = DateTime.Now.Date;
            // The illness notice runs from day −7 to day −5. A critical record exists on day −6
            // and a general record on day −2.
            TestDb.Run("insert into BQ_YJYZ00 (ZYID00, ZLXMJC, QYRQ00, QYSJ00, TZRQ00, TZSJ00, YZZT00) values (60, '病重通知', :s, '12:00:00', :e, '12:00:00', '1')",
                ":s", today.AddDays(-7).ToString("yyyyMMdd"), ":e", today.AddDays(-5).ToString("yyyyMMdd"));
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0) values (2, '危重记录', '2')");
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0) values (3, '一般记录', '1')");
            TestDb.Run("insert into BQ_BRTZXX (ZYID00, TZLBID, JLRQ00, TZNR00) values (60, 2, :d, '神清')", ":d", today.AddDays(-6).ToString("yyyyMMdd"));
            TestDb.Run("insert into BQ_BRTZXX (ZYID00, TZLBID, JLRQ00, TZNR00) values (60, 3, :d, '平稳')", ":d", today.AddDays(-2).ToString("yyyyMMdd"));

            // Only the gap before the notice is reported: from admission on day −10 through day
            // −8, the day before the notice starts.
            NursingRecordFlawEntity flaw = new NursingQualityEvaluateHandler().AutoEvaluate(60, false, true, true).Single();
            Assert.Equal("自" + today.AddDays(-10).ToString("yyyy年MM月dd日") + "到" + today.AddDays(-8).ToString("yyyy年MM月dd日") + "未填写一般患者护理记录", flaw.Content);
        }

        /// <summary>
        /// Builds a valid print run of 20 rows on one page for patient 70, type "1". The run
        /// belongs to the mother when child is null and to the named child otherwise.
        /// </summary>
        private static NursingRecordPrintEntity Run(string child)
        {
            return new NursingRecordPrintEntity { InHospitalId = 70, NursingType = "1", IsValid = "1", ChildName = child, PrintDate = "20240105", PrintTime = "10:00:00", PrintPersonId = 1, StartRow = 1, EndRow = 20, PageCount = 1, RowCount = 20 };
        }

        [Fact]
        public void PrintRunsAreVoidedForTheMotherWithoutTouchingTheChildsRuns()
        {
            TestDb.SignIn();
            NursingRecordPrintHandler h = new NursingRecordPrintHandler();
            h.Add(Run(null));
            h.Add(Run(null));
            int child = h.Add(Run("婴儿"));
            // A single space selects the mother's runs, which gives two; the child's run is not
            // counted.
            Assert.Equal(2, h.GetNursingRecordPrintList(70, "1", " ").Count);

            NursingRecordPrintEntity cancel = new NursingRecordPrintEntity { InHospitalId = 70, NursingType = "1", CanclePersonId = 1, CancleDate = "20240106", CancleTime = "09:00:00" };
            // With ChildName unset, only the mother's latest run is cancelled, which leaves the
            // child's run and one run of the mother.
            Assert.True(h.CancleLastPrintRecord(cancel));
            Assert.Equal(child, ((NursingRecordPrintEntity)h.GetNursingRecordPrintList(70, "1", "婴儿")[0]).PrintID);
            Assert.Single(h.GetNursingRecordPrintList(70, "1", null));

            cancel.ChildName = "";
            // An empty ChildName also selects the mother: all her remaining runs are cancelled,
            // and the child's run stays.
            Assert.True(h.CancleAllPrintRecord(cancel));
            Assert.Empty(h.GetNursingRecordPrintList(70, "1", null));
            Assert.Single(h.GetNursingRecordPrintList(70, "1", "婴儿"));
        }

        [Fact]
        public void PrintTitlesAndSheetColumnsComeFromTheSignCategories()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0) values (3001, '出量', '1')");
            TestDb.Run("insert into BQ_BRTZXX (ZYID00, TZLBID, BZ0000) values (70, 3001, '出量(ml)')");
            TestDb.Run("insert into BQ_BRHLBT (ZYID00, TZLBID) values (70, 3001)");
            NursingRecordPrintHandler h = new NursingRecordPrintHandler();
            Hashtable titles = h.GetUserTitle(70, "1");
            // Titles are keyed "clm" plus the TZLBID and hold the BZ0000 text recorded for that
            // category.
            Assert.Equal("出量(ml)", titles["clm3001"]);
            // A key with no recorded category reads as "" rather than null.
            Assert.Equal("", titles["clm2010"]);
            // The ids are passed as one quoted list; only 3001 has a BQ_BRHLBT row for patient 70.
            Assert.Equal("出量", h.GetBrhlbtByTzlbid("70", "'3001', '5'", "1").Rows.Cast<DataRow>().Single()["TZLBMC"]);
        }

        private static NursingRemindEntity Rule(string name, string evt, string cycle, int nurseType, int sign)
        {
            // Builds a rule for ages 0 to 150 with IntervalDay and CycleTime of 1 and no
            // MeasureTime, and uses the name as its content.
            return new NursingRemindEntity { RuleName = name, AgeStart = 0, AgeEnd = 150, RelatedEvent = evt, CycleType = cycle, IntervalDay = 1, CycleTime = 1, PhysicalSignId = sign, MeasureTime = "", RemindContent = name, NurseType = nurseType };
        }

        [Fact]
        public void ReminderRulesAreKeptAndListedWithTheirSignName()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0) values (1, '体温', '0')");
            NursingRemindHandler h = new NursingRemindHandler();
            int id = h.Add(Rule("入院测体温", "入院", "当天", 0, 1));
            int other = h.Add(Rule("无体征规则", "入院", "当天", 0, 9));
            NursingRemindEntity rule = h.GetEntity(id);
            rule.CycleTime = 2;
            Assert.Equal(1, h.Update(rule));
            // Only the rule whose sign has a BQ_TZLB00 row is listed, with the sign's name, and
            // nurse type 0 is shown as 体温单. GetDataSet still returns both rules.
            NursingRemindEntity listed = h.GetList().Single();
            Assert.Equal("体温", listed.PhysicalSignName);
            Assert.Equal("体温单", listed.NurseName);
            Assert.Equal(2, listed.CycleTime);
            Assert.Equal(2, h.GetDataSet().Tables[0].Rows.Count);
            // The batch id list mixes a bare id with a quoted one, and both rules are deleted.
            h.DeleteBatch(id + ",'" + other + "'");
            Assert.Empty(h.GetDataSet().Tables[0].Rows);
            // From 2020-05-20 it is 2 years to 2022-05-20 and then 9 whole months to 2023-02-20;
            // the remaining 18 days are dropped.
            Assert.Equal("2岁9月", h.GetAge(new DateTime(2020, 5, 20), new DateTime(2023, 3, 10)));
        }

        [Fact]
        public void RemindersFollowTheRecordedSignsAndTheIllnessPeriods()
        {
            TestDb.SignIn();
            DateTime inDate = DateTime.Now.Date.AddDays(-3);
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0) values (1, '体温', '0')");
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0) values (2, '意识', '2')");
            // A temperature is already recorded on the admission day, so the admission rule raises
            // no reminder.
            TestDb.Run("insert into BQ_BRTZXX (ZYID00, TZLBID, JLRQ00, JLSJ00, TZNR00) values (80, 1, :d, '09:00:00', '36.8')", ":d", inDate.ToString("yyyyMMdd"));
            // The illness notice covers the first and second days after admission.
            TestDb.Run("insert into BQ_YJYZ00 (ZYID00, ZLXMJC, QYRQ00, QYSJ00, TZRQ00, TZSJ00, YZZT00) values (80, '病重通知', :s, '12:00:00', :e, '12:00:00', '1')",
                ":s", inDate.AddDays(1).ToString("yyyyMMdd"), ":e", inDate.AddDays(2).ToString("yyyyMMdd"));
            NursingRemindHandler h = new NursingRemindHandler();
            h.Add(Rule("入院测体温", "入院", "当天", 0, 1));
            h.Add(Rule("病重观察意识", "病重", "当天", 2, 2));
            InpatientEntity patient = new InpatientEntity { InHospitalId = 80, Brnl00 = "30岁", InCircs = "一般", InDate = inDate.ToString("yyyyMMdd"), InTime = "08:00:00", OutDate = "20991231", OutTime = "00:00:00" };

            List<NursingRemindEntity> reminders = h.GetNursingRemindByInpatient(patient, 101);
            Assert.DoesNotContain(reminders, r => r.RuleName == "入院测体温");
            // The illness rule reminds for the illness period, starting on the notice's first day
            // in yyyy-MM-dd form.
            Assert.Contains(reminders, r => r.RuleName == "病重观察意识" && r.RemindContent.Contains("病重期间") && r.StartDate == inDate.AddDays(1).ToString("yyyy-MM-dd"));
        }

        [Fact]
        public void ContinuousIllnessRuleCountsTheRecordsOfItsOwnNurseType()
        {
            TestDb.SignIn();
            DateTime inDate = DateTime.Now.Date.AddDays(-3);
            TestDb.Run("insert into BQ_TZLB00 (TZLBID, TZLBMC, HLDLB0) values (2, '意识', '2')");
            TestDb.Run("insert into BQ_YJYZ00 (ZYID00, ZLXMJC, QYRQ00, QYSJ00, TZRQ00, TZSJ00, YZZT00) values (80, '病重通知', :s, '12:00:00', :e, '12:00:00', '1')",
                ":s", inDate.AddDays(1).ToString("yyyyMMdd"), ":e", inDate.AddDays(2).ToString("yyyyMMdd"));
            for (int d = 1; d <= 2; d++)
                TestDb.Run("insert into BQ_BRTZXX (ZYID00, TZLBID, JLRQ00, JLSJ00, TZNR00) values (80, 2, :d, '08:00:00', '清醒')", ":d", inDate.AddDays(d).ToString("yyyyMMdd"));
            NursingRemindEntity rule = Rule("病重每日观察", "病重", "持续", 2, 2);
            // MeasureTime carries its own single quotes, and the records on both illness days are
            // at this 08:00:00 time.
            rule.MeasureTime = "'08:00:00'";
            new NursingRemindHandler().Add(rule);
            InpatientEntity patient = new InpatientEntity { InHospitalId = 80, Brnl00 = "30岁", InCircs = "一般", InDate = inDate.ToString("yyyyMMdd"), InTime = "08:00:00", OutDate = "20991231", OutTime = "00:00:00" };

            List<NursingRemindEntity> reminders = new NursingRemindHandler().GetNursingRemindByInpatient(patient, 101);
            // With a record on each illness day, no reminder mentions 病重期间, while one mentioning
            // 住院期间 is still raised.
            Assert.DoesNotContain(reminders, r => r.RemindContent.Contains("病重期间"));
            Assert.Contains(reminders, r => r.RemindContent.Contains("住院期间"));
        }
    }
}
