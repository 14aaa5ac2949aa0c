/*
 * Checks SystemUtil and OracleDataAccess through handlers. One test covers the department list
 * filtered by signed-in hospital and status. The others cover copying evaluation items between
 * hospitals, which renumbers the new rows and is expected to leave nothing behind when a row
 * fails.
 */
using System;
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Common.Handler;
using Xunit;

namespace Medical.Common.Tests.Infra
{
    /// <summary>
    /// The library's own SystemUtil and OracleDataAccess, through the handlers that use them.
    /// </summary>
    public class SessionAndDataAccessTests
    {
        /// <summary>
        /// Inserts an evaluation item for the given hospital, with PXID00 equal to the id. A null
        /// score makes the later copy fail.
        /// </summary>
        private static void EvaluateItem(int id, string hospital, string code, object score)
        {
            TestDb.Run("insert into ZS_HLPGXM (XMID00, XMBH00, XMMC00, XMZF00, KF0000, PXID00, SFYX00, YYBH00) values (:id, :bh, '基础护理', :zf, 1, :id, '1', :yy)",
                ":id", id, ":bh", code, ":zf", score, ":yy", hospital);
        }

        /// <summary>
        /// Items of hospital 1, the number the copy is expected to take from the system parameters,
        /// ordered by code.
        /// </summary>
        private static DataTable OwnItems()
        {
            return OracleDataAccess.ExecuteDataSet("select XMID00, XMBH00 from ZS_HLPGXM where YYBH00='1' order by XMBH00").Tables[0];
        }

        [Fact]
        public void DepartmentListIsTheSignedInHospitalsLiveDepartments()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, FLAG00, CZBZ00, YYID00) values (102, '0101', '普外一病区', '1', '0', '1001')");
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, FLAG00, CZBZ00, YYID00) values (103, '02', '停用科室', '1', '2', '1001')");
            // Department 103 is excluded by CZBZ00 2 and 201 by hospital 2002; 101 comes from the
            // signed-in fixture.
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, FLAG00, CZBZ00, YYID00) values (201, '01', '分院外科', '1', '0', '2002')");

            var depts = new DepartmentHandler().GetAllDepts();

            Assert.Equal(new[] { 101, 102 }, depts.Select(d => d.DeptId));
            // Only 102 is expected to be a leaf.
            Assert.Equal(new[] { false, true }, depts.Select(d => d.IsLeaf));
        }

        [Fact]
        public void CopiedEvaluateItemsTakeTheHospitalNumberFromTheSystemParameters()
        {
            TestDb.SignIn();
            EvaluateItem(1, "2", "01", 10);
            EvaluateItem(2, "2", "02", 20);

            // Copies hospital 2's items into the signed-in hospital, expected to get new ids 1 and
            // 2.
            new NursingQualityEvaluateHandler().InitEvaluateItemByOtherHospital("2");

            DataTable own = OwnItems();
            Assert.Equal(new object[] { "01", "02" }, own.Rows.Cast<DataRow>().Select(r => r["XMBH00"]));
            Assert.Equal(new object[] { 1m, 2m }, own.Rows.Cast<DataRow>().Select(r => r["XMID00"]));
        }

        [Fact]
        public void AFailingCopyRollsBackTheRowsAlreadyInserted()
        {
            TestDb.SignIn();
            EvaluateItem(1, "2", "01", 10);
            EvaluateItem(2, "2", "02", null);

            // Item 2's null score fails the copy after item 1 was inserted. With no hospital 1
            // rows left, the insert of item 1 must have been rolled back.
            Assert.Throws<InvalidCastException>(() => new NursingQualityEvaluateHandler().InitEvaluateItemByOtherHospital("2"));

            Assert.Equal(0, OwnItems().Rows.Count);
        }
    }
}
