/*
 * Exercises the dictionary handlers against the test database. Each test calls TestDb.SignIn,
 * seeds rows with TestDb.Run or TestDb.Parameter, then checks what a handler returns. The tests
 * cover drug and department lists, the generic paged reader, the ICD category tree and its code
 * generator, diagnosis search with per-user ranking, ICD maintenance, and CM-3 operation search.
 * Several expectations rely on rows that exist before a test inserts anything, such as department
 * 101 and the signed-in user.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Medical.Common.Util;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Dictionary lookups, the generic reader, ICD and CM-3 search.</summary>
    public class DictionaryTests
    {
        [Fact]
        public void DrugListConvertsStockToUnitsAndReadsTheFlags()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_YD0000 (YPNM00, YPMC00, YPGG00, SCCJBH, Z2J000, K2J000, LSJ000, DPDJ00, SJDJ00) values ('1', '阿莫西林', '0.25g', 'C9', '10', '20', '12', '0', '1')");
            TestDb.Run("insert into BM_YD0000 (YPNM00, YPMC00, Z2J000, K2J000, LSJ000) values ('2', '布洛芬', '1', '1', '3')");
            TestDb.Run("insert into YF_YPKCXX (YPNM00, YFBMBH, SJKCSL, YKKCSL, KCXX00, PDXH00, ZTBZ00, SFZTPD, GZDJ00) values ('1', '101', 250, 100, 10, '1', '0', '0', '0')");
            // Drug 2's stock row has ZTBZ00 '1', which the list reports as 停用, while drug 1's '0'
            // reads as 使用.
            TestDb.Run("insert into YF_YPKCXX (YPNM00, YFBMBH, SJKCSL, YKKCSL, KCXX00, PDXH00, ZTBZ00, SFZTPD, GZDJ00) values ('2', '101', 5, 5, 1, '1', '1', '0', '0')");

            DataTable t = new BM_YD0000().GetDrugs();
            Assert.Equal(2, t.Rows.Count);
            DataRow a = t.Select("YPNM00='1'")[0];
            // The name comes from department 101, which exists before this test inserts anything.
            // GetDeptInfo(101) in the next test relies on the same row.
            Assert.Equal("普通外科", a["YFBMMC"]);
            // The expected 25 equals the stored SJKCSL 250 divided by Z2J000 10. The expected
            // price 6 equals LSJ000 12 times Z2J000 10 over K2J000 20.
            Assert.Equal(25m, a["KCSL00"]);
            Assert.Equal(6m, a["LSJ000"]);
            Assert.Equal("使用", a["SYBZ00"]);
            // Flags come back as 是/否 text rather than the stored codes: DPDJ00 '0' gives 否 and
            // SJDJ00 '1' gives 是.
            Assert.Equal("否", a["SFDPYP"]);
            Assert.Equal("是", a["SFSJYP"]);
            Assert.Equal("是", a["SFMZYP"]);
            Assert.Equal("停用", t.Select("YPNM00='2'")[0]["SYBZ00"]);

            TestDb.Run("insert into BM_YPBM00 (YPNM00, BMMC00, PYSM00) values ('1', '中心药房', 'ZXYF')");
            // ZQDW00 is stored as '*' but is read back below as DBNull.
            TestDb.Run("insert into VW_XM_YDEDIT_ZYDZBL (YPNM00, YPMC00, PCMC00, ZQDW00) values ('1', '阿莫西林', '每日三次', '*')");
            TestDb.Run("insert into BM_YPJX00 (JXBH00, JXMC00, LBBH00) values ('1', '片剂', '1')");
            TestDb.Run("insert into BM_YPLB00 (LBBH00, LBMC00) values ('1', '西药')");
            Assert.Equal("ZXYF", new BM_YD0000().GetDrugsOtherName().Rows[0]["BMPYSM"]);
            DataRow explain = new BM_YD0000().GetDrugsExplain().Rows[0];
            Assert.Equal("每日三次", explain["PCMC00"]);
            Assert.Equal(System.DBNull.Value, explain["ZQDW00"]);
            Assert.Equal("片剂", new BM_YPJX00().GetCmbDataSource("LBBH00='1'").Rows[0]["JXMC00"]);
            // A filter of a single space is accepted and still returns the inserted category.
            Assert.Equal("西药", new BM_YPLB00().GetCmbDataSource(" ").Rows[0]["LBMC00"]);
        }

        [Fact]
        public void DepartmentListsFilterByTheGivenFlags()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BMMC00, BMXZ00, CZBZ00, FLAG00, YYID00) values (102, '内科', '0', '0', '1', '1001')");
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BMMC00, BMXZ00, CZBZ00, FLAG00, YYID00) values (103, '停用科', '0', '1', '1', '1002')");

            // Of the three departments, only 102 matches both flag lists with the empty middle
            // argument.
            DataTable t = new BM_BMBM00().GetCmbDataSource(new List<string> { "0" }, "", new List<string> { "0" });
            Assert.Equal(new[] { "内科" }, t.Rows.Cast<DataRow>().Select(r => (string)r["BMMC00"]));
            Assert.Equal("普通外科", new BM_BMBM00().GetDeptInfo(101).Rows[0]["BMMC00"]);
            // Three departments exist at this point, yet GetAllks returns two, so it applies a
            // filter of its own.
            Assert.Equal(2, new ZS_ZDSCSZHandler().GetAllks().Rows.Count);
            // YYID00 1001 selects 102, the only department inserted with that value.
            Assert.Equal("内科", new ZS_ZDSCSZHandler().GetAllksByYYID("1001").Rows[0]["BMMC00"]);
        }

        [Fact]
        public void GenericReaderPagesByRownumAndCountsTheWholeSelection()
        {
            TestDb.SignIn();
            // With department 101 already present, this gives four rows, 101 to 104.
            for (int i = 2; i <= 4; i++) TestDb.Run("insert into BM_BMBM00 (BMBH00, BMMC00) values (:b, :m)", ":b", 100 + i, ":m", "科" + i);
            long count = 0;
            // Bounds 1 and 4 return row numbers 2 and 3 only, so both bounds are exclusive. The
            // final true asks for the total, which is written to count as 4, the whole unpaged
            // selection.
            DataTable page = new DataTableHandler().GetDataTable("BMBH00,BMMC00", "BM_BMBM00", " order by BMBH00", true, 1, 4, true, ref count);
            Assert.Equal(new[] { 102m, 103m }, page.Rows.Cast<DataRow>().Select(r => (decimal)r["BMBH00"]));
            // The page keeps its RN column for the caller to read.
            Assert.Equal(new object[] { 2m, 3m }, page.Rows.Cast<DataRow>().Select(r => r["RN"]));
            Assert.Equal(4, count);
            // With paging off, the total still counts the filtered selection: 102, 103 and 104
            // give 3. The condition text starts with " and", the same form that GetData takes
            // below.
            new DataTableHandler().GetDataTable("BMBH00", "BM_BMBM00", " and BMBH00 > 101", false, 0, 0, true, ref count);
            Assert.Equal(3, count);
            Assert.Single(new DataTableHandler().GetData("BM_BMBM00", " and BMBH00=104").Rows);
        }

        [Fact]
        public void CategoryTreeListsTopLevelAndDirectChildren()
        {
            TestDb.SignIn();
            // JBLBSM is stored padded with spaces and read back trimmed.
            TestDb.Run("insert into BM_ICD000 (ID0000, BH0000, ICD000, JBLBSM) values (1, '001', 'A00-B99', ' 传染病 ')");
            DiagnosesCategoryHandler h = new DiagnosesCategoryHandler();
            // Each level below the three-digit top adds four digits: 001, then 0010001, then
            // 00100010001.
            h.Add(new DiagnosesCategoryEntity { Number = "A00-A09", Code = "0010001", Info = "肠道传染病" });
            h.Add(new DiagnosesCategoryEntity { Number = "A00", Code = "00100010001", Info = "霍乱" });
            Assert.Equal("传染病", h.GetCatoryList("").Rows.Cast<DataRow>().Single()["JBLBSM"]);
            // Only direct children are listed, so 00100010001 sits under 0010001 and not under
            // 001.
            Assert.Equal("0010001", h.GetCatoryList("001").Rows.Cast<DataRow>().Single()["BH0000"]);
        }

        /// <summary>
        /// The third row is an X code whose PYSM00 SWBL also starts with S, so a plain S search
        /// matches it.
        /// </summary>
        private static void SeedIcd()
        {
            TestDb.Run("insert into XT_ICD900 (ICD900, JBMC00, PYSM00, WBSM00, SFYX00) values ('A01.0', '伤寒', 'SH', 'WB', '1')");
            TestDb.Run("insert into XT_ICD900 (ICD900, JBMC00, PYSM00, WBSM00, SFYX00) values ('A02.0', '沙门菌肠炎', 'SMJCY', 'IU', '1')");
            TestDb.Run("insert into XT_ICD900 (ICD900, JBMC00, PYSM00, WBSM00, SFYX00) values ('X59.9', '意外暴露', 'SWBL', 'UQ', '1')");
        }

        [Fact]
        public void DiagnosisSearchFiltersExternalCausesAndRanksByTheUsersUse()
        {
            TestDb.SignIn();
            SeedIcd();
            // With ZS_XYZDTCXZ on, the S search drops X59.9 even though its pinyin matches,
            // leaving A01.0 and A02.0.
            TestDb.Parameter("ZS_XYZDTCXZ", "Y");
            DiagnosesCategoryHandler h = new DiagnosesCategoryHandler();
            DataTable found = h.GetJbzdList("S", 4, 0, "10", "", null);
            Assert.Equal(new[] { "A01.0", "A02.0" }, found.Rows.Cast<DataRow>().Select(r => (string)r["ICD900"]));
            // The range A02-A09 keeps only A02.0.
            Assert.Single(h.GetJbzdList("", 0, 0, "10", "A02-A09", null).Rows);

            // History rows of users 2 and 3 do not limit the results; both matches still come
            // back.
            TestDb.Run("insert into ZS_LSZDB0 (YGBH00, ICD900, CS0000) values (2, 'A01.0', 3)");
            TestDb.Run("insert into ZS_LSZDB0 (YGBH00, ICD900, CS0000) values (3, 'A01.0', 1)");
            Assert.Equal(2, h.GetJbzdListByZdb("S", 2, 0, "10", "", null).Rows.Count);
            // The signed-in user is 1. With that user's counts of 5 for A02.0 and 2 for A01.0,
            // A02.0 ranks first, although A01.0 has more uses overall (3+1+2=6).
            TestDb.Run("insert into ZS_LSZDB0 (YGBH00, ICD900, CS0000) values (1, 'A01.0', 2)");
            TestDb.Run("insert into ZS_LSZDB0 (YGBH00, ICD900, CS0000) values (1, 'A02.0', 5)");
            DataTable ranked = h.GetJbzdListByZdb("S", 2, 0, "10", "", null);
            Assert.Equal(new[] { "A02.0", "A01.0" }, ranked.Rows.Cast<DataRow>().Select(r => (string)r["ICD900"]));
        }

        [Fact]
        public void DiagnosisCategoryLoadedBackCarriesTheCodesItWasSavedWith()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_ICD000 (ID0000, ICD000, BH0000) values (1, 'A00-B99', '001')");
            DiagnosesCategoryHandler h = new DiagnosesCategoryHandler();
            // The new category gets ID 2, after the seeded row 1.
            h.Add(new DiagnosesCategoryEntity { Number = "C00-D48", Code = "002", Info = "肿瘤", PYSM00 = "ZL" });

            DiagnosesCategoryEntity e = h.GetEntity(2);
            Assert.Equal("C00-D48", e.Number);
            Assert.Equal("002", e.Code);
            e.Info = "肿瘤类";
            // Saving a changed Info must leave Number and Code as they were, which the reads below
            // check.
            h.Update(e);
            Assert.Equal("C00-D48", h.GetEntity(2).Number);
            Assert.Equal("002", h.GetEntity(2).Code);
            h.Delete(2);
            Assert.Null(h.GetEntity(2));
        }

        [Fact]
        public void NextCategoryCodeKeepsTheLevelsFullWidth()
        {
            TestDb.SignIn();
            DiagnosesCategoryHandler h = new DiagnosesCategoryHandler();
            // An empty table starts at 001.
            Assert.Equal("001", h.GetBH("all"));
            TestDb.Run("insert into BM_ICD000 (ID0000, BH0000) values (1, '004')");
            TestDb.Run("insert into BM_ICD000 (ID0000, BH0000) values (2, '0010009')");
            TestDb.Run("insert into BM_ICD000 (ID0000, BH0000) values (3, '02200010001')");
            // The top level reads only three-digit codes. The highest, 004, gives 005; 0010009 and
            // 02200010001 do not count.
            Assert.Equal("005", h.GetBH("all"));
            // The child part stays four digits wide: 0009 plus one becomes 0010, giving 0010010.
            Assert.Equal("0010010", h.GetBH("001"));
            // A parent without children gets its first child, 0001.
            Assert.Equal("0040001", h.GetBH("004"));
            // The third level works the same way: 02200010001 becomes 02200010002.
            Assert.Equal("02200010002", h.GetBH("0220001"));
        }

        [Fact]
        public void IcdMaintenanceSearchesByRangeAndInOrderCharactersAndEditsTheTable()
        {
            TestDb.SignIn();
            SeedIcd();
            VW_ZS_JBZDZD_DZBLHandler h = new VW_ZS_JBZDZD_DZBLHandler();
            // The range A00-A09 covers A01.0 and A02.0 but not X59.9.
            Assert.Equal(new[] { "A01.0", "A02.0" }, h.GetList("A00-A09", "10").Select(e => e.ICD900));
            // SJC matches SMJCY because its letters occur in that order, not because they sit side
            // by side.
            Assert.Equal(new[] { "A02.0" }, h.GetList("SJC", 2, 2, "10").Select(e => e.ICD900));
            // JS finds nothing, because no pinyin code has a J followed later by an S.
            Assert.Empty(h.GetList("JS", 2, 2, "10"));

            h.Add(new VW_ZS_JBZDZD_DZBLEntity { ICD900 = "B01.9", JBMC00 = "水痘", PYSM00 = "SD", SFYX00 = "1" });
            // Update is keyed on ICD900, so the same code gets the new name.
            h.Update(new VW_ZS_JBZDZD_DZBLEntity { ICD900 = "B01.9", JBMC00 = "水痘不伴并发症", PYSM00 = "SD", SFYX00 = "1" });
            Assert.Equal("水痘不伴并发症", h.GetTableList("B01").Single().JBMC00);
            // The edited name is also what the pinyin search returns.
            Assert.Equal("水痘不伴并发症", h.GetList("SD", 2, 0, "10").Single().JBMC00);
            h.Delete("B01.9");
            Assert.Empty(h.GetTableList("B01"));
        }

        [Fact]
        public void OperationDictionarySearchesByPinyinOrCodeAndByGrade()
        {
            TestDb.SignIn();
            OperationCategoryHandler h = new OperationCategoryHandler();
            // JDLBSM is stored padded and is expected back trimmed.
            TestDb.Run("insert into VW_YS_CM3000_TREE (ID0000, BH0000, CM3QSD, CM3JSD, JDLBSM, JDLBSM1) values (2, '054', '54', '54', ' 腹部 ', '54')");
            Assert.Equal("腹部", h.GetCatoryList("").Rows.Cast<DataRow>().Single()["JDLBSM"]);

            // 54.0001 and 54.1101 are not inserted here; they exist before the test. Searching 54
            // returns both in code order.
            DataTable both = h.GetCm3SsZdList("54", 4, 0, "10", "", null, 0);
            Assert.Equal(new[] { "54.0001", "54.1101" }, both.Rows.Cast<DataRow>().Select(r => (string)r["CM3000"]));

            // With ZS_YSSSDJGL on and a last argument of 3, the grade filter leaves one operation,
            // 剖腹探查术.
            TestDb.Parameter("ZS_YSSSDJGL", "Y");
            DataTable graded = h.GetCm3SsZdList("", 2, 1, "10", "", null, 3);
            Assert.Equal(new[] { "剖腹探查术" }, graded.Rows.Cast<DataRow>().Select(r => (string)r["SSMC00"]));
        }
    }
}
