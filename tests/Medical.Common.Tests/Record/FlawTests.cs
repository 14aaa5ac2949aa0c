/*
 * Runs MedicalRecordFlawHandler's checks against seeded stays and reads the stored defects back
 * from ZS_WSQX00 through Flaws, in PXID00 order. The tests cover the check on a submitted stay, an
 * operation missing its writs, the wording of a conditional defect, and the hospital-to-department
 * rewording used in lists.
 */
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Record
{
    public class FlawTests
    {
        private static string[] Flaws(int zyid)
        {
            return OracleDataAccess.ExecuteDataSet("select NR0000 from ZS_WSQX00 where ZYID00=" + zyid + " order by PXID00").Tables[0]
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void ASubmittedStayWithNoFrontPageAndNoDischargeRecordGetsItsDefects()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            // Only a category '2' diagnosis is written. The front page is expected to be reported
            // as missing discharge diagnosis, allergy, pathology and blood type.
            TestDb.Run("insert into BQ_BRZDXX (ZYID00, ZDLB00, ZDMC00) values (7, '2', '急性阑尾炎')");
            TestDb.Run("insert into ZS_ZKXM00 (XMBH00, XMMC00) values ('1', '首页')");
            TestDb.Run("insert into ZS_ZKXM00 (XMBH00, XMMC00) values ('43', '出院记录')");
            Seed.Item(MedicalRecordItemCode.出院记录, "出院记录");
            MedicalRecordFlawHandler h = new MedicalRecordFlawHandler();
            h.QualityControl_Submitted(7);
            Assert.Equal(new[] { "首页未填写：出院诊断\\药物过敏\\病理诊断\\血型", "缺出院（或死亡）记录" }, Flaws(7));
            // Defects from the submitted check are stored with LX0000 "2".
            Assert.Equal("2", OracleDataAccess.ExecuteDataSet("select LX0000 from ZS_WSQX00 where ZYID00=7").Tables[0].Rows[0][0]);

            var listed = h.GetWritFlawListByPatient(7, false, null);
            Assert.Equal(new[] { "1", "43" }, listed.Select(f => f.ItemCode));
            // When listed, the stored discharge-record defect reads 出科 in place of 出院, and the
            // patient, department and item names are joined in.
            Assert.Equal(new[] { "缺出科（或死亡）记录", "李四", "普通外科", "出院记录" }, new[] { listed[1].Content, listed[1].PatientName, listed[1].DeptName, listed[1].ItemName });
            // Group 5 and department 101 each see the stay's two defects.
            Assert.Equal(2, h.GetWritFlawListByGroup(5, false, null).Count);
            Assert.Equal(2, h.GetWritFlawListByDept(101, false, null).Count);
        }

        [Fact]
        public void AnOperationWithoutAPreoperativeSummaryOrDiscussionIsADefect()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            // An elective operation (JZBZ00 'N') on 20240110 at 09:00, with an operation record
            // created at 12:00 that day. The check must flag the missing preoperative summary and
            // discussion, but not the operation record.
            TestDb.Run("insert into SS_YW0000 (ZYGHID, MZZYBZ, SSZT00, JZBZ00, SSDJMC, SSQSRQ, SSQSSJ) values (7, '1', '1', 'N', '中型手术', '20240110', '09:00:00')");
            new MedicalRecordWritHandler().AddMedicalRecordWrit(WritTests.Writ(7, 11, MedicalRecordItemCode.手术记录, "手术记录"));
            TestDb.Run("update ZS_BLWS00 set CJRQ00='20240110', CJSJ00='12:00:00' where WSID00=11");
            new MedicalRecordFlawHandler().QualityControl_NotSubmit(7);
            string[] flaws = Flaws(7);
            Assert.Contains("2024年01月10日的择期手术缺术前小结", flaws);
            Assert.Contains("2024年01月10日的手术（中型手术）缺术前讨论记录（中等以上手术）", flaws);
            Assert.DoesNotContain(flaws, f => f.Contains("手术记录"));
        }

        [Fact]
        public void AConditionIsStoredInWordsBeforeTheDefect()
        {
            TestDb.SignIn();
            new MedicalRecordFlawHandler().AddFlaw(new MedicalRecordFlawEntity
            { InHospitalId = 7, Type = "1", XZTJ00 = "年龄.Value>=65&&体温.Value<=36", Content = "缺查房记录", ItemCode = "0301" });
            // Expected wording: ".Value" is dropped, >= becomes 大等于, && becomes 并且 and <= becomes
            // 小等于. "时，" joins the condition to the content.
            Assert.Equal(new[] { "年龄大等于65并且体温小等于36时，缺查房记录" }, Flaws(7));
        }

        [Fact]
        public void ThePatientListSpeaksOfTheDepartmentNotTheHospital()
        {
            // In this example each 入院 and 出院 becomes 入科 and 出科.
            Assert.Equal("缺入科记录，缺出科记录，患者入科后", new MedicalRecordFlawHandler().ChangeYToKStr("缺入院记录，缺出院记录，患者入院后"));
        }
    }
}
