/*
 * Checks the order-entry item lookups of ObservationMannager and the predefined data items of
 * PredefineSettingHandler against rows that each test inserts. The selector test seeds category
 * rows in BM_ZLZD00 and item rows in the VW_YS_* views, then queries by name, pinyin and insurance
 * category. The two charge tests share the ChargeItems setup and differ in the last argument they
 * pass. The predefined tests store queries in BM_YDYSJ0, or column lists in BM_FZSRF0 and
 * BM_FZSRF1, and read back the values these produce for a patient.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Medical.Common.Data;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Order-entry item selector data and predefined data items.</summary>
    public class ItemsTests
    {
        [Fact]
        public void ItemSelectorListsCategoriesItemsAndTheirTexts()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_ZLZD00 (ZLXMID, ZLXMBH, ZLXMJC, LBBZ00, LBBH00) values (1, 'A', '检查', '0', '1')");
            TestDb.Run("insert into BM_ZLZD00 (ZLXMID, ZLXMBH, ZLXMJC, LBBZ00, LBBH00, TZRQ00) values (2, 'A001', '放射', '0', '1', '20000101')");
            TestDb.Run("insert into BM_ZLZD00 (ZLXMID, ZLXMBH, ZLXMJC, LBBZ00, LBBH00) values (3, 'A002', '超声检查', '0', '2')");
            TestDb.Run("insert into VW_YS_FBFYYZ (ZLXMBH, ZLXMJC, PYSM00, LBBH00) values ('A002001', '腹部超声', 'FBCS', '2')");
            TestDb.Run("insert into VW_YS_YBFYYZ (ZLXMBH, ZLXMJC, PYSM00, YBZXLB, YBBRLB, FBBH00, SFSFXM) values ('A002001', '腹部超声', 'FBCS', '1', '2', '3', 'Y')");
            TestDb.Run("insert into VW_YS_YBFYYZ (ZLXMBH, ZLXMJC, PYSM00, YBZXLB, YBBRLB, FBBH00, SFSFXM) values ('A002002', '心脏超声', 'XZCS', '9', '9', '9', 'N')");
            TestDb.Run("insert into BM_YBBRLB (BRLBMC, YBZXLB, YBBRLB, FBBH00) values ('职工医保', '1', '2', '3')");
            TestDb.Run("insert into VW_BQ_ZLZD00 (ZLXMID, XMZHSM) values (3, '空腹')");
            TestDb.Run("insert into BM_ZLTSXX (ZLXMID, XMXGXX) values (3, :b)", ":b", Encoding.Default.GetBytes("检查前禁食"));
            ObservationMannager h = new ObservationMannager();

            // The name pattern keeps only 超声检查 among the categories with the listed LBBH00 values.
            Assert.Equal("超声检查", h.GetZlxmflforfzsrf("%超声%", null, "'2', 3").Rows.Cast<DataRow>().Single()["ZLXMJC"]);
            Assert.Equal("A", h.GetZhenliaoxmfl(0, "", "0").Rows.Cast<DataRow>().Single()["ZLXMBH"]);
            Assert.Equal("A002", h.GetZhenliaoxmfl(0, "A", "0").Rows.Cast<DataRow>().Single()["ZLXMBH"]);
            Assert.Equal(2, h.GetZhenliaoxmfl(1, "A", "0").Rows.Count);
            // The lower-case pattern "fb%" matches PYSM00 'FBCS', which gives one row.
            Assert.Single(h.GetFzsrfxm("", "fb%", "", "", null, 2, "", "").Rows);
            DataRow category = h.GetZfbrdyyb("职工医保");
            // Category 职工医保 gives YBZXLB '1', YBBRLB '2' and FBBH00 '3'. Both '%CS' rows come
            // back, including 心脏超声, whose three values are all '9'.
            Assert.Equal(2, h.GetYbFzsrfxm("", "%CS", "", "", null, null, (string)category["YBZXLB"], (string)category["YBBRLB"], (string)category["FBBH00"], "", "").Rows.Count);
            Assert.Equal("空腹", h.GetZhcxsm(3));
            // The BLOB was written with Encoding.Default and reads back as the same text.
            Assert.Equal("检查前禁食", h.GetXmxgxx(3));
        }

        /// <summary>
        /// Item 9 maps to fee item 100 (count 1) and fee item 101 (count 2), and only 100 has a
        /// VW_BM_YYSFXM row. On the insurance side, 100 maps to Y100 with ZYZFBL 0.2 and 101 maps
        /// to Y999 with none. Y100 has one BM_YBSFXM row for FBBH00 '3' and one for '4'.
        /// </summary>
        private static void ChargeItems()
        {
            TestDb.SignIn();
            TestDb.Run("insert into VW_YS_YXSQZL (ZLXMID) values (9)");
            TestDb.Run("insert into XT_ZLSFGX (ZLXMID, SFXMID, SFCS00) values (9, 100, 1)");
            TestDb.Run("insert into XT_ZLSFGX (ZLXMID, SFXMID, SFCS00) values (9, 101, 2)");
            TestDb.Run("insert into VW_BM_YYSFXM (SFXMID, XMMC00, SFJE00, GG0000) values (100, '血常规', 20, '次')");
            TestDb.Run("insert into VW_BM_YBSFDY (SFXMID, SFYP00, XMJE00, ZYZFBL, YBXMBH, YBZXLB, YBBRLB) values (100, 'N', 20, 0.2, 'Y100', '1', '2')");
            TestDb.Run("insert into VW_BM_YBSFDY (SFXMID, SFYP00, XMJE00, YBXMBH, YBZXLB, YBBRLB) values (101, 'N', 5, 'Y999', '1', '2')");
            TestDb.Run("insert into BM_YBSFXM (XMBH00, YBZXLB, FBBH00, XMMC00, YBLB00) values ('Y100', '1', '3', '血细胞分析', '1')");
            TestDb.Run("insert into BM_YBSFXM (XMBH00, YBZXLB, FBBH00, XMMC00, YBLB00) values ('Y100', '1', '4', '血常规(他院)', '2')");
            TestDb.Run("insert into BM_YBLB00 (YBLB00, YBLBMC) values ('1', '甲类')");
        }

        [Fact]
        public void ChargeItemsOfASelfPayingPatientAreFullyOwnPay()
        {
            ChargeItems();
            // With 1 as the last argument, no BM_YBSFXM row matches, so the one row keeps its own
            // name and shows 100% and 自付.
            DataRow item = new ObservationMannager().GetZlxmdysfxm(9, "", "", 1).Rows.Cast<DataRow>().Single();
            Assert.Equal("血常规", item["XMMC00"]);
            Assert.Equal("100%", item["ZFBL00STR"]);
            Assert.Equal("自付", item["YBLBMC"]);
        }

        [Fact]
        public void ChargeItemsOfAnInsuredPatientUseHisFeeBranchAndKeepUnmappedItems()
        {
            ChargeItems();
            DataTable t = new ObservationMannager().GetZlxmdysfxm(9, "", "", 3);
            Assert.Equal(2, t.Rows.Count);
            DataRow mapped = t.Select("YBXMBH='Y100'").Single();
            Assert.Equal("血细胞分析", mapped["XMMC00"]);
            // ZYZFBL 0.2 shows as "20%", while the name and 甲类 come from Y100's FBBH00 '3' row,
            // whose YBLB00 is '1'.
            Assert.Equal("20%", mapped["ZFBL00STR"]);
            Assert.Equal("甲类", mapped["YBLBMC"]);
            // Y999 has no BM_YBSFXM row and no ZYZFBL; it is still listed and shows "100%".
            Assert.Equal("100%", t.Select("YBXMBH='Y999'").Single()["ZFBL00STR"]);
            // Passing "2" and "1" as the second and third arguments still leaves both rows.
            Assert.Equal(2, new ObservationMannager().GetZlxmdysfxm(9, "2", "1", 3).Rows.Count);
        }

        /// <summary>
        /// Stores a predefined item: its id, its name, the SQL it runs, a description and its type
        /// LX0000.
        /// </summary>
        private static void Predefine(int id, string name, string sql, string type)
        {
            TestDb.Run("insert into BM_YDYSJ0 (ID0000, MC0000, SQL000, BZ0000, LX0000) values (:i, :m, :s, '说明', :l)", ":i", id, ":m", name, ":s", sql, ":l", type);
        }

        [Fact]
        public void PredefinedItemsRunTheirStoredQueryForThePatient()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, XM0000) values (60, '赵六')");
            Predefine(1, "患者姓名", "select XM0000 from ZY_BRXXB0 where ZYID00=:ZYID00", "0");
            Predefine(2, "科室名称", "select BMMC00 from BM_BMBM00 where BMBH00=:X", "1");
            PredefineSettingHandler h = new PredefineSettingHandler();

            Assert.Equal(new[] { "患者姓名", "科室名称" }, h.GetAllPredefineSetting().Select(p => p.Name));
            Assert.Equal("1", h.GetPredefineTypeByID("2"));
            Assert.Equal("2", h.GetPredefineByName("科室名称").Id);
            Assert.Equal("患者姓名", PredefineSettingHandler.GetPredefineById(1).Name);
            Assert.Single(h.GetPredefineByLX("0").Rows);

            // The second argument binds to the stored query's one parameter whatever that
            // parameter is called: :ZYID00 gets 60 and returns 赵六, and :X gets 101 and returns
            // 普通外科.
            Assert.Equal("赵六", h.GetPredefineValue("1", "60"));
            Assert.Equal("普通外科", h.GetPredefineValue("2", "101"));
            // An unknown id gives "未定义", while GetPredefineValueNew gives "" when its query finds
            // no row.
            Assert.Equal("未定义", h.GetPredefineValue("9", "60"));
            Assert.Equal("赵六", h.GetPredefineValueNew("1", "60"));
            Assert.Equal("", h.GetPredefineValueNew("1", "61"));
        }

        [Fact]
        public void CommonValuesForARecordCoverTheAdmissionTheDoctorAndTheCatalogue()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_BLXX01 (ZYID00, RYRQ00, RYSJ00) values (60, '20230105', '08:07:00')");
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, RYRQ00) values (60, '20230105')");
            TestDb.Run("insert into ZS_JQSJ00 (JQMC00, KSRQ00, JSRQ00) values ('小寒', '20230105', '20230119')");
            TestDb.Parameter("ZS_SFQYYDYSJYWH", "Y");
            Predefine(1, "天气", "select '晴' from dual", "0");
            Predefine(2, "医院名称", "select YYJC00 from XT_YYXX00", "0");

            List<NameValueEntity> values = new PredefineSettingHandler().GetPredefineAll("60", "1", "21", 6);
            System.Func<string, object> value = name => values.Single(v => v.Name == name).Value;
            // Admission 20230105 08:07:00 is written without zero padding.
            Assert.Equal("2023年1月5日8时7分", value("病人入院时间"));
            // The history time is the admission time plus five minutes, 08:07 + 5 = 08:12, and it
            // is written with zero padding.
            Assert.Equal("2023年01月05日08时12分", value("病史采集时间"));
            Assert.Equal("张医生", value("医师姓名"));
            Assert.Equal("主治医师", value("医师职称"));
            Assert.Equal("示例人民医院", value("病人医院名称"));
            // 20230105 falls inside the 小寒 row's range of 20230105 to 20230119, while 20230301
            // falls in no range and gives "".
            Assert.Equal("小寒", value("24节气"));
            Assert.Equal("晴", value("天气"));
            Assert.Equal("示例医院", value("医院名称"));
            Assert.Equal("", new PredefineSettingHandler().Get24Cliem("20230301"));
        }

        [Fact]
        public void ComplexPredefinedItemBuildsItsQueryFromTheConfiguredColumns()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_FZSRF0 (PZID00, PZMC00, BMC000, TJYU00, XSXH00) values (1, '科室', 'BM_BMBM00', 'BMBH00=101', 1)");
            TestDb.Run("insert into BM_FZSRF1 (PZID00, XSXH00, ZDLX00, ZDMC00) values (1, 2, '0', 'BMBH00')");
            // Column names are trimmed and ordered by XSXH00, so ' BMMC00 ', with order 1, comes
            // before BMBH00, with order 2, although it was inserted second.
            TestDb.Run("insert into BM_FZSRF1 (PZID00, XSXH00, ZDLX00, ZDMC00) values (1, 1, '0', ' BMMC00 ')");
            PredefineSettingHandler h = new PredefineSettingHandler();
            DataTable t = h.GetFzSrFByPZMC00("科室");
            Assert.Equal(new[] { "BMMC00", "BMBH00" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("普通外科", t.Rows[0][0]);
            // An unknown configuration name gives a table with no columns.
            Assert.Empty(h.GetFzSrFByPZMC00("无").Columns);
            Assert.Single(h.GetFzSrF().Rows);
        }
    }
}
