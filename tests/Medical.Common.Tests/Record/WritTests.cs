/*
 * Tests MedicalRecordWritHandler across a writ's life: adding, submitting, auditing, sending back
 * and deleting it. It also covers listing and counting a stay's writs, the item dictionary cached
 * in the session, and storing writ bodies. Further tests cover merged progress notes that share
 * one file and one lock, consultation logging, and two helpers for key-value strings and signature
 * images. The Writ builder fills every field the add path needs, so a test only names the stay,
 * writ id, item and title.
 */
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
    public class WritTests
    {
        /// <summary>
        /// PXSJ00 ends in the writ id mod 60 as two digits, so 11 gives 09:00:11 and writs added in
        /// one test get distinct, id-ordered sort times. The merged argument sets SFHBWS, and
        /// WSQYMC repeats the title.
        /// </summary>
        internal static MedicalRecordWritEntity Writ(int zyid, int wsid, string item, string name = "首次病程记录", string merged = "0")
        {
            return new MedicalRecordWritEntity
            {
                WritId = wsid, InHospitalId = zyid, ItemCode = item, WritName = name, TemplateId = 0,
                CreatorId = 1, CreatorName = "张医生", CreateDate = "20240102", CreateTime = "09:00:00", NeedAuditing = "1",
                UpperDoctorAuditingFlag = "0", State = "1", SubmitDate = "20991231", SubmitTime = "00:00:00",
                WriteDoctorLevel = 1, AuditingDoctorLevel = 0, FinalDate = "20991231", FinalTime = "00:00:00",
                PXRQ00 = "20240102", PXSJ00 = "09:00:" + (wsid % 60).ToString("00"), SFHBWS = merged, WSQYMC = name,
                XMLNR0 = "<root><a>体温</a></root>"
            };
        }


        [Fact]
        public void AWritIsAddedSubmittedAuditedSentBackAndDeleted()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            // AddMedicalRecordWrit returns the writ id given in the entity.
            Assert.Equal(11, h.AddMedicalRecordWrit(Writ(7, 11, MedicalRecordItemCode.首次病程记录)));

            MedicalRecordWritEntity w = h.GetMedicalRecordWritById(11);
            // The file name is built from the stay id, writ id, creation date and creator name.
            // RYRQ00 is read from the admission date that Seed.Stay wrote.
            Assert.Equal("7_11_20240102(张医生).odt", w.WJMC00);
            Assert.Equal("<root><a>体温</a></root>", w.XMLNR0);
            Assert.Equal("20240101", w.RYRQ00);

            w.SubmitDate = "20240102"; w.SubmitTime = "10:00:00"; w.DQDKYS = 2;
            // Submit moves State to '2' and stores the submit time.
            h.SubmitMedicalRecordWrit(w);
            w = h.GetMedicalRecordWritById(11);
            Assert.Equal("2", w.State);
            Assert.Equal("20240102", w.SubmitDate);

            w.Auditing2DoctorId = 2; w.Auditing2DoctorName = "王主任"; w.Auditing2DoctorLevel = 3;
            w.FinalDoctorId = 2; w.FinalDoctorName = "王主任"; w.FinalDoctorLevel = 3; w.FinalDate = "20240103"; w.FinalTime = "08:00:00";
            // Final audit by a level-3 doctor gives State '5' and sets UpperDoctorAuditingFlag to
            // '1'.
            h.AuditingMedicalRecordWrit(w);
            w = h.GetMedicalRecordWritById(11);
            Assert.Equal("5", w.State);
            Assert.Equal("1", w.UpperDoctorAuditingFlag);
            Assert.Equal("王主任", w.Auditing2DoctorName);

            w.THCZY0 = 2; w.THRQ00 = "20240103"; w.THSJ00 = "09:00:00"; w.THYY00 = "体格检查不全";
            // Sending back returns State to '1', keeps the reason in THYY00 and writes a ZS_BLWSRZ
            // log row with CZLX00 '4'.
            h.BackMedicalRecordWrit(w);
            w = h.GetMedicalRecordWritById(11);
            Assert.Equal("1", w.State);
            Assert.Equal("体格检查不全", w.THYY00);
            Assert.Equal("4", TestDb.Query("select CZLX00 from ZS_BLWSRZ where WSID00=11").Rows[0][0]);

            h.DeleteMedicalRecordWritByWritId(11);
            // A missing writ comes back as an empty entity with WritId 0, not as null.
            Assert.Equal(0, h.GetMedicalRecordWritById(11).WritId);
        }

        [Fact]
        public void AStaysWritsAreListedAllByItemAndCounted()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            Seed.Item(MedicalRecordItemCode.首次病程记录, "首次病程记录", 8, "0");
            Seed.Item(MedicalRecordItemCode.日常病程记录, "日常病程记录", 24, "0");
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            h.AddMedicalRecordWrit(Writ(7, 11, MedicalRecordItemCode.首次病程记录));
            h.AddMedicalRecordWrit(Writ(7, 12, MedicalRecordItemCode.日常病程记录, "日常病程记录"));
            h.AddMedicalRecordWrit(Writ(7, 13, MedicalRecordItemCode.入院记录, "入院记录"));
            // Writ 12 is deleted, so every listing below must skip it.
            h.DeleteMedicalRecordWritByWritId(12);

            // Writ 13 is listed before 11, matching its later sort time.
            Assert.Equal(new[] { 13, 11 }, h.GetMedicalRecordWritListByInpatient(7).Select(x => x.WritId));
            // Asking by the 病程记录 code returns writ 11, whose item is 首次病程记录.
            Assert.Equal(new[] { 11 }, h.GetMedicalRecordWritListByItem(7, MedicalRecordItemCode.病程记录).Select(x => x.WritId));
            Assert.Equal(1, h.GetMedicalRecordWritCountByItem(7, MedicalRecordItemCode.入院记录));
            // IsExitWrite returns the title of writ 13 here.
            Assert.Equal("入院记录", h.IsExitWrite(7));
            Assert.Equal(new[] { 11 }, h.GetMedicalRecordWritListByDailyRecord(7).Select(x => x.WritId));
        }

        [Fact]
        public void TheItemDictionaryIsLoadedOnceIntoTheSessionAndLookedUpByCode()
        {
            TestDb.SignIn();
            Seed.Item(MedicalRecordItemCode.首次病程记录, "首次病程记录", 8, "0");
            // A row with BLXMID 0 and most columns empty makes the plain loader throw. It is
            // removed before the dictionary is loaded.
            TestDb.Run("insert into ZS_BLZCXM (BLXMID, BLXMMC, BLXZ00, XMZT00, PLXH00) values (0, '坏项', '99', '1', 99999)");
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            Assert.ThrowsAny<System.Exception>(() => h.GetMedicalRecordItemList());
            TestDb.Run("delete from ZS_BLZCXM where BLXMID = 0");
            Seed.Item(MedicalRecordItemCode.入院记录, "入院记录", 24);

            // Items come back in PLXH00 order, which Seed sets from its counter.
            Assert.Equal(new[] { "首次病程记录", "入院记录" }, h.GetMedicalRecordItemListForSystemUtil().Select(i => i.ItemName));
            // With the table emptied, the two lookups below still succeed, so they read the
            // dictionary loaded into the session on the line above.
            TestDb.Run("delete from ZS_BLZCXM");
            Assert.Equal("0", h.GetMedicalRecordItemList(MedicalRecordItemCode.首次病程记录).Single().IsSinglePage);
            Assert.Equal(24, h.GetMedicalRecordItem(MedicalRecordItemCode.入院记录).WriteTimeLimit);
        }

        [Fact]
        public void AWritBodyIsStoredOnceAndReadBack()
        {
            TestDb.SignIn();
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            MedicalRecordWritEntity w = Writ(7, 11, MedicalRecordItemCode.首次病程记录);
            w.WSNR00 = "<doc>主诉</doc>";
            // The second save must update the same ZS_BLWSNR row, as the final row count of 1
            // shows.
            Assert.True(h.SaveWritContent(w));
            w.WSNR00 = "<doc>主诉：腹痛</doc>";
            Assert.True(h.SaveWritContent(w));
            Assert.Equal("<doc>主诉：腹痛</doc>", h.GetWritContent(w));
            Assert.Equal(1, TestDb.Query("select * from ZS_BLWSNR").Rows.Count);
        }

        [Fact]
        public void ProgressNotesShareOneMergeFileAndAreLockedTogether()
        {
            TestDb.SignIn();
            // The lock stores the client address set here, which is read back as DKIP00 below.
            SystemUtil.IPAddress = "127.0.0.1";
            Seed.Stay(7);
            Seed.Item(MedicalRecordItemCode.首次病程记录, "首次病程记录", 8, "0");
            Seed.Item(MedicalRecordItemCode.日常病程记录, "日常病程记录", 24, "0");
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            // Loads the item dictionary into the session before GetMedicalRecordItem looks it up.
            h.GetMedicalRecordItemListForSystemUtil();
            MedicalRecordItemEntity item = h.GetMedicalRecordItem(MedicalRecordItemCode.日常病程记录);

            // Each note goes through GetMedicalRecordMerger before its add. The second, built
            // after the first is stored, ends up with the first's WSHBID and WJMC00.
            MedicalRecordWritEntity first = h.GetMedicalRecordMerger(Writ(7, 11, MedicalRecordItemCode.首次病程记录, merged: "1"), item);
            h.AddMedicalRecordWrit(first);
            MedicalRecordWritEntity second = h.GetMedicalRecordMerger(Writ(7, 12, MedicalRecordItemCode.日常病程记录, "日常病程记录", "1"), item);
            h.AddMedicalRecordWrit(second);
            Assert.Equal(first.WSHBID, second.WSHBID);
            Assert.Equal(first.WJMC00, second.WJMC00);
            Assert.Equal(new[] { 11, 12 }, h.GetMergerRecordWritListByInpatient(7, item).Select(x => x.WritId));
            Assert.All(h.GetMergerRecordWritListByInpatient(7), x => Assert.Equal(first.WSHBID, x.WSHBID));
            second.WSNR00 = "<d/>";
            Assert.True(h.SaveWritContent(first) && h.SaveWritContent(second));
            // The first note saves with no WSNR00, so its value is empty. Entries come in note
            // order.
            Assert.Equal(new[] { "首次病程记录:", "日常病程记录:<d/>" }, h.GetListWritContent(second).Select(e => e.Name + ":" + e.Value));

            // User 1 locks the merge file through writ 12. The same user sees no other holder,
            // while user 2 sees user 1 with the stored address.
            h.UpdateLockMedicalRecord(1, 7, MedicalRecordItemCode.日常病程记录, 12);
            Assert.Null(h.GetExistOpenMergerMedicalRecordByInpatient(7, MedicalRecordItemCode.首次病程记录));
            SystemUtil.LoginUser.UserId = 2;
            MedicalRecordWritEntity holder = h.GetExistOpenMergerMedicalRecordByInpatient(7, MedicalRecordItemCode.首次病程记录);
            Assert.Equal(1, holder.DQDKYS);
            Assert.Equal("127.0.0.1", holder.DKIP00);
        }

        [Fact]
        public void AConsultationApplicationIsLoggedFromItsDocumentAndAuditedOnSubmit()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            // Department and doctor blocks carry their id in valueid, while the consultation
            // department, a hotkey block, carries it in idvalue.
            string doc = "<doc><segment name='申请科室'><node name='申请科室'><block name='申请科室' valueid='101'>普通外科</block></node>"
                + "<node name='申请医师'><block name='申请医师' valueid='1'>张医生</block></node></segment>"
                + "<segment name='会诊科室'><node name='会诊科室'><block type='hotkey' hotkeyid='39' idvalue='102'>心内科</block></node></segment></doc>";
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            MedicalRecordWritEntity w = Writ(7, 11, MedicalRecordItemCode.会诊申请记录, "会诊申请记录");
            h.AddMedicalRecordWrit(w);
            h.LogConsultationApplyRecord(7, 11, doc, "0", "1");

            w.UpperDoctorAuditingFlag = "1"; w.Auditing2Date = "20240102"; w.Auditing2Time = "11:00:00"; w.Auditing2DoctorId = 2; w.Auditing2DoctorName = "王主任";
            // Submitting with UpperDoctorAuditingFlag '1' copies the auditing doctor into the
            // ZS_BRHZ00 row and sets HZJSBZ to '1'.
            h.SubmitMedicalRecordWrit(w);
            DataRow r = TestDb.Query("select * from ZS_BRHZ00 where WSID00=11").Rows[0];
            Assert.Equal("普通外科", r["SQKSMC"]);
            Assert.Equal("心内科", r["HZKSMC"]);
            Assert.Equal("王主任", r["SHYSXM"]);
            Assert.Equal("1", r["HZJSBZ"]);
        }

        [Fact]
        public void AWritsContentIsReadFromItsXmlBody()
        {
            TestDb.SignIn();
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            h.AddMedicalRecordWrit(Writ(7, 11, MedicalRecordItemCode.首次病程记录));
            // WSNR00 is written directly, so GetMedicalRecordWritContent is checked against the
            // stored body alone.
            TestDb.Run("update ZS_BLWS00 set WSNR00=:x where WSID00=11", ":x", "<doc>主诉：腹痛</doc>");
            Assert.Equal("<doc>主诉：腹痛</doc>", h.GetMedicalRecordWritContent(11));
        }

        [Fact]
        public void AWritWhoseXmlCannotBeStoredIsNotReportedAsSaved()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            // Without ZS_XMLLSB the add must throw rather than return.
            TestDb.Run("drop table ZS_XMLLSB");
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            Assert.ThrowsAny<System.Exception>(() => h.AddMedicalRecordWrit(Writ(7, 11, MedicalRecordItemCode.首次病程记录)));
        }

        [Fact]
        public void GetStringValueFindsANameAtTheStart()
        {
            MedicalRecordWritHandler h = new MedicalRecordWritHandler();
            // Pairs are name=value separated by ';', and an absent name gives an empty string.
            Assert.Equal("1", h.GetStringValue("a", "a=1;b=2;"));
            Assert.Equal("2", h.GetStringValue("b", "a=1;b=2;"));
            Assert.Equal("", h.GetStringValue("c", "a=1;b=2;"));
        }

        [Fact]
        public void ASignatureImageIsScaledToTheRequestedHeightAsAGif()
        {
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(300, 100))
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                b.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // A 300×100 image scaled to height 40 keeps its 3:1 shape, giving 120×40, and is
                // re-encoded as GIF.
                byte[] gif = new MedicalRecordWritHandler().Base64ToStream(System.Convert.ToBase64String(ms.ToArray()), 40);
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(new System.IO.MemoryStream(gif)))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Gif.Guid, img.RawFormat.Guid);
                    Assert.Equal(new System.Drawing.Size(120, 40), img.Size);
                }
                int w, h;
                // This overload also hands back 3 and 1 through its width and height out values
                // for the 300×100 source.
                new MedicalRecordWritHandler().Base64ToStream(System.Convert.ToBase64String(ms.ToArray()), 40, out w, out h);
                Assert.Equal(new[] { 3, 1 }, new[] { w, h });
            }
        }
    }
}
