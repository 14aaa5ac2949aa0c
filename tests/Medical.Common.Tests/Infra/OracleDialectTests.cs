/*
 * Exercises Oracle SQL features through handlers whose queries use them. Each test seeds rows with
 * TestDb after SignIn and asserts the values Oracle semantics give. The features covered are lpad
 * and substr renumbering and filtering, decode, instr and to_char formatting, and date arithmetic
 * with sysdate. Also covered are sequences read from dual, outer joins, delete without from, a
 * number glued to a keyword, schema-prefixed tables, instance views, empty strings stored as null
 * and upper-case column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Common.Handler;
using Xunit;

namespace Medical.Common.Tests.Infra
{
    /// <summary>
    /// One test per Oracle feature group the library's SQL uses, each through a handler whose SQL uses it, asserting
    /// the result Oracle gives (nvl/to_date/trunc, rownum paging, xmltype and PL/SQL blocks are met in the jobs' own
    /// tests: Inpatient, TopLevel.DictionaryTests, Inpatient.CommonHandlerTests, TopLevel.ConfigTests).
    /// </summary>
    public class OracleDialectTests
    {
        /// <summary>
        /// Taken once, in local time, when the class is first used, then compared with the dates
        /// the handlers write through SQL.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyyMMdd");


        [Fact]
        public void LpadRenumbersSiblingsAndSubstrFromZeroFiltersIcdChapters()
        {
            TestDb.SignIn();
            // Three siblings under 002 and one under 003. The renumbering must leave 003001 alone.
            string[] codes = { "002001", "002002", "002003", "003001" };
            for (int i = 0; i < codes.Length; i++)
            {
                TestDb.Run("insert into ZS_BLYSLB (MBLBID, MBLBBH) values (:id, :bh)", ":id", i + 1, ":bh", codes[i]);
            }
            // The call returns 002001. The table then shows 002003 taking the first code, while
            // 002001 and 002002 each move up by one.
            Assert.Equal("002001", ZS_BLYSLBHandler.UpdateMBLBBH("002003", "002", 3));
            Assert.Equal(new[] { "002002", "002003", "002001", "003001" },
                TestDb.Query("select MBLBBH from ZS_BLYSLB order by MBLBID").Rows.Cast<DataRow>().Select(r => (string)r[0]));

            // With ZS_XYZDTCXZ set, both SH diagnoses match S, but only A01.001 survives the
            // chapter filter.
            TestDb.Parameter("ZS_XYZDTCXZ", "Y");
            TestDb.Run("insert into XT_ICD900 (ICD900, JBMC00, PYSM00) values ('A01.001', '伤寒', 'SH')");
            TestDb.Run("insert into XT_ICD900 (ICD900, JBMC00, PYSM00) values ('X59.901', '意外损伤', 'SH')");
            DataTable dt = new DiagnosesCategoryHandler().GetJbzdList("S", 2, 0, "100", "", null);
            Assert.Equal(new[] { "A01.001" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["ICD900"]));
        }

        [Fact]
        public void DecodeInstrAndToCharGiveOraclesValues()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_JWYYJL (ID0000, BRID00, YPTYMC, YYQSRQ) values (1, 9, '阿司匹林', '20230105')");
            TestDb.Run("insert into ZS_JWYYJL (ID0000, BRID00, YPTYMC, YYQSRQ) values (2, 9, '青霉素', null)");
            DataTable history = new AnamnesisHandler().GetDruyHistory(9);
            // YYQSRQ 20230105 comes back formatted as 2023-01-05, and a null date stays DBNull
            // rather than an empty string.
            Assert.Equal(new object[] { "2023-01-05", DBNull.Value }, history.Rows.Cast<DataRow>().OrderBy(r => r["ID0000"]).Select(r => r["XSYYQSRQ"]));

            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, BMXZ00, FLAG00, CZBZ00, YYID00) values (102, '02', '内科', '3', '1', '0', '1001')");
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, BMXZ00, FLAG00, CZBZ00, YYID00) values (103, '03', '药房', '5', '1', '0', '1001')");
            // Type list 13 picks department 102, which has type 3. Department 103, with type 5, is
            // left out.
            Assert.Equal(new[] { "内科" }, new DepartmentHandler().GetDeptListByTypeList("13").Select(d => d.DeptName));

            TestDb.Run("insert into ZS_BLWS00 (WSID00, ZYID00) values (5, 1)");
            new MedicalRecordWritHandler().ModefyPrintDate(5);
            // The print date must be today as yyyyMMdd, and the time must match hh:mm:ss.
            DataRow printed = TestDb.Query("select DYRQ00, DYSJ00 from ZS_BLWS00 where WSID00=5").Rows[0];
            Assert.Equal(Today, printed["DYRQ00"]);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", (string)printed["DYSJ00"]);
        }

        [Fact]
        public void SysdateMinusAdmissionDateCountsWholeDays()
        {
            TestDb.SignIn();
            string sql = "insert into ZY_BRXXB0 (ZYID00, XM0000, RYRQ00, BRZT00, ZRZYBZ, ZZYS00) values (:id, :xm, :ry, '21', '1', 1)";
            // Patients admitted five days and one day ago. Only the five-day patient is returned,
            // with ZRTS00 5 as an Oracle number (decimal).
            TestDb.Run(sql, ":id", 1, ":xm", "甲", ":ry", DateTime.Now.AddDays(-5).ToString("yyyyMMdd"));
            TestDb.Run(sql, ":id", 2, ":xm", "乙", ":ry", DateTime.Now.AddDays(-1).ToString("yyyyMMdd"));

            DataTable dt = new MedicalRecordRemindHandler().GetZrzyInpatient("");

            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("甲", dt.Rows[0]["XM0000"]);
            Assert.Equal(5m, dt.Rows[0]["ZRTS00"]);
        }

        [Fact]
        public void SequencesNumberInsertsAndDualQueriesInOrder()
        {
            TestDb.SignIn();
            // The two events take ids 1 and 2 from the sequence, so the next value read from dual
            // is 3.
            new CertificateUserHandler().LogEvent("SN1", "V ", "1", "张医生", EventTypeCA.Event_Login, null);
            new CertificateUserHandler().LogEvent("SN1", "V ", "1", "张医生", EventTypeCA.Event_Login, null);

            DataTable dt = TestDb.Query("select ID0000, SJMC00 from BM_ZSSJXX order by ID0000");
            Assert.Equal(new object[] { 1m, 2m }, dt.Rows.Cast<DataRow>().Select(r => r["ID0000"]));
            Assert.Equal("证书登陆", dt.Rows[0]["SJMC00"]);
            Assert.Equal(3, CommonHandler.NextSequenceNumber("SQ_BM_ZSSJXX_ID0000"));
        }

        [Fact]
        public void OuterJoinKeepsDrugsWithoutManufacturer()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_YPSCCJ (SCCJBH, SCCJZW) values ('C1', '示例药厂')");
            string drug = "insert into BM_YD0000 (YPNM00, YPMC00, SCCJBH, Z2J000, K2J000, LSJ000, DPDJ00) values (:nm, :mc, :cj, '10', '1', '1.5', :dp)";
            TestDb.Run(drug, ":nm", "1", ":mc", "阿莫西林", ":cj", "C1", ":dp", "0");
            // Drug 2 names manufacturer C9, which has no row, and has a null DPDJ00. The outer
            // join must still return it.
            TestDb.Run(drug, ":nm", "2", ":mc", "布洛芬", ":cj", "C9", ":dp", null);
            string stock = "insert into YF_YPKCXX (YPNM00, YFBMBH, SJKCSL, PDXH00, ZTBZ00, SFZTPD) values (:nm, '101', 250, '3', :zt, '0')";
            TestDb.Run(stock, ":nm", "1", ":zt", "0");
            // The stock flags, 1 for drug 2 and 0 for drug 1, decide the two SYBZ00 labels checked
            // below.
            TestDb.Run(stock, ":nm", "2", ":zt", "1");

            DataTable dt = new BM_YD0000().GetDrugs();

            Assert.Equal(new[] { "布洛芬", "阿莫西林" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["YPMC00"]).OrderBy(x => x));
            DataRow ibuprofen = dt.Select("YPNM00='2'")[0], amoxicillin = dt.Select("YPNM00='1'")[0];
            Assert.Equal(DBNull.Value, ibuprofen["SCCJZW"]);
            Assert.Equal("示例药厂", amoxicillin["SCCJZW"]);
            Assert.Equal(new object[] { "停用", "使用" }, new[] { ibuprofen["SYBZ00"], amoxicillin["SYBZ00"] });
            // A null and a 0 DPDJ00 give the two SFDPYP labels. Stock 250 comes back as 25 and the
            // price 1.5 as 15.
            Assert.Equal(new object[] { "是", "否" }, new[] { ibuprofen["SFDPYP"], amoxicillin["SFDPYP"] });
            Assert.Equal(25m, amoxicillin["KCSL00"]);
            Assert.Equal(15m, amoxicillin["LSJ000"]);
        }

        [Fact]
        public void DeleteWithoutFromRemovesTheAdmissionsReadings()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BQ_BRTZXX (ID0000, ZYID00, TZNR00) values (1, 7, '36.5')");
            TestDb.Run("insert into BQ_BRTZXX (ID0000, ZYID00, TZNR00) values (2, 8, '37.0')");

            // Only admission 7's reading is removed; admission 8's stays.
            new PhysiqueCharacterHandler().DeleteBRTZXX(7);

            Assert.Equal(new object[] { 8m }, TestDb.Query("select ZYID00 from BQ_BRTZXX").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void NumberGluedToAndStillFiltersPrintRecords()
        {
            TestDb.SignIn();
            // Two print records for admission 7 and one for 8. Only id 1 has both admission 7 and
            // SFHBDY 1.
            string sql = "insert into ZS_BLDYJL (ID0000, ZYID00, SFHBDY, DYRQ00) values (:id, :zy, :hb, '20240105')";
            TestDb.Run(sql, ":id", 1, ":zy", 7, ":hb", "1");
            TestDb.Run(sql, ":id", 2, ":zy", 7, ":hb", "0");
            TestDb.Run(sql, ":id", 3, ":zy", 8, ":hb", "1");

            DataTable dt = new ZS_BLDYJLHandler().GetZS_BLDYJLByZyidAndSfHB(7, "1");

            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(1m, dt.Rows[0]["ID0000"]);
            // DYRQ00 is stored as the text 20240105 but comes back as a DateTime, so the query
            // converts it.
            Assert.Equal(new DateTime(2024, 1, 5), dt.Rows[0]["DYRQ00"]);
        }

        [Fact]
        public void SchemaPrefixedTableIsTheSameTable()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_GGJSJD (ID0000, FJDID0, JDMC00) values (1, 0, '根')");
            TestDb.Run("insert into ZS_GGJSJD (ID0000, FJDID0, JDMC00) values (2, 1, '入院记录')");

            // Node 2 is the only child of node 1.
            List<Entity.Common.ZS_GGJSJD> children = new MedicalRecordQueryHandler().GetTree("1");

            Assert.Equal(new[] { "入院记录" }, children.Select(c => c.JDMC00));
        }

        [Fact]
        public void DualAndInstanceViewAnswer()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_HLPG00 (ZYID00, XMBH00, KF0000) values (1, '01', 0)");

            new NursingQualityEvaluateHandler().UpdateMinusScore(1, "01", 2.5m);
            Entity.Common.ZS_BBEntity version = new ZS_HelpHandle().GetBBEntityByNull();

            DataRow row = TestDb.Query("select KF0000, PGRQ00, PGSJ00, PGCZY0 from ZS_HLPG00").Rows[0];
            // The score, today's date and operator 1 are written to the row.
            Assert.Equal(new object[] { 2.5m, Today, "1" }, new[] { row["KF0000"], row["PGRQ00"], row["PGCZY0"] });
            Assert.Matches(@"^\d\d:\d\d:\d\d$", (string)row["PGSJ00"]);
            // The version entity must carry a non-empty database instance and server name.
            Assert.False(string.IsNullOrEmpty(version.DataBaseInstance));
            Assert.False(string.IsNullOrEmpty(version.ServerName));
        }

        [Fact]
        public void EmptyStringIsStoredAsNull()
        {
            TestDb.SignIn();
            // The row is held by user 1 from this machine's IP address, so the handler's update
            // finds it.
            TestDb.Run("insert into ZS_BLWS00 (WSID00, DQDKYS, DKIP00, WSZT00) values (5, 1, :ip, '1')", ":ip", Util.SystemUtil.IPAddress);

            new MedicalRecordWritHandler().UpdateMedicalRecordInUserId(1);

            // Per the test name, the cleared IP is stored as null, and the holding user is reset
            // to 0.
            Assert.Equal(1, TestDb.Query("select WSID00 from ZS_BLWS00 where DKIP00 is null and DQDKYS=0").Rows.Count);
        }

        [Fact]
        public void ColumnNamesComeBackUpperCase()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_SSDJ00 (SSDJBH, SSDJMC) values ('2', '二级手术')");

            DataTable dt = new AnamnesisHandler().GetBM_SSDJ00();

            // The alias DJBH comes back in upper case, followed by SSDJMC.
            Assert.Equal(new[] { "DJBH", "SSDJMC" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }
}
