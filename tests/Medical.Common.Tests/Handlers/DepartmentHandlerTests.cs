/*
 * Tests the department lookups over a small seeded set of department rows. Department codes form a
 * tree by prefix, two characters per level, so 0101 sits under 01 and 010101 under 0101. Each
 * seeded row differs in type, flag, status, hospital or ICU mark, and the expected lists show
 * which of those fields each lookup filters on. The ward test links two departments to one ward
 * through BM_BQKS00.
 */
using System.Collections.Generic;
using System.Linq;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class DepartmentHandlerTests
    {
        /// <summary>
        /// Row 105 has CZBZ00 2 and row 106 belongs to hospital 1002; both are expected to drop out
        /// of the lists for the signed-in hospital.
        /// </summary>
        private static void SeedDepts()
        {
            TestDb.SignIn();
            string sql = "insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, BMXZ00, FLAG00, CZBZ00, YYID00, SFICU0) values (:id, :bh, :mc, :xz, :flag, :czbz, :yy, :icu)";
            TestDb.Run(sql, ":id", 102, ":bh", "0101", ":mc", "外一科", ":xz", "1", ":flag", "0", ":czbz", "0", ":yy", "1001", ":icu", null);
            TestDb.Run(sql, ":id", 103, ":bh", "010101", ":mc", "外一科病区", ":xz", "1", ":flag", "1", ":czbz", "0", ":yy", "1001", ":icu", "1");
            TestDb.Run(sql, ":id", 104, ":bh", "02", ":mc", "内科", ":xz", "0", ":flag", "1", ":czbz", "0", ":yy", "1001", ":icu", null);
            TestDb.Run(sql, ":id", 105, ":bh", "0201", ":mc", "停用科", ":xz", "0", ":flag", "1", ":czbz", "2", ":yy", "1001", ":icu", null);
            TestDb.Run(sql, ":id", 106, ":bh", "03", ":mc", "分院科", ":xz", "1", ":flag", "1", ":czbz", "0", ":yy", "1002", ":icu", null);
        }

        [Fact]
        public void DeptListByTypeComesBackAsACodeTreeOfTheHospitalsActiveDepts()
        {
            SeedDepts();
            DepartmentHandler depts = new DepartmentHandler();
            // Only type-1 departments are built into the tree: root 01, then 0101, then the leaf
            // 010101.
            DepartmentEntity root = Assert.Single(depts.GetDeptListByType("1"));
            Assert.Equal("普通外科", root.DeptName);
            DepartmentEntity child = Assert.Single(root.SubDeptList);
            Assert.Equal("0101", child.DeptCode);
            Assert.Equal("外一科病区", Assert.Single(child.SubDeptList).DeptName);
            Assert.True(child.SubDeptList[0].IsLeaf);

            // Code 03 belongs to hospital 1002, so only 01 and 02 appear among the two-character
            // codes.
            Assert.Equal(new[] { "01", "02" }, depts.GetAllDepts().Where(d => d.DeptCode.Length == 2).Select(d => d.DeptCode));
            // Of the seeded rows, 102 has FLAG00 0, 105 has CZBZ00 2 and 106 is in hospital 1002;
            // the expected 103 and 104 are the remaining rows.
            Assert.Equal(new[] { 103, 104 }, depts.GetDeptListByTypeList("01").Select(d => d.DeptId));
            Assert.Equal("0101", depts.GetDeptCodeById(102));
            // The lookup returns the parent itself, with its children in SubDeptList.
            Assert.Equal("外一科", Assert.Single(depts.GetDeptListByParent("01")).SubDeptList[0].DeptName);
            DepartmentEntity parent = Assert.Single(depts.GetDeptListByParent("0101"));
            Assert.Equal("外一科病区", Assert.Single(parent.SubDeptList).DeptName);
            // SFICU0 "1" gives true, and a null value gives false.
            Assert.True(depts.GetIcuFlag("103"));
            Assert.False(depts.GetIcuFlag("102"));
            Assert.Equal(new[] { 101 }, depts.GetDeptListOfAllByUserId(1).Select(d => d.DeptId));
        }

        [Fact]
        public void SameIllAreaListsEveryDeptOfTheWardsHoldingTheDept()
        {
            SeedDepts();
            // Ward 103 holds departments 102 and 104, so asking for 102 lists both departments of
            // that ward.
            TestDb.Run("insert into BM_BQKS00 (BQH000, KSH000) values (103, 102)");
            TestDb.Run("insert into BM_BQKS00 (BQH000, KSH000) values (103, 104)");
            List<DepartmentEntity> list = new DepartmentHandler().GetDeptListOfSameIllAreaById("102");
            Assert.Equal(new[] { 102, 104 }, list.Select(d => d.DeptId));
        }
    }
}
