/*
 * Drives QualityControlHandler against the test database and the Windows Forms runtime. Most tests
 * call TestDb.SignIn first; the loading-box and screenshot tests do not. The tests cover rule and
 * required-item upkeep, checking a stay's orders against required items, and per-stay history
 * rows. They also cover department and sex pick lists, a loading box raised on another thread, and
 * a saved screenshot. The Box and WaitUntil helpers poll Application.OpenForms, since the loading
 * form appears and disappears asynchronously.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class QualityControlHandlerTests
    {
        [Fact]
        public void RulesAndItemsAreMaintainedWithoutDuplicates()
        {
            TestDb.SignIn();
            QualityControlHandler qc = new QualityControlHandler();
            qc.AddZS_ZKYZ00(new ZS_ZKYZ00Entity { DM0000 = "A", MC0000 = "医嘱", LB0000 = "1", ZKLX00 = "YZ", SJID00 = 0 });
            // Only the top-level rule exists at this point, so Single proves the unfiltered list
            // returns it; its ID0000 then serves as SJID00 for the child.
            int parent = qc.GetZS_ZKYZ00List().Single().ID0000;
            qc.AddZS_ZKYZ00(new ZS_ZKYZ00Entity { DM0000 = "A1", MC0000 = "抗生素", LB0000 = "1", ZKLX00 = "YZ", SJID00 = parent, BJFH00 = ">" });
            // The rejected entry differs from the existing child only in MC0000, so a repeated
            // DM0000 under the same parent is enough to raise the duplicate message.
            Exception ex = Assert.ThrowsAny<Exception>(() => qc.AddZS_ZKYZ00(new ZS_ZKYZ00Entity { DM0000 = "A1", MC0000 = "别名", LB0000 = "1", ZKLX00 = "YZ", SJID00 = parent }));
            Assert.Equal("已存在该项目，不能重复添加！", ex.Message);
            // Listing by parent id and type finds the one child, and its PCMC00 comes back as an
            // empty string rather than null.
            ZS_ZKYZ00Entity child = Assert.Single(qc.GetZS_ZKYZ00List(parent, "YZ"));
            Assert.Equal("", child.PCMC00);
            child.MC0000 = "抗菌药";
            qc.UpdateZS_ZKYZ00(child);
            Assert.Equal("抗菌药", qc.GetZS_ZKYZ00(child.ID0000).MC0000);
            // Only the parent id is passed, yet the unfiltered list is empty afterwards.
            qc.DeleteZS_ZKYZ00(parent);
            Assert.Empty(qc.GetZS_ZKYZ00List());

            qc.AddZS_ZKXGYZ(new ZS_ZKYZ00Entity { DM0000 = "1", MC0000 = "血常规", LB0000 = "1", ZKLX00 = "RY" });
            // The second item has a different DM0000 and only repeats MC0000, and it still throws,
            // so this list refuses repeated names.
            Assert.ThrowsAny<Exception>(() => qc.AddZS_ZKXGYZ(new ZS_ZKYZ00Entity { DM0000 = "2", MC0000 = "血常规", LB0000 = "1", ZKLX00 = "RY" }));
            Assert.Single(qc.GetZS_ZKXGYZList("RY"));
            // The list filtered by "RY" and the unfiltered list both see the single item.
            qc.DeleteZS_ZKXGYZ(qc.GetZS_ZKXGYZList().Single().ID0000);
            Assert.Empty(qc.GetZS_ZKXGYZList());
        }

        [Fact]
        public void OrderChecksNameTheRequiredItemsAStayLacks()
        {
            TestDb.SignIn();
            QualityControlHandler qc = new QualityControlHandler();
            qc.AddZS_ZKXGYZ(new ZS_ZKYZ00Entity { DM0000 = "1", MC0000 = "血常规", LB0000 = "1", ZKLX00 = "RY" });
            qc.AddZS_ZKXGYZ(new ZS_ZKYZ00Entity { DM0000 = "2", MC0000 = "尿常规", LB0000 = "1", ZKLX00 = "RY" });
            // Two orders for stay 70 are named after the two required items, with YZZT00 bound per
            // row.
            string sql = "insert into BQ_YJYZ00 (ZYID00, ZLXMJC, YZZT00, QYRQ00) values (70, :mc, :zt, '20240101')";
            TestDb.Run(sql, ":mc", "血常规", ":zt", "3");
            TestDb.Run(sql, ":mc", "尿常规", ":zt", "1");
            // With statuses "3" and "1", HasCheckedBefore is false and HasCheckedBefore2 names
            // nothing; after 尿常规 moves to status "4", HasCheckedBefore2 returns it wrapped as
            // 【尿常规】.
            Assert.False(qc.HasCheckedBefore(70, "RY"));
            Assert.Equal("", qc.HasCheckedBefore2(70, "RY"));
            TestDb.Run("update BQ_YJYZ00 set YZZT00 = '4' where ZLXMJC = '尿常规'");
            Assert.Equal("【尿常规】", qc.HasCheckedBefore2(70, "RY"));

            // Two calls for the same stay leave one row holding the later doctor, so the method
            // replaces the stay's entry instead of adding another.
            qc.AddOrUpdateQCHistroy(70, 1, "张医生");
            qc.AddOrUpdateQCHistroy(70, 2, "李医生");
            var history = Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select YSXM00, CZRQ00 from ZS_ZKLS00").Tables[0];
            Assert.Equal("李医生", Assert.Single(history.Rows.Cast<System.Data.DataRow>())["YSXM00"]);
            // CZRQ00 is stored as today's date in yyyyMMdd form.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), history.Rows[0]["CZRQ00"]);
            qc.DeleteQCHistroy(70);
            Assert.Equal(0, Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select * from ZS_ZKLS00").Tables[0].Rows.Count);
        }

        [Fact]
        public void PickListsOfDeptsAndSexes()
        {
            TestDb.SignIn();
            // Department 101 gets BMXZ00 '0'; 102 has the same BMXZ00 but hospital 1002, and 103
            // has BMXZ00 '9'.
            TestDb.Run("update BM_BMBM00 set BMXZ00 = '0', FLAG00 = '1' where BMBH00 = 101");
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, BMXZ00, FLAG00, CZBZ00, YYID00) values (102, '02', '分院外科', '0', '1', '0', '1002')");
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, BMXZ00, FLAG00, CZBZ00, YYID00) values (103, '03', '病案室', '9', '1', '0', '1001')");
            TestDb.Run("insert into ZS_YSZ000 (YSZID0, SSKSBH) values (1, 101)");
            TestDb.Run("insert into ZS_YSZ000 (YSZID0, SSKSBH) values (2, 102)");
            TestDb.Run("insert into ZS_BMZKZD (BMZKBH, BMZKMC, SFYX00) values ('1', '男', '1')");
            QualityControlHandler qc = new QualityControlHandler();
            Assert.Equal(new[] { "普通外科" }, qc.GetDeptData().Select(d => d.Name));
            Assert.Equal(new[] { "分院外科" }, qc.GetAllksByYYID("1002").Select(d => d.Name));
            Assert.Equal(new[] { "病案室" }, qc.GetAllks().Select(d => d.Name));
            // Once this parameter is "Y", the lookup for hospital 1002 returns two departments
            // instead of the single branch one.
            TestDb.Parameter("ZS_ZLKZSFJSFYKS", "Y");
            Assert.Equal(2, qc.GetAllksByYYID("1002").Count);
            Assert.Equal("男", Assert.Single(qc.GetXB()).Name);
        }

        [Fact]
        public void TheLoadingBoxOpensOnItsOwnThreadAndCanBeShownAgainAfterClosing()
        {
            using (Form main = new Form { Width = 900, Height = 600 })
            {
                // The main form is passed in; the expected box bounds are centred on it:
                // (900-300)/2 = 300 and (600-200)/2 = 200.
                QualityControlHandler qc = new QualityControlHandler(main);
                // Two rounds show that a closed box can be opened again by the same handler.
                for (int round = 0; round < 2; round++)
                {
                    qc.StartWritOpenTipThread();
                    WaitUntil(() => Box() != null && Box().IsHandleCreated && Box().Visible);
                    Assert.Equal(new System.Drawing.Rectangle(300, 200, 300, 200), Box().Bounds);
                    qc.CloseLoadingHandle();
                    WaitUntil(() => Box() == null);
                }

                // Closed at once, before the box's thread has made its window: it still closes and opens again.
                qc.StartWritOpenTipThread();
                qc.CloseLoadingHandle();
                WaitUntil(() => Box() == null);
                qc.StartWritOpenTipThread();
                WaitUntil(() => Box() != null && Box().IsHandleCreated && Box().Visible);
                qc.CloseLoadingHandle();
                WaitUntil(() => Box() == null);
            }
        }

        [Fact]
        public void AScreenshotOfTheRecordIsSavedWhereTheReviewerChooses()
        {
            using (PrintAndExcelTests.IniFolder pictures = new PrintAndExcelTests.IniFolder("QualityMonitor.ini", "QC", "picpath"))
            {
                InpatientEntity patient = new InpatientEntity { CurrentDeptName = "普通外科", BedNumber = "01", Name = "王小明" };
                // The capture runs inside Dialogs.Accepting so the dialog it raises is accepted,
                // and the file lands in pictures.Folder.
                Dialogs.Accepting(() => { new QualityControlHandler().CaptureScreen(patient, "入院记录"); return 0; });
                // The file name joins department, bed, patient name and record title with
                // underscores, then a variable tail and .bmp.
                string file = Assert.Single(Directory.GetFiles(pictures.Folder, "普通外科_01_王小明_入院记录_*.bmp"));
                // The bitmap is exactly the primary screen's size, so the whole screen is
                // captured.
                using (System.Drawing.Image shot = System.Drawing.Image.FromFile(file))
                    Assert.Equal(Screen.PrimaryScreen.Bounds.Size, shot.Size);
            }
        }

        /// <summary>
        /// Returns null when no FrmLoading is open.
        /// </summary>
        private static FrmLoading Box()
        {
            return Application.OpenForms.OfType<FrmLoading>().FirstOrDefault();
        }

        private static void WaitUntil(Func<bool> condition)
        {
            // Polls up to 100 times at 50 ms, about five seconds. It then checks once more so that
            // a timeout fails the test.
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
            Assert.True(condition());
        }
    }
}
