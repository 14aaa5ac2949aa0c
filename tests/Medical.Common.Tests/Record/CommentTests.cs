/*
 * Checks MedicalRecordCommentHandler as comments on a stay are inserted, gathered onto feedback
 * forms, sent and read back. Comment builds an entity with a fixed writ, user, date and item code,
 * so tests differ only in stay and text.
 */
using System.Linq;
using Medical.Common.Handler;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.Record
{
    public class CommentTests
    {
        private static MedicalRecordCommentEntity Comment(int zyid, string text)
        {
            return new MedicalRecordCommentEntity
            {
                InHospitalId = zyid, RelateId = 0, Content = text, CommentType = "1", WritId = 11, OperateUserId = 1,
                OperateUserName = "张医生", OperateDate = "20240105", OperateTime = "10:00:00", GLXMBH = "0312"
            };
        }

        [Fact]
        public void CommentsGoOntoOneFeedbackFormThatIsSentAndReadBack()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            // Item '0312' and its two-character prefix '03' both exist. The comment is expected to
            // show the '03' item's name as GLXMMC00.
            TestDb.Run("insert into ZS_BLPGXM (YYBH00, XMBH00, XMMC00, KFXM00) values ('1', '03', '病程记录', null)");
            TestDb.Run("insert into ZS_BLPGXM (YYBH00, XMBH00, XMMC00, KFXM00) values ('1', '0312', '首次病程', '缺鉴别诊断')");
            MedicalRecordCommentHandler h = new MedicalRecordCommentHandler();
            int c1 = h.InsertComment(Comment(7, "首次病程缺鉴别诊断"));
            int c2 = h.InsertComment(Comment(7, "查房记录未签名"));
            int doc = h.AddFeedbackDocDetail(7, c1, "1", 0);
            // A second comment for the same stay, type and group goes onto the form already
            // created, so the same id comes back.
            Assert.Equal(doc, h.AddFeedbackDocDetail(7, c2, "1", 0));
            string today = System.DateTime.Now.ToString("yyyyMMdd");
            MedicalRecordCommentFeedbackDocEntity created = Assert.Single(h.GetFeedbackDocListByDept(101, "1", 0, today, today));
            Assert.Equal(doc, created.Id);
            // CreateTime is stored as HH:mm:ss, two digits each.
            Assert.Matches(@"^\d\d:\d\d:\d\d$", created.CreateTime);
            // Empty date bounds are expected to list the form too, just as today's range does.
            Assert.Equal(doc, Assert.Single(h.GetFeedbackDocListByDept(101, "1", 0, "", "")).Id);

            // Marking the form sent sets its state and QC doctor, and the first comment is
            // expected to read "已发送".
            h.UpdateFeedbackDocState(doc, "1", 1, "张医生");
            MedicalRecordCommentFeedbackDocEntity d = h.GetFeedbackDoc(doc);
            Assert.Equal("1", d.State);
            Assert.Equal("张医生", d.QCDoctorName);
            Assert.Equal("普通外科", d.CurrentDeptName);
            Assert.Equal(new[] { "首次病程缺鉴别诊断", "查房记录未签名" }, d.CommentList.Select(c => c.Content));
            Assert.Equal("病程记录", d.CommentList[0].GLXMMC00);
            Assert.Equal("已发送", d.CommentList[0].ZT0000);
            Assert.Equal(2, h.GetCommentListByInpatient(7).Count);
        }

        [Fact]
        public void InpatientsCommentsAreListedOnceWhetherOnNoFormOrOnSeveral()
        {
            TestDb.SignIn();
            Seed.Stay(7);
            MedicalRecordCommentHandler h = new MedicalRecordCommentHandler();
            int c1 = h.InsertComment(Comment(7, "首次病程缺鉴别诊断"));
            h.InsertComment(Comment(7, "查房记录未签名"));
            // c1 goes onto two separate forms and the second comment onto none; each must still be
            // listed exactly once.
            h.AddFeedbackDocDetailInDoc(h.AddFeedbackDoc(7, "1", 0), c1);
            h.AddFeedbackDocDetailInDoc(h.AddFeedbackDoc(7, "1", 0), c1);
            Assert.Equal(new[] { "首次病程缺鉴别诊断", "查房记录未签名" }, h.GetCommentListByInpatient(7).OrderBy(c => c.Id).Select(c => c.Content));
        }
    }
}
