/*
 * Exercises several small configuration handlers directly against a fresh signed-in database. The
 * areas covered are template reordering, concurrent reminders, record restriction rules,
 * consent-form content, data-element mapping, adverse-reaction rows, duty periods, generation
 * rules and per-address counters. Each test seeds rows with TestDb.Run, calls the handler, then
 * reads back through the handler or TestDb.Query. The reminder test also depends on
 * TestDb.Parameter updating the loaded SystemUtil.SystemParameters, since the switch is read from
 * there.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Tree reorder, concurrent reminders, small configuration tables, counters.</summary>
    public class ConfigTests
    {

        [Fact]
        public void MovingATemplateSwapsTheTreeNodesAndTheirOrderInTheTable()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_PDMB00 (MBID00, PLXH00) values (11, 1)");
            TestDb.Run("insert into ZS_PDMB00 (MBID00, PLXH00) values (12, 2)");
            TreeView tree = new TreeView();
            TreeNode root = tree.Nodes.Add("模板");
            root.Nodes.Add(new TreeNode("甲") { Tag = new MedicalRecordTemplateEntity { Id = 11, Type = MedicalRecordTemplateType.个人模板 } });
            root.Nodes.Add(new TreeNode("乙") { Tag = new MedicalRecordTemplateEntity { Id = 12, Type = MedicalRecordTemplateType.个人模板 } });
            // The second node is selected, so a move of -1 takes it one place up.
            tree.SelectedNode = root.Nodes[1];
            TemplateMoveHandler h = new TemplateMoveHandler();

            // Moving up swaps both the two tree nodes and their PLXH00 values. Sorted by MBID00,
            // the order values go from 1, 2 to 2, 1.
            Assert.True(h.Tree_MoveNode(-1, ref tree, null));
            Assert.Equal(new[] { "乙", "甲" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { 2m, 1m }, TestDb.Query("select PLXH00 from ZS_PDMB00 order by MBID00").Rows.Cast<DataRow>().Select(r => (decimal)r[0]));
            // A sequence id that is not a number makes the exchange report false.
            Assert.False(h.ExchangeSequenceNumber(2, new[] { "11", "x" }));
        }

        private static void Reminder(string type, string step, string point, string condition, string fuzzy, string depts, string text)
        {
            // Every reminder is inserted with delivery type '01' and marked valid with YXBZ00 '1'.
            TestDb.Run("insert into ZS_YWKTX0 (XXLX00, XXLXCZ, XXZJD0, XXJDPD, SFMHCX, XXTXKS, XXFS00, XXNR00, YXBZ00) values (:a, :b, :c, :d, :e, :f, '01', :g, '1')",
                ":a", type, ":b", step, ":c", point, ":d", condition, ":e", fuzzy, ":f", depts, ":g", text);
        }

        [Fact]
        public void ConcurrentRemindersMatchTheConditionExactlyUnlessMarkedFuzzy()
        {
            TestDb.SignIn();
            Reminder(YWKTX_XXLX.医嘱, YWKTX_CZLX.新增, "00", "检查", "0", "全部", "检查项目请核对");
            Reminder(YWKTX_XXLX.医嘱, YWKTX_CZLX.新增, "00", "检查申请", "1", "", "检查申请请核对");
            Reminder(YWKTX_XXLX.医嘱, YWKTX_CZLX.新增, "00", "检查申请", "1", "205", "放射科提醒");
            Reminder(YWKTX_XXLX.病历文书, YWKTX_CZLX.保存, "", "全部诊", "0", "全部", "病历提醒");
            YWKXXTXHandler h = new YWKXXTXHandler();
            // The reminders match, but with ZS_SFKQYWKTX not yet set the handler returns an empty
            // string.
            Assert.Equal("", h.ShowYWKMessage(YWKTX_XXLX.医嘱, YWKTX_CZLX.新增, "00", "检查申请单"));

            TestDb.Parameter("ZS_SFKQYWKTX", "Y");
            // For this input, the exact "检查" reminder does not match, while the fuzzy "检查申请" one
            // does. The fuzzy reminder for department 205 is left out.
            Assert.Equal("1、检查申请请核对\r", h.ShowYWKMessage(YWKTX_XXLX.医嘱, YWKTX_CZLX.新增, "00", "检查申请单"));
            // Results are numbered from 1, each as number, "、", text and "\r".
            Assert.Equal("1、检查项目请核对\r2、检查申请请核对\r", h.ShowYWKMessage(YWKTX_XXLX.医嘱, YWKTX_CZLX.新增, "00", "检查"));
            Assert.Equal("1、病历提醒\r", h.ShowYWKMessage(YWKTX_XXLX.病历文书, YWKTX_CZLX.保存, "", "诊断"));
        }

        [Fact]
        public void RecordRestrictionRulesAreKeptAndFilteredByScopeAndType()
        {
            TestDb.SignIn();
            ZS_BLXZB0Handler h = new ZS_BLXZB0Handler();
            // Add returns the new row's id, which is used to fetch, update and delete the same
            // rule.
            int id = h.AddZS_BLXZB0(new ZS_BLXZB0Entity { XZZYFW = "住院", XZTJ00 = "未签名", XZJG00 = "禁止打印", XZDXLX = "1", CWJB00 = "2", SFYX00 = "1", SFTJ00 = "0" });
            h.AddZS_BLXZB0(new ZS_BLXZB0Entity { XZZYFW = "门诊", XZDXLX = "2", CWJB00 = "1", SFYX00 = "1" });
            ZS_BLXZB0Entity rule = h.GetZS_BLXZB0ById(id);
            rule.XZJG00 = "禁止提交";
            h.UpdateZS_BLXZB0(rule);
            // The scope filter "住" finds the inpatient rule and not the outpatient one.
            DataTable found = h.GetZS_BLXZB0All("住", "-1").Tables[0];
            Assert.Equal("禁止提交", found.Rows.Cast<DataRow>().Single()["XZJG00"]);
            // Neither rule has object type "3", so nothing comes back.
            Assert.Empty(h.GetZS_BLXZB0All("", "3").Tables[0].Rows);
            h.DeleteZS_BLXZB0ByID(id);
            // After the delete, fetching by id gives null rather than throwing.
            Assert.Null(h.GetZS_BLXZB0ById(id));
        }

        [Fact]
        public void ConsentFormContentIsStoredWithTheTimeOfDayOnTheTwentyFourHourClock()
        {
            TestDb.SignIn();
            ZS_BRSQNRHandler h = new ZS_BRSQNRHandler();
            // The handler fills SQRQ00 and SQSJ00 itself from the current time.
            h.Add(new ZS_BRSQNREntity { ZYID00 = "60", YZMXID = "500", YJDJH0 = "J1", SQGSID = "3", SQDMC0 = "手术同意书", SQDNR0 = Encoding.UTF8.GetBytes("<doc/>"), WYGSNR = new byte[] { 1, 2 } });
            ZS_BRSQNREntity e = h.GetEntity(60, 500);
            Assert.Equal("<doc/>", Encoding.UTF8.GetString(e.SQDNR0));
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), e.SQRQ00);
            // The time of day starts with the 24-hour hour, matching "HH".
            Assert.Equal(DateTime.Now.ToString("HH"), e.SQSJ00.Substring(0, 2));
            e.SQDMC0 = "麻醉同意书";
            h.Update(e);
            // The parameterless GetEntity returns the only row, showing that the update was
            // stored.
            Assert.Equal("麻醉同意书", h.GetEntity().SQDMC0);
            // ID0000 is held as a string, so it is parsed for Delete.
            h.Delete(int.Parse(e.ID0000));
            Assert.Empty(h.GetAllList());
        }

        [Fact]
        public void DataElementMappingIsEditedThroughTheFilledTable()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_SJYHX0 (BLXZ00, SJYMC0, HXBMC0, HXZD00, SFYX00) values ('21', '患者姓名', 'ZY_BRXXB0', 'XM0000', '1')");
            ZS_SJYHX0Handler h = new ZS_SJYHX0Handler();
            // The search by part of the name returns the one row as an editable table. One row is
            // changed and one is added before saving.
            DataTable t = h.GetZS_SJYHX0("21", "姓名", "");
            t.Rows[0]["HXZD00"] = "BRXM00";
            DataRow added = t.NewRow();
            added["BLXZ00"] = "21"; added["SJYMC0"] = "住院号"; added["HXBMC0"] = "ZY_BRXXB0"; added["HXZD00"] = "ZYH000";
            t.Rows.Add(added);
            // A single update writes both the modified row and the added row.
            h.UpdateZS_SJYHX0(t);
            DataTable saved = h.GetZS_SJYHX0ByItemCode("21");
            // Sorted because the row order is not asserted.
            Assert.Equal(new[] { "BRXM00", "ZYH000" }, saved.Rows.Cast<DataRow>().Select(r => (string)r["HXZD00"]).OrderBy(x => x));
        }

        [Fact]
        public void DeletingADataElementCodeRemovesOnlyItsMappings()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_SJYHX0 (BLXZ00, SJYMC0, HXBMC0, HXZD00, SFYX00) values ('21', '患者姓名', 'ZY_BRXXB0', 'XM0000', '1')");
            TestDb.Run("insert into ZS_SJYHX0 (BLXZ00, SJYMC0, HXBMC0, HXZD00, SFYX00) values ('22', '住院号', 'ZY_BRXXB0', 'ZYH000', '1')");
            ZS_SJYHX0Handler h = new ZS_SJYHX0Handler();
            h.DeleteZS_SJYHX0("21");
            Assert.Empty(h.GetZS_SJYHX0ByItemCode("21").Rows);
            Assert.Single(h.GetZS_SJYHX0ByItemCode("22").Rows);
        }

        [Fact]
        public void AdverseDrugReactionRowsAreAddedUpdatedAndFoundByDocument()
        {
            TestDb.SignIn();
            ZS_YPBLFYHandle h = new ZS_YPBLFYHandle();
            ZS_YPBLFYEntity e = new ZS_YPBLFYEntity { ZYID00 = 60, WSID00 = 300, YPMC00 = "青霉素", YYRQ00 = "20240105" };
            // Add returns the new id. It is stored on the entity so Update targets that same row.
            e.ID0000 = h.Add(e);
            e.YYYY00 = "抗感染";
            h.Update(e);
            Assert.True(h.IsExist(300));
            Assert.False(h.IsExist(301));
            Assert.Equal("抗感染", TestDb.Query("select YYYY00 from ZS_YPBLFY").Rows[0][0]);
        }

        [Fact]
        public void DutyPeriodsDecideWhetherSomeoneIsOnDutyNow()
        {
            TestDb.SignIn();
            ZS_ZBSJD0Handler h = new ZS_ZBSJD0Handler();
            string today = SystemUtil.Now.ToString("yyyyMMdd");
            // The period covers only the first second of today.
            int id = h.Add(new ZS_ZBSJD0Entity { RQKS00 = today, RQJZ00 = today, XQKS00 = "1", XQJZ00 = "7", SFQTJZ = "0", SJKS00 = "00:00:00", SJJZ00 = "00:00:01", SFYX00 = "1" });
            Assert.False(ZS_ZBSJD0Handler.Exist());

            ZS_ZBSJD0Entity period = new ZS_ZBSJD0Entity { ID0000 = id, RQKS00 = today, RQJZ00 = today, XQKS00 = "1", XQJZ00 = "7", SFQTJZ = "0", SJKS00 = "00:00:00", SJJZ00 = "23:59:59", SFYX00 = "1" };
            // Widening the period to the whole day updates one row, and Exist turns true.
            Assert.Equal(1, h.Update(period));
            Assert.True(ZS_ZBSJD0Handler.Exist());
            h.Del(id);
            // After Del, listing with an empty filter returns no rows.
            Assert.Empty(ZS_ZBSJD0Handler.GetList("").Rows);
        }

        [Fact]
        public void GenerationRulesAreListedForTheDepartmentAndSavedThroughTheTable()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_BLZCXM (BLXMID, BLXMMC, BLXZ00) values (1, '入院记录', '21')");
            // SYDX00 lists department codes between semicolons, here ';101;' against ';102;'.
            TestDb.Run("insert into ZS_ZDSCSZ (ID0000, YBLXZ0, MBBLXZ, SFYX00, SYFW00, SYDX00, SYDXMC, MBSJZ0, PLXH00) values (1, '21', '31', '1', '1', ';101;', ';普通外科;', '主诉', 1)");
            TestDb.Run("insert into ZS_ZDSCSZ (ID0000, YBLXZ0, MBBLXZ, SFYX00, SYFW00, SYDX00, SYDXMC, MBSJZ0, PLXH00) values (2, '21', '31', '1', '1', ';102;', ';内科;', '现病史', 2)");
            TestDb.Run("insert into ZS_BLWS00 (WSID00, ZYID00, BLXMBH, WSZT00) values (300, 60, '21', '1')");
            ZS_ZDSCSZHandler h = new ZS_ZDSCSZHandler();
            // For department 101 only rule 1 applies.
            Assert.Equal(new[] { 1m }, h.GetShenChen("101").Rows.Cast<DataRow>().Select(r => (decimal)r["ID0000"]));
            // The lookup succeeds for patient 60, who has a document of item '21', and finds
            // nothing for patient 61.
            Assert.Equal("入院记录", h.GetAllByMbblxz("31", "101", "60").Rows.Cast<DataRow>().Single()["BLXMMC"]);
            Assert.Empty(h.GetAllByMbblxz("31", "101", "61").Rows);
            Assert.Equal("21", h.GetMedicalItemCodeByID("1"));

            DataTable rules = h.GetZS_ZDSCSZAll("YBLXZ0", "21", "", "普通外科");
            // Clearing SFYX00 through the returned table and saving it makes the rule stop
            // applying to department 101.
            rules.Rows.Cast<DataRow>().Single()["SFYX00"] = "0";
            h.UpdateZS_ZDSCSZ(rules);
            Assert.Empty(h.GetShenChen("101").Rows);
            h.DeleteShenChen("2");
            // After rule 2 is deleted, one rule is left, and that rule now has SFYX00 "0".
            Assert.Single(h.GetChenChenByWhere("", "0", "").Rows);
        }

        [Fact]
        public void AFirstLoginFromANewAddressHasNoCountToLower()
        {
            TestDb.SignIn();
            // A "0" for an address with no row creates no row.
            new ZS_TJIP00Handler().AddOrUpdate("10.0.0.9", "0");
            Assert.Empty(TestDb.Query("select * from ZS_TJIP00").Rows);
        }

        [Fact]
        public void LoginAndPrintCountersFollowTheAddressOfThisMachine()
        {
            TestDb.SignIn();
            ZS_TJIP00Handler h = new ZS_TJIP00Handler();
            // A "2" for an unknown address creates no row either.
            h.AddOrUpdate("10.0.0.8", "2");
            Assert.Empty(TestDb.Query("select * from ZS_TJIP00").Rows);
            h.AddOrUpdate("10.0.0.8", "1");
            h.AddOrUpdate("10.0.0.8", "1");
            // Two "1" calls give DKCS00 2.
            Assert.Equal(2m, TestDb.Query("select DKCS00 from ZS_TJIP00").Rows.Cast<DataRow>().Single()[0]);
            h.AddOrUpdate("10.0.0.8", "0");
            // Two "0" calls lower the count from 2 to 1 to 0.
            h.AddOrUpdate("10.0.0.8", "0");
            DataRow row = TestDb.Query("select DKCS00, ZHRQ00, DKZXM0 from ZS_TJIP00").Rows.Cast<DataRow>().Single();
            Assert.Equal(0m, row["DKCS00"]);
            // The last date is SystemUtil.BeginDate and the name is the signed-in user's.
            Assert.Equal(SystemUtil.BeginDate, row["ZHRQ00"]);
            Assert.Equal("张医生", row["DKZXM0"]);

            h.UpdatePrintNumber();
            h.UpdatePrintNumber();
            DataRow prints = TestDb.Query("select IP0000, DYCS00, ZHDYRQ from ZS_TJDYIP").Rows.Cast<DataRow>().Single();
            Assert.Equal(OtherTool.GetIPAddress(), prints["IP0000"]);
            // Two print updates on this machine's address give DYCS00 2 in a single row.
            Assert.Equal(2m, prints["DYCS00"]);
        }
    }
}
