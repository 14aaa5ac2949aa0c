/*
 * Runs the automatic QC audit against stays seeded through Admission, and asserts on the flaws it
 * returns and the rows it writes. Most cases run under both V1 (MedicalRecordEvaluateHandler) and
 * V2 (MedicalRecordEvaluateV2Handler). Some cases also switch the hospital parameter ZS_YYBH00 to
 * reach a second audit routine. Each Qc call seeds a check item together with the scoring item it
 * is charged to, so a flaw's Minus equals the score given there.
 */
using System.Collections.Generic;
using System.Linq;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Evaluate
{
    /// <summary>The automatic QC audit of one stay (AutoEvaluate1 for hospital "1", AutoEvaluate2
    /// for hospital "2"), the batch audit of a ward, and the writ-deadline check.</summary>
    public class AutoEvaluateTests
    {
        [Fact]
        public void AuditOfADischargedStayReplacesItsFlawsAndWritesTheDeductions()
        {
            Admission.Seed("20240310 10:00:00");
            Admission.Qc(false, "0201", "020101", 2m);
            Admission.Qc(false, "0204", "020102", 1m);
            Admission.Qc(false, "0339", "030101", 5m);
            Admission.Writ(1, "21", "20240301 10:00:00", "20240301 12:00:00", "<root><Section Reserve2=\"现病史\">腹痛</Section></root>");
            // The stay already has an old flaw row, and the assertion below expects exactly two
            // rows, so the audit must remove it.
            TestDb.Run("insert into ZS_WSQX00 (ZYID00,LX0000,NR0000) values (500,'2','旧缺陷')");
            var h = new MedicalRecordEvaluateHandler();
            // The sheet for department 0 has to exist first, because the deductions asserted below
            // are read back from ZS_BLPG00.
            h.InitMedicalRecordEvaluate(500, 0);

            var flaws = h.AutoEvaluate(500, true, true, false);

            // Content is the check item's name from Qc, and 0339 gets a suffix. Check 0201 passes
            // with the seeded writ.
            Assert.Equal(new[] { "0204 检查0204 1", "0339 检查0339（未创建） 5" }, flaws.Select(f => f.ItemCode + " " + f.Content + " " + f.Minus));
            Assert.Equal(new[] { "0204 1 1 101 普通外科", "0339 0 2 101 普通外科" },
                Admission.Rows("select XMBH00,WSID00,PXID00,ZRKSBH,ZRKSMC from ZS_WSQX00 where ZYID00=500 order by PXID00"));
            // 020101, linked to the passing check 0201, keeps KF0000 at 0, so it is filtered out.
            Assert.Equal(new[] { "020102 1", "030101 5" }, Admission.Rows("select XMBH00,KF0000 from ZS_BLPG00 where KF0000<>0 order by XMBH00"));
        }

        /// <summary>0339 wants a submitted discharge or death record, 0401 one within 24 h of discharge, 0402 a
        /// death record within 6 h of death (AutoEvaluate1 of V1 and V2).</summary>
        [Theory]
        [InlineData(false, "43", "20240310 20:00:00", "")]
        [InlineData(true, "43", "20240310 20:00:00", "")]
        [InlineData(false, "43", "20240311 20:00:00", "0401")]
        [InlineData(true, "43", "20240311 20:00:00", "0401")]
        [InlineData(false, "41", "20240310 20:00:00", "0402")]
        [InlineData(true, "41", "20240310 20:00:00", "0402")]
        public void DischargeOrDeathRecordIsHeldToItsDeadline(bool v2, string itemCode, string submitted, string flawed)
        {
            // Discharge is on 10 Mar at 10:00. A submission at 20:00 the same day is 10 h later,
            // inside 24 h, so no flaw. On 11 Mar at 20:00 it is 34 h later, so 0401 fails.
            Admission.Seed("20240310 10:00:00");
            // This row marks the stay as a death at the discharge time. A type-41 record submitted
            // 10 h later exceeds 6 h, so 0402 fails.
            if (itemCode == "41") TestDb.Run("insert into BA_BRZYXX (LSH000,LYFS00,CYRQ00,CYSJ00) values (500,'死亡','20240310','10:00:00')");
            Admission.Qc(v2, "0339", "030101", 5m);
            Admission.Qc(v2, "0401", "030102", 3m);
            Admission.Qc(v2, "0402", "030103", 3m);
            Admission.Writ(1, itemCode, "20240310 11:00:00", submitted);

            Assert.Equal(flawed, string.Join(",", Admission.Audit(v2).Select(f => f.ItemCode)));
        }

        /// <summary>0331: a course note is due on the day before each surgery (all four audit routines).</summary>
        [Theory]
        [InlineData(false, "1")]
        [InlineData(true, "1")]
        [InlineData(false, "2")]
        [InlineData(true, "2")]
        public void SurgeryWithoutACourseNoteTheDayBeforeIsFlagged(bool v2, string hospital)
        {
            Admission.Seed("20240310 10:00:00");
            // Seed's sign-in leaves ZS_YYBH00 at "1" (as ExampleTests checks), so the override
            // comes after it.
            SystemUtil.SystemParameters["ZS_YYBH00"] = hospital;
            Admission.Qc(v2, "0331", "030201", 2m);
            TestDb.Run("insert into VW_SS_YW0000_DZBL (ZYGHID,MZZYBZ,SSZT00,SSMC00,SSDJMC,JZBZ00,SSQSRQ,SSQSSJ) values (500,'1','1','阑尾切除术','中','n','20240305','10:00:00')");
            // The only course note is dated 3 Mar, but surgery is on 5 Mar, so 4 Mar, the day
            // before, has none.
            Admission.Writ(1, "32", "20240303 15:00:00", "20240303 16:00:00");

            var flaw = Assert.Single(Admission.Audit(v2));
            Assert.Equal("0331", flaw.ItemCode);
            Assert.StartsWith("2024年03月05日的手术（阑尾切除术）缺术前一天病程记录", flaw.Content);
        }

        /// <summary>0307: an order whose name is only part of a configured critical notice opens no critical period.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AnOrderNamedPartOfACriticalNoticeIsNoCriticalPeriod(bool v2)
        {
            Admission.Seed("20240310 10:00:00");
            Admission.Qc(v2, "0307", "030401", 1m);
            TestDb.Run("insert into ZS_ZKXGYZ (ID0000,ZKLX00,MC0000) values (1,'5','病危通知')");
            TestDb.Run("insert into BQ_YJYZ00 (ZYID00,ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00,YZZT00) values (500,'病危','20240302','08:00:00','20240309','08:00:00','1')");

            var flaws = Admission.Audit(v2);
            // Without this check, an audit returning nothing would also satisfy DoesNotContain.
            Assert.NotEmpty(flaws);
            Assert.DoesNotContain(flaws, f => f.Content.StartsWith("【病危】"));
        }

        /// <summary>0205: an empty chief-complaint element is no overlong chief complaint (all four audit routines).</summary>
        [Theory]
        [InlineData(false, "1", "NewCtrl")]
        [InlineData(true, "1", "NewCtrl")]
        [InlineData(false, "2", "NewCtrl")]
        [InlineData(true, "2", "Section")]
        public void AnEmptyChiefComplaintIsNoOverlongOne(bool v2, string hospital, string element)
        {
            Admission.Seed("20240310 10:00:00");
            SystemUtil.SystemParameters["ZS_YYBH00"] = hospital;
            Admission.Qc(v2, "0205", "020103", 1m);
            // For V2 under hospital "2" the element is Section rather than NewCtrl, as the inline
            // data set. The element is empty apart from its Reserve2 attribute.
            Admission.Writ(1, "21", "20240301 10:00:00", "20240301 12:00:00", "<root><" + element + " Reserve2=\"主诉\"/></root>");

            Assert.Empty(Admission.Audit(v2));
        }

        [Fact]
        public void V1HandoverAuditWithoutTheLateTakeoverItemRunsThrough()
        {
            Admission.Seed("20240310 10:00:00");
            SystemUtil.SystemParameters["ZS_YYBH00"] = "2";
            Admission.Qc(false, "0313", "030301", 3m);
            // Group one takes over on 1 Mar and hands over on 5 Mar at 08:00. Group two takes over
            // at that moment and has not handed over (ZCBZ00 '0', no hand-over time).
            TestDb.Run("insert into ZS_BLLD00 (LSID00,ZYID00,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZRCZRQ,ZRCZSJ,ZRBZ00,ZRCZY0,ZCCZRQ,ZCCZSJ,ZCBZ00) values (1,500,101,'普通外科','1','一组','20240301','08:00:00','1','1','20240305','08:00:00','1')");
            TestDb.Run("insert into ZS_BLLD00 (LSID00,ZYID00,ZRKSBH,ZRKSMC,ZRYSZB,ZRYSZM,ZRCZRQ,ZRCZSJ,ZRBZ00,ZRCZY0,ZCBZ00) values (2,500,101,'普通外科','2','二组','20240305','08:00:00','1','1','0')");
            Admission.Writ(1, "35", "20240304 10:00:00", "20240304 11:00:00");
            Admission.Writ(2, "36", "20240305 20:00:00", "20240305 21:00:00");

            // Only 0313 is seeded, and the audit must finish with no flaws and no exception.
            Assert.Empty(Admission.Audit(false));
        }

        [Fact]
        public void V2MissingAdmissionDiagnosisIsChargedToItsOwnItem()
        {
            Admission.Seed("20240310 10:00:00");
            Admission.Qc(true, "0212", "020201", 1m);
            Admission.Qc(true, "0213", "020202", 2m);
            // The writ holds only a 初步诊断 section. With both 0212 and 0213 seeded, the single flaw
            // must be 0213.
            Admission.Writ(1, "21", "20240301 10:00:00", "20240301 12:00:00", "<root><Section Reserve2=\"初步诊断\">阑尾炎</Section></root>");

            Assert.Equal("0213", Assert.Single(Admission.Audit(true)).ItemCode);
        }

        [Fact]
        public void BatchAuditStoresEachStaysFlawsAndListsTheStaysThatFail()
        {
            Admission.Seed(null);
            // Stay 501 differs from 500 only where Seed branches on id: PDFS00 is null and there
            // is no BM_BRXXB0 row.
            Admission.Seed(null, 501);
            Admission.Qc(true, "0201", "020101", 2m);
            Admission.Writ(1, "32", "20240302 10:00:00", "20240302 11:00:00");
            Admission.Writ(2, "32", "20240302 10:00:00", "20240302 11:00:00", id: 501);
            var errors = new List<NameValueEntity>();

            int count = new MedicalRecordEvaluateV2Handler().DetectAllInpatient(101, 0, errors);

            // Both undischarged stays in ward 101 are counted, yet only 501 is reported in errors,
            // and only 500's flaw is stored.
            Assert.Equal(2, count);
            Assert.Equal("501", Assert.Single(errors).Name);
            Assert.Equal(new[] { "500 0201 检查0201（未创建）" }, Admission.Rows("select ZYID00,XMBH00,NR0000 from ZS_WSQX00"));
        }

        [Fact]
        public void FinishTimeIsMeasuredFromAdmissionToTheFirstWritsSubmission()
        {
            Admission.Seed("20240310 10:00:00");
            // Admission is on 1 Mar at 08:00 and the first submission on 2 Mar at 06:00, which is
            // 22 h. That passes a 24 h limit, fails a 12 h limit, and type 31 has no writ at all.
            Admission.Writ(1, "21", "20240301 20:00:00", "20240302 06:00:00");
            var h = new MedicalRecordEvaluateHandler();

            Assert.True(h.CheckMedicalRecordFinishTime(500, "21", 24));
            Assert.False(h.CheckMedicalRecordFinishTime(500, "21", 12));
            Assert.False(h.CheckMedicalRecordFinishTime(500, "31", 24));
        }
    }
}
