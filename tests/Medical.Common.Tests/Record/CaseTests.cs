/*
 * Exercises MedicalRecordHandler and MedicalCaseHandler on stays written by Seed.Stay or by direct
 * inserts. The tests cover opening a case folder and moving it on transfer, borrowing and auditing
 * a folder, and building front-page fees, diagnoses, operations and the overdue-loan list. Each
 * test signs in, writes rows through TestDb.Run, calls one or two handler methods and checks what
 * they return or store. Ids such as department 101, user 1 and stay 7 must match the rows the test
 * itself wrote.
 */
using System.Linq;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Record
{
    public class CaseTests
    {
        [Fact]
        public void ACaseFolderIsOpenedOnAdmissionAndFollowsATransfer()
        {
            TestDb.SignIn();
            // The stay is seeded with folder: false, and the folder read back below is expected to
            // come from InitInpatientMedicalRecord.
            Seed.Stay(7, folder: false);
            TestDb.Run("insert into BQ_BRLDXX (ZYID00, QSZT00, QSRQ00, QSSJ00, KSH000, YXBZ00) values (7, '新入', '20240101', '08:30:00', 101, '1')");
            MedicalRecordHandler h = new MedicalRecordHandler();
            h.InitInpatientMedicalRecord(new MedicalRecordEntity
            {
                InHospitalId = 7, CaseId = "B7", InHospitalNumber = "Z7", CreatorId = 1, CreatorName = "张医生", State = "1",
                CurrentDeptId = 101, CurrentDeptName = "普通外科", CurrentDoctorGroupId = 0, CurrentDoctorGroupName = "", BRID00 = 1007
            });
            // The entity passed in had group 0 and an empty group name. The group and patient
            // names read back are those of the seeded stay instead.
            MedicalRecordEntity r = h.GetMedicalRecordByInpatient(7);
            Assert.Equal("1", r.State);
            Assert.Equal("一组", r.CurrentDoctorGroupName);
            Assert.Equal("李四", r.InpatientName);

            h.AddMedicalRecordFlowOut(new MedicalRecordFlowEntity
            {
                InHospitalId = 7, OutDeptId = 102, OutDeptName = "心内科", OutDoctorGroupId = 6, OutDocotrGroupName = "二组",
                OutDate = "20240103", OutTime = "10:00:00", OutOperatorId = 1, OutOperatorName = "张医生", OutType = "1"
            });
            // A flow-out to department 102 leaves the folder in TRANSFERIN. Its single flow row
            // mirrors the out fields on its in side: department 102, type "1" and date 20240103.
            Assert.Equal(MedicalRecordState.TRANSFERIN, h.GetMedicalRecordByInpatient(7).State);
            MedicalRecordFlowEntity f = h.GetMedicalRecordFlowList(7).Single();
            Assert.Equal(102, f.InDeptId);
            Assert.Equal("1", f.InType);
            Assert.Equal("20240103", f.InDate);
        }

        [Fact]
        public void ABorrowedFolderPastItsReturnDateIsMarkedOverdue()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            MedicalRecordHandler h = new MedicalRecordHandler();
            MedicalRecordBorrowEntity b = new MedicalRecordBorrowEntity
            { ApplyUserId = 1, ApplyUserName = "张医生", ApplyDeptId = 101, ApplyDeptName = "普通外科", InHospitalId = 7, ApplyDate = "20240110", State = "1", ApplyStatement = "1", JYNR00 = "科研" };
            h.ApplyMedicalRecordBorrow(b);
            // Applying again for the same stay while the first application stands must throw
            // CustomedException.
            Assert.Throws<Medical.Entity.Common.CustomedException>(() => h.ApplyMedicalRecordBorrow(b));
            b = h.GetMedicalRecordBorrowInfo(1).Single();
            // An unaudited application has an empty AuditingDate, not null.
            Assert.Equal("", b.AuditingDate);

            // The audit sets return date 20240120, already past, so both the list and the by-id
            // read are expected to show state "5" rather than the "3" written.
            b.AuditingUserId = 1; b.AuditingUserName = "张医生"; b.AuditingDate = "20240111"; b.BackDate = "20240120"; b.State = "3"; b.AuditingReply = "";
            h.AuditingMedicalRecordBorrow(b);
            b = h.GetMedicalRecordBorrowInfo(0).Single();
            Assert.Equal("5", b.State);
            Assert.Equal("5", h.GetMedicalRecordBorrowInfoById(b.Id).State);
        }

        [Fact]
        public void TheFrontPageSumsAStaysChargesByRecordFeeItem()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_BAXM00 (BAXMID, BH0000, BAXMMC) values (1, '01', '西药费')");
            TestDb.Run("insert into BM_BAXM00 (BAXMID, BH0000, BAXMMC) values (2, '05', '检查费')");
            TestDb.Run("insert into BM_YYSFXM (SFXMID, BAXMID) values (501, 1)");
            TestDb.Run("insert into BM_YYSFXM (SFXMID, BAXMID) values (502, 2)");
            TestDb.Run("insert into ZY_BRFY00 (DJH000, ZYID00) values ('D1', 7)");
            TestDb.Run("insert into ZY_FYMX00 (DJH000, XMBH00, HJJE00) values ('D1', 501, 12.5)");
            TestDb.Run("insert into ZY_FYMX00 (DJH000, XMBH00, HJJE00) values ('D1', 501, 7.5)");
            TestDb.Run("insert into ZY_FYMX00 (DJH000, XMBH00, HJJE00) values ('D1', 502, 80)");
            // Charge items 501 and 502 map to record fee items 1 and 2. The two 501 charges sum to
            // 12.5 + 7.5 = 20, and the 502 charge gives 80. Ordering by ItemCode puts "01" before
            // "05", which fixes the order checked.
            var fees = new MedicalCaseHandler().GetMedicalCaseFeeItemValueList(7).OrderBy(f => f.ItemCode).ToList();
            Assert.Equal(new[] { "西药费", "检查费" }, fees.Select(f => f.ItemName));
            Assert.Equal(new[] { 20m, 80m }, fees.Select(f => f.TotalFee));
        }

        [Fact]
        public void FrontPageDiagnosesCarryTheirDoubtAndCureEffectNames()
        {
            TestDb.SignIn();
            // The code tables give names for SFYZ00 '0' and ZLXG00 '1', which the diagnosis is
            // expected to carry. YS0000 '1' is expected to resolve to user 1's name.
            TestDb.Run("insert into XT_SFYZ00 (DM0000, MC0000) values ('0', '确诊')");
            TestDb.Run("insert into XT_ZLXG00 (DM0000, MC0000) values ('1', '治愈')");
            TestDb.Run("insert into BA_BRZD01 (ZYID00, ZDXH00, ZDLB00, JBBM00, JBMC00, SFYZ00, ZLXG00, ZDRQ00, ZDSJ00, YS0000) values (7, 1, '3', 'K35.9', '急性阑尾炎', '0', '1', '20240105', '10:00:00', '1')");
            DiagnosesEntity d = new MedicalCaseHandler().GetDiagnosesInfoByInHospitalId(7).Single();
            Assert.Equal("急性阑尾炎", d.ICD9.Name);
            Assert.Equal("确诊", d.DoubtDiagnoses.Name);
            Assert.Equal("治愈", d.CureEffect.Name);
            Assert.Equal("张医生", d.DiagnoseDoctorName);
        }

        [Fact]
        public void CopiedTreatmentOperationsAreNumberedAfterTheStaysOperations()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BA_BRSSXX (LSH000, SSXH00, SSM000, SSMC00) values (7, 1, '54.1', '剖腹探查术')");
            TestDb.Run("insert into BA_ZYBXXM (ZLXMID, CZBM00, CZMC00, SFYX00) values (30, '47.0', '阑尾切除术', '1')");
            TestDb.Run("insert into YJ_YW0000 (YJDJH0, ZLXMID, ZYGHID, SFDJH0, ZXRQ00, ZXSJ00, ZXR000, ZXRXM0) values ('Y1', 30, 7, '1', '20240105', '10:00:00', '1', '张医生')");
            // Stay 7 already has operation number 1, so the operation copied from treatment item
            // 30 (CZBM00 '47.0') is expected as number 2.
            new MedicalCaseHandler().addZlss(7);
            Assert.Equal("2", TestDb.Query("select SSXH00 from BA_BRSSXX where SSM000='47.0'").Rows[0][0].ToString());
        }

        [Fact]
        public void AnOverdueLoanIsListedUnlessItsOwnBatchWasReturned()
        {
            TestDb.SignIn();
            // Stay 7's batch P1 has state '4', while its '6' row belongs to another batch, P0.
            // Stay 8's batch P2 has both '4' and '6'. So only stay 7 is listed for borrower 1.
            TestDb.Run("insert into BA_ZZBAGL (LSH000, PCH000, ZZZT00, JYGHBH, JYGHXM, CZRQ00) values (7, 'P0', '6', '1', '张医生', '20230101')");
            TestDb.Run("insert into BA_ZZBAGL (LSH000, PCH000, ZZZT00, JYGHBH, JYGHXM, CZRQ00) values (7, 'P1', '4', '1', '张医生', '20240101')");
            TestDb.Run("insert into BA_ZZBAGL (LSH000, PCH000, ZZZT00, JYGHBH, JYGHXM, CZRQ00) values (8, 'P2', '4', '1', '张医生', '20240101')");
            TestDb.Run("insert into BA_ZZBAGL (LSH000, PCH000, ZZZT00, JYGHBH, JYGHXM, CZRQ00) values (8, 'P2', '6', '1', '张医生', '20240102')");
            Assert.Equal(new[] { "7" }, new MedicalCaseHandler().GetBorrowedList(1).Rows.Cast<System.Data.DataRow>().Select(r => r["LSH000"].ToString()));
        }
    }
}
