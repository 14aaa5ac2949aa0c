/*
 * Exercises the handlers for scoring items, assessment items and their per-stay scores, record
 * regions and request-form mappings through add, read, update, sort and delete calls on the
 * signed-in test database. Item codes nest two characters per level, so "01", "0101" and "010101"
 * form one branch, and the level argument of GetList matches that depth. Rows are moved to
 * hospital '2' by direct SQL to show which reads and writes stay within the session's hospital.
 */
using System.Data;
using System.Linq;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class RecordItemHandlerTests
    {
        /// <summary>
        /// JBYQ00 holds a literal backslash-r-backslash-n, which GetEntity later returns as a real
        /// line break.
        /// </summary>
        private static ZS_BLPFXMEntity Item(string code, string name)
        {
            return new ZS_BLPFXMEntity { XMBH00 = code, XMMC00 = name, JBYQ00 = "第一行\\r\\n第二行", XMZF00 = 10, KF0000 = 2, PXID00 = 1, ZKXMBH = "0101", SFYX00 = "1" };
        }

        [Fact]
        public void ScoringItemsFormAPerHospitalCodeTree()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_ZKXM00 (XMBH00, XMMC00) values ('01', '病历首页')");
            TestDb.Run("insert into ZS_ZKXM00 (XMBH00, XMMC00, XMLX00, SFZDJC) values ('0101', '诊断', '1', '1')");
            ZS_BLPFXMHandler items = new ZS_BLPFXMHandler();
            // With no parent the first new code is "01"; under "01" the next two become "0101" and
            // "0102".
            Assert.Equal("01", items.GetNewXMBH00(""));
            items.Add(Item("01", "首页"));
            items.Add(Item(items.GetNewXMBH00("01"), "诊断填写"));
            items.Add(Item(items.GetNewXMBH00("01"), "手术填写"));
            items.Add(Item("0201", "分院项目"));
            // Moving 0201 to hospital '2' hides it from the later GetList and GetEntity calls.
            TestDb.Run("update ZS_BLPFXM set YYBH00 = '2' where XMBH00 = '0201'");

            // Level 2 means four-character codes, so GetList(2, "01") returns the children of 01
            // but not 01 itself.
            Assert.Equal(new[] { "0101", "0102" }, items.GetList(2, "01").Select(i => i.XMBH00));
            Assert.Equal(new[] { "01", "0101", "0102" }, items.GetList().Select(i => i.XMBH00));
            ZS_BLPFXMEntity diag = items.GetEntity("0101");
            // ZKXMMC prefixes the ZS_ZKXM00 name of parent code "01" in brackets to the name of
            // its ZKXMBH "0101".
            Assert.Equal("[病历首页]诊断", diag.ZKXMMC);
            Assert.Equal("第一行\r\n第二行", diag.JBYQ00);
            Assert.Null(items.GetEntity("0201"));

            // Both children start with PXID00 1. Saving 5 for 0101 makes GetList_Extend list 0102
            // first.
            items.saveSore(5, "0101");
            Assert.Equal(new[] { "0102", "0101" }, items.GetList_Extend(2, "01").Select(i => i.XMBH00));
            diag.XMMC00 = "诊断书写";
            items.Update(diag);
            // GetEntity also accepts XMID00, and the update is visible through that lookup.
            Assert.Equal("诊断书写", items.GetEntity(diag.XMID00).XMMC00);

            items.Add(Item("010101", "诊断要求"));
            items.Add(Item("01010101", "缺主诊断"));
            items.Add(Item("01010102", "诊断不规范"));
            // NewDelete takes the parent code and the child code, removing one child while its
            // sibling remains at level 4.
            items.NewDelete("010101", "01010101");
            Assert.Equal(new[] { "01010102" }, items.GetList(4, "010101").Select(i => i.XMBH00));
            items.NewDelete("010101", "01010102");
            // After its last child goes, 010101 no longer appears at level 3 under 0101.
            Assert.Empty(items.GetList(3, "0101"));
            // NewAll("01") clears everything, since GetList is empty afterwards.
            items.NewAll("01");
            Assert.Empty(items.GetList());
        }

        [Fact]
        public void AssessmentItemsAndAStaysScores()
        {
            TestDb.SignIn();
            ZS_BLPGXMHandler items = new ZS_BLPGXMHandler();
            items.Add(new ZS_BLPGXMEntity { XMBH00 = "01", XMMC00 = "完整性", JBYQ00 = "", XMZF00 = 20, KF0000 = 0, PXID00 = 1, SSFL00 = "1" });
            items.Add(new ZS_BLPGXMEntity { XMBH00 = items.GetNewXMBH00("01"), XMMC00 = "缺首页", JBYQ00 = "", XMZF00 = 5, KF0000 = 5, PXID00 = 1, SSFL00 = "1" });
            ZS_BLPGXMEntity child = items.GetEntity("0101");
            Assert.Equal("缺首页", child.XMMC00);
            Assert.Equal(new[] { "0101" }, items.GetList(2, "01").Select(i => i.XMBH00));
            Assert.Equal(2, items.GetList().Count);
            // A second row with the same code and name but hospital '2' and SORTID 9.
            TestDb.Run("insert into ZS_BLPGXM (XMID00, XMBH00, XMMC00, YYBH00, SORTID) values (99, '0101', '缺首页', '2', 9)");
            // Here saveSore takes the item name. Only the session hospital's row changes to 3,
            // while the hospital '2' row keeps 9.
            items.saveSore(3, "缺首页");
            Assert.Equal(new object[] { 3m, 9m }, TestDb.Query("select SORTID from ZS_BLPGXM where XMMC00 = '缺首页' order by YYBH00").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());

            ZS_BLPG00Handler scores = new ZS_BLPG00Handler();
            // GetList(70) returns only the score on the child item with 5 deducted; the top-level
            // item scored with 0 deducted is not listed.
            scores.Add(new ZS_BLPG00Entity { ZYID00 = 70, ZS_BLPGXMEntity = child, KF0000 = 5, DF0000 = 15, PGCZY0 = "1", PGRQ00 = "20240105" });
            scores.Add(new ZS_BLPG00Entity { ZYID00 = 70, ZS_BLPGXMEntity = items.GetEntity("01"), KF0000 = 0, DF0000 = 20, PGCZY0 = "1", PGRQ00 = "20240105" });
            Assert.Equal("缺首页", Assert.Single(scores.GetList(70)).ZS_BLPGXMEntity.XMMC00);
            Assert.Single(scores.GetListByXmid(child.XMID00));
            // Delete takes a quoted, comma-joined id list, here with a trailing blank entry.
            scores.Delete("'" + child.XMID00 + "', ,");
            Assert.Empty(scores.GetList(70));
            // Items are deleted by code, then looked up by id to confirm they are gone.
            items.Delete("0101");
            Assert.Null(items.GetEntity(child.XMID00));
        }

        [Fact]
        public void RecordRegionsAreMaintained()
        {
            TestDb.SignIn();
            RegionHandler regions = new RegionHandler();
            regions.Add(new ZS_BLQY00Entity { QYMC00 = "主诉区", YSLX00 = "1", SFBT00 = "1" });
            regions.Add(new ZS_BLQY00Entity { QYMC00 = "查体区", YSLX00 = "1" });
            ZS_BLQY00Entity first = regions.GetList().First();
            first.QYMC00 = "主诉";
            regions.Update(first);
            Assert.Equal("主诉", regions.GetEntity(first.ID0000).QYMC00);
            // GetList with text matches part of QYMC00.
            Assert.Equal("查体区", Assert.Single(regions.GetList("查体")).QYMC00);
            regions.Delete(first.ID0000);
            Assert.Null(regions.GetEntity(first.ID0000));
        }

        [Fact]
        public void RequestFormMappingsAreEditedThroughAGrid()
        {
            TestDb.SignIn();
            ZS_SQDZDSHandler mappings = new ZS_SQDZDSHandler();
            mappings.Add(new ZS_SQDZDSEntity { YBLXZ0 = "A", YSJZ00 = "血清", MBSQD0 = 3, MBSJZ0 = "生化", SFYX00 = "1" });
            mappings.Add(new ZS_SQDZDSEntity { YBLXZ0 = "B", YSJZ00 = "全血", MBSQD0 = 3, MBSJZ0 = "血常规", SFYX00 = "1" });
            ZS_SQDZDSEntity a = mappings.GetList("3").First();
            // Updating with SFYX00 "0" hides the mapping from GetEntity and GetList.
            a.SFYX00 = "0";
            mappings.Update(a);
            Assert.Null(mappings.GetEntity(a.ID0000));
            Assert.Single(mappings.GetList());

            // Filtered on 全 and 血, only active mapping B remains in the grid.
            DataTable grid = mappings.GetDataTable("", "3", "全", "血");
            Assert.Equal("B", Assert.Single(grid.Rows.Cast<DataRow>())["YBLXZ0"]);
            grid.Rows[0]["MBSJZ0"] = "血常规五分类";
            // Edits made in the DataTable are written back through Update.
            mappings.Update(grid);
            Assert.Equal("血常规五分类", mappings.GetListToDt("3").Rows[0]["MBSJZ0"]);
            mappings.Delete(a.ID0000);
            // With all filters empty, only one mapping remains after deleting a.
            Assert.Single(mappings.GetDataTable("", "", "", "").Rows);
        }
    }
}
