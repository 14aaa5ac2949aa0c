/*
 * Runs InpatientHandler's loads, lists and writes against the test database and checks the
 * entities, lists and rows they return. Each test calls TestDb.SignIn first, then seeds rows with
 * Seed.Patient or raw SQL through TestDb.Run, and only then calls the handler, because the handler
 * reads what is already stored. Expected values trace back to Seed.Patient's fixed columns:
 * department 101, doctor group 11 unless one is given, bed "3", and ids built from the stay id.
 * Scalar reads single cells back after a write.
 */
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Inpatient
{
    public class InpatientHandlerTests
    {
        /// <summary>
        /// Returns the first column of the first row. A query with no rows makes Rows[0] throw, so
        /// use it only where a row must exist.
        /// </summary>
        static object Scalar(string sql) { return TestDb.Query(sql).Rows[0][0]; }

        [Fact]
        public void OneAdmissionLoadsWithPatientStayAndDepartment()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            // Seed.Patient(70) writes BRID00 1070 and ZYH000 "Z70", which the loader is expected
            // to return as Id and InHospitalNumber. The department name expected is that of
            // department 101.
            var p = new InpatientHandler().GetInpatientByInHospitalId(70);
            Assert.Equal("王五", p.Name);
            Assert.Equal(1070, p.Id);
            Assert.Equal("Z70", p.InHospitalNumber);
            Assert.Equal("普通外科", p.CurrentDeptName);
        }

        [Fact]
        public void AnAdmissionWithNoCurrentDepartmentStillLoads()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            // With DQKS00 null, the three loaders below must still return the stay, with
            // department id 0 and an empty name instead of failing.
            TestDb.Run("update ZY_BRXXB0 set DQKS00 = null where ZYID00 = 70");
            var p = new InpatientHandler().GetInpatientByInHospitalId(70);
            Assert.Equal("王五", p.Name);
            Assert.Equal(0, p.CurrentDeptId);
            Assert.Equal("", p.CurrentDeptName);
            Assert.Equal(0, new InpatientHandler().GetInpatientBasicInfoOverLoad(70).CurrentDeptId);
            Assert.Equal("", new InpatientHandler().GetBasyInpatientByInHospitalId(70).CurrentDeptName);
        }

        [Fact]
        public void TheFrontPageLoadMarksAnOpenClinicalPathAndTakesTheFirstAdmissionDiagnosis()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            // A pathway row whose JSFS00 is null, which the test name treats as an open clinical
            // path.
            TestDb.Run("insert into LJ_ZRZC00 (ZYID00, LJID00, JSFS00) values (70, 8, null)");
            // Two category '2' diagnoses are inserted out of date order. The expected one is dated
            // 20240101 and was inserted second, so the pick must follow diagnosis date, not insert
            // order.
            TestDb.Run("insert into BQ_BRZDXX (ZYID00, ZDLB00, ZDMC00, ZDRQ00, ZDSJ00) values (70, '2', '阑尾炎', '20240102', '09:00:00')");
            TestDb.Run("insert into BQ_BRZDXX (ZYID00, ZDLB00, ZDMC00, ZDRQ00, ZDSJ00) values (70, '2', '腹痛', '20240101', '09:00:00')");
            var p = new InpatientHandler().GetBasyInpatientByInHospitalId(70);
            Assert.Equal("1", p.Sfljbr);
            Assert.True(p.BlnClinicalPath);
            Assert.Equal("腹痛", p.Zdmc00);
            Assert.Equal("普通外科", p.CurrentDeptName);
        }

        [Fact]
        public void PatientsAreFoundByPartOfTheirName()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            Seed.Patient(71, "李四");
            // The fragment "五" occurs only in stay 70's name, so stay 71 must not match.
            var found = new InpatientHandler().GetInpatientByName("五", true);
            Assert.Equal(new[] { 70 }, found.Select(p => p.InHospitalId));
        }

        [Fact]
        public void TheDoctorGroupListHoldsTheGroupsInHospitalStays()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            Seed.Patient(71, "李四", "20240110");
            Seed.Patient(72, "赵六", null, 12);
            // Stay 71 is discharged, because an out date makes Seed write BRZT00 "31", and stay 72
            // is in group 12. List type 1 for group 11 therefore keeps only 70. With SFLJBR and
            // DBZBM0 set, the expected tag text is "CP,单", while BlnClinicalPath stays false.
            TestDb.Run("update VW_ZS_WGDBL0 set SFLJBR = '1', DBZBM0 = 'D1' where ZYID00 = 70");
            var list = new InpatientHandler().GetInpatientListByDoctorGroup(11, 1, null, null, 0);
            Assert.Equal(new[] { 70 }, list.Select(p => p.InHospitalId));
            Assert.Equal("CP,单", list[0].HZBS00);
            Assert.False(list[0].BlnClinicalPath);
        }

        [Fact]
        public void TheDischargedListTakesTheDateRangeAndTheDoctorRolesTheParameterNames()
        {
            TestDb.SignIn();
            // Sets this system parameter to "|1|" before the query; the test name ties it to the
            // doctor-role columns.
            TestDb.Parameter("ZS_BRLBBYSHZJSTJSZ", "|1|");
            Seed.Patient(70, "王五", "20240110");
            Seed.Patient(71, "李四", "20240112");
            Seed.Patient(72, "赵六", "20240301");
            TestDb.Run("update VW_ZS_WGDBL0 set SZYS00 = 1 where ZYID00 in (70, 72)");
            // Stays 70 and 71 are discharged inside 20240101 to 20240131, and stays 70 and 72 have
            // SZYS00 1. Only 70 meets both conditions: 72 is excluded by date and 71 by role.
            var list = new InpatientHandler().GetInpatientListByDoctorGroup(11, 2, "20240101", "20240131", 1);
            Assert.Equal(new[] { 70 }, list.Select(p => p.InHospitalId));
        }

        [Fact]
        public void TheIcuListHoldsStaysOfOtherGroupsMovedThroughTheGroupsDepartment()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五", null, 12);
            Seed.Patient(71, "李四", null, 12);
            // Sets BLZT00 '2' on every seeded view row. Both stays are in group 12, not 11.
            TestDb.Run("update VW_ZS_WGDBL0 set BLZT00 = '2'");
            // Here group 11 belongs to department 102. Only stay 70 has a ward movement into 102,
            // so only 70 reaches group 11's ICU list.
            TestDb.Run("insert into ZS_YSZ000 (YSZID0, SSKSBH, YSZMC0) values (11, 102, 'ICU组')");
            TestDb.Run("insert into BQ_BRLDXX (ZYID00, KSH000) values (70, 102)");
            var list = new InpatientHandler().GetInpatientListByDoctorGroupFromIcu(11, 1, null, null, 0);
            Assert.Equal(new[] { 70 }, list.Select(p => p.InHospitalId));
        }

        [Fact]
        public void TheArchiveListTakesDischargesOfTheGroupInTheDateRange()
        {
            TestDb.SignIn();
            // Stay 70 is discharged on 20240105, inside the range, and stay 71 on 20240301,
            // outside it. PDFS00 '90' is expected to come back as the score 90.
            foreach (var r in new[] { new object[] { 70, "20240105" }, new object[] { 71, "20240301" } })
                TestDb.Run("insert into VW_ZS_YGDBL1 (ZYID00, BRID00, DQKSBH, YSZBH0, RZKS00, CYDJRQ, BLZT00, PDFS00, KSPDFS) values (:z, 1, 101, 11, 101, :o, '3', '90', '85')",
                    ":z", r[0], ":o", r[1]);
            var list = new InpatientHandler().GetInpatientListByCRYDoctorGroup(11, true, "20240101", "20240131");
            Assert.Equal(new[] { 70 }, list.Select(p => p.InHospitalId));
            Assert.Equal(90m, list[0].MedicalRecordScore);
        }

        [Fact]
        public void AdmittingWritesTheStayAndItsRecordAndRefusesASecondOpenStay()
        {
            TestDb.SignIn();
            var p = new InpatientEntity { Id = 5, Name = "新病人", CaseId = "M5", InHospitalNumber = "Z5", InDeptId = 101, CurrentDeptId = 101,
                InSickAreaId = 101, DoctorGroupId = 11, InHospitalState = "21", InDate = "20240101", InTime = "08:00:00", InOperatorId = 1 };
            TestDb.Run("insert into BQ_BRLDXX (ZYID00, QSZT00, QSRQ00, QSSJ00) values (1, '新入', '20240101', '08:00:00')");   // the ward's admission, for the first ZYID00
            var handler = new InpatientHandler();
            // The first stay written gets ZYID00 1, the id the ward row above was keyed to.
            // AddInpatient also writes exactly one ZS_BLXX01 row for it.
            int zyid = handler.AddInpatient(p);
            Assert.Equal(1, zyid);
            Assert.Equal("新病人", Scalar("select XM0000 from ZY_BRXXB0 where ZYID00 = " + zyid));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("select count(*) from ZS_BLXX01 where ZYID00 = " + zyid)));
            // Adding the same patient again while the first stay is open must throw, with exactly
            // this message.
            var ex = Assert.ThrowsAny<System.Exception>(() => handler.AddInpatient(p));
            Assert.Equal("该病人已经入院，不能重复入院！", ex.Message);
        }

        [Fact]
        public void AStaysBedWardAndDepartmentAreReadAndItsGroupMoved()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            var handler = new InpatientHandler();
            // Bed "3" and departments 101 are Seed.Patient's defaults.
            Assert.Equal(new object[] { "3", 101, 101 }, handler.GetCurrentBedNumberByInpatient(70));
            // Group 0 is stored as NULL, not as 0.
            handler.ChangeHisInpatientDoctorGroup(70, 0);
            Assert.Equal(System.DBNull.Value, Scalar("select YSZID0 from ZY_BRXXB0 where ZYID00 = 70"));
        }

        [Fact]
        public void AnAttendingDoctorTakesTheAttendingRoleAndIsClearedFromIt()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            var handler = new InpatientHandler();
            // Doctor type "3" places the doctor in the attending columns. Flag "0" writes the
            // doctor and returns true; flag "1" with Zzysbh "9" clears those columns.
            var doctor = new UserEntity { UserId = 9, UserName = "主治甲", DoctorType = new DoctorTypeEntity { TypeId = "3" } };
            Assert.True(handler.ChangePatientDoctor(new InpatientEntity { InHospitalId = 70 }, doctor, "0"));
            Assert.Equal("主治甲", Scalar("select ZZYSXM from ZY_BRXXB0 where ZYID00 = 70"));
            handler.ChangePatientDoctor(new InpatientEntity { InHospitalId = 70, Zzysbh = "9" }, doctor, "1");
            Assert.Equal(System.DBNull.Value, Scalar("select ZZYS00 from ZY_BRXXB0 where ZYID00 = 70"));
        }

        [Fact]
        public void NurseNotesComeBackWithTheirIllnessStateText()
        {
            TestDb.SignIn();
            // A nurse-note form with LB0000 '2', the same value passed as the second argument
            // below. Both detail rows belong to form 1.
            TestDb.Run("insert into BQ_HLD000 (HLDID0, LB0000) values (1, '2')");
            string sql = "insert into BQ_HLJLMX (HLDID0, ZYID00, RQ0000, SJ0000, TW0000, MB0000, HX0000, XY0000, RYSL00, PCSL00, BQCS00) values (1, 70, '20240105', :sj, '37', '80', '20', '120', 0, 0, :bq)";
            TestDb.Run(sql, ":sj", "08:00", ":bq", "平稳");
            TestDb.Run(sql, ":sj", "14:00", ":bq", "发热");
            var notes = new InpatientHandler().GetNurseNoteContentListByHospitalId(70, 2);
            // Notes come back in time order, 08:00 before 14:00, each carrying its BQCS00 text.
            Assert.Equal(new[] { "平稳", "发热" }, notes.Select(n => n.IllnessStateAndMeasure));
        }

        [Fact]
        public void IllnessStatesComeInStartDateOrder()
        {
            TestDb.SignIn();
            // The later-starting state is inserted first, so the result must be ordered by KSRQ00:
            // 20240102 before 20240105.
            TestDb.Run("insert into ZS_BRBQXX (ZYID00, BQ0000, KSRQ00, JSRQ00) values (70, '病危', '20240105', '20240107')");
            TestDb.Run("insert into ZS_BRBQXX (ZYID00, BQ0000, KSRQ00, JSRQ00) values (70, '病重', '20240102', '20240105')");
            var states = new InpatientHandler().GetIllnessState(70);
            Assert.Equal(new[] { "病重", "病危" }, states.Select(s => s.IllnessState));
        }

        [Fact]
        public void ResearchAndPovertyReliefTagsAreSetFromTheirSources()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            // Each of the three parameters is set to "Y" before loading. The dictionary row, the
            // research row and SFJZFP '1' below are the sources the tags are expected to be read
            // from.
            TestDb.Parameter("ZS_KYGLDZ", "Y");
            TestDb.Parameter("ZS_SFKQJZFPPD", "Y");
            TestDb.Parameter("YS_DKTSBRTS", "Y");
            TestDb.Run("insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00) values ('住院电子病历精准扶贫标志判断依据', '2', '1')");
            TestDb.Run("insert into YS_ZDBZKY (ZYGHID, XMBH00, ZT0000, RZKSBH, MZZYBZ) values (70, 'KY1', 'zz', '101', '1')");
            TestDb.Run("update VW_ZS_WGDBL0 set SFJZFP = '1' where ZYID00 = 70");
            var handler = new InpatientHandler();
            var p = handler.GetCurrentInpatientByInHospitalId(70);
            Assert.Equal("科研", p.HZBS00);
            Assert.True(p.JZFPBS);
            Assert.False(p.BlnClinicalPath);
            Assert.Equal("KY1,在组", handler.GetKYZT0000(70, handler.GetScientificResearch()));
        }

        [Fact]
        public void PathStagesDueTodayAreListedForTheSignedInDoctor()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            Seed.Patient(71, "李四", null, 11, "4");
            // This runs before stay 72 is seeded, so only 70 and 71 get pathway 5 and 72 stays on
            // none.
            TestDb.Run("update VW_ZS_WGDBL0 set DQLJID = 5");
            Seed.Patient(72, "赵六");   // on no pathway
            // Stays 70 and 72 are due today and stay 71 in three days. Only 70 is both due and on
            // a pathway, so only its name is returned.
            TestDb.Run("insert into VW_ZS_LJ_BRCJRQ_ZYDZBL (ZYID00, CJRQ00) values (70, :d)", ":d", System.DateTime.Today.ToString("yyyyMMdd"));
            TestDb.Run("insert into VW_ZS_LJ_BRCJRQ_ZYDZBL (ZYID00, CJRQ00) values (72, :d)", ":d", System.DateTime.Today.ToString("yyyyMMdd"));
            TestDb.Run("insert into VW_ZS_LJ_BRCJRQ_ZYDZBL (ZYID00, CJRQ00) values (71, :d)", ":d", System.DateTime.Today.AddDays(3).ToString("yyyyMMdd"));
            DataTable due = new InpatientHandler().GetMaturityPathInpatient();
            Assert.Equal(new[] { "王五" }, due.Rows.Cast<DataRow>().Select(r => (string)r["XM0000"]));
        }
    }
}
