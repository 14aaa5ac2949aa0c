/*
 * Checks NurseHandler's ward queries against seeded views and tables: departments of a ward,
 * in-hospital and discharged patients with their operation-day text, allergy and balance rows for
 * a list of patient ids, and the nursing list of a ward's current inpatients.
 */
using System.Data;
using System.Linq;
using Medical.Common.Handler;
using Xunit;

namespace Medical.Common.Tests.Handlers
{
    public class NurseHandlerTests
    {
        [Fact]
        public void WardListsPatientsByDischargeStateWithAllergyAndBalance()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BH0000, BMMC00, FLAG00) values (102, '0101', '外一科', '1')");
            TestDb.Run("insert into BM_BQKS00 (BQH000, KSH000) values (201, 102)");
            string sql = "insert into VW_ZS_WGDBL0 (BRID00, ZYID00, XM0000, DQKSBH, YSZBH0, RZKS00, RYCWH0, CYDJRQ, SSTS00) values (:br, :zy, :xm, 101, 1, 101, :cw, :cy, :ss)";
            // SSTS00 is rendered as text: -2 becomes "术前2天" and 3 becomes "术后第3天", per the
            // assertions below.
            TestDb.Run(sql, ":br", 7, ":zy", 70, ":xm", "在院者", ":cw", "01", ":cy", null, ":ss", -2);
            TestDb.Run(sql, ":br", 8, ":zy", 80, ":xm", "出院者", ":cw", "02", ":cy", "20240110", ":ss", 3);
            TestDb.Run("insert into YJ_BRGMJL (BRID00, YPMC00) values (7, '青霉素')");

            NurseHandler nurse = new NurseHandler();
            Assert.Equal("外一科", nurse.GetDeptList(201).Rows[0]["BMMC00"]);
            // A ward with no BM_BQKS00 row yields null rather than an empty table.
            Assert.Null(nurse.GetDeptList(202));
            // The state argument selects patients: 1 gives those without a discharge date, 2 gives
            // those discharged within the date range, and 0 gives both.
            var inHospital = nurse.GetInpatientList(101, 1, "", "");
            Assert.Equal("术前2天", Assert.Single(inHospital).Sstsms);
            Assert.Equal("术后第3天", Assert.Single(nurse.GetInpatientList(101, 2, "20240101", "20240131")).Sstsms);
            Assert.Equal(2, nurse.GetInpatientList(101, 0, "", "").Count);

            // Ids come as one comma-separated string, and quoted ids are accepted. Patient 8 has
            // no allergy row, so its BRGMJL is DBNull.
            DataTable balance = nurse.GetAllergyAndBalance("'7', 8");
            Assert.Equal(new object[] { "青霉素", System.DBNull.Value }, balance.Rows.Cast<DataRow>().OrderBy(r => r["BRID00"]).Select(r => r["BRGMJL"]).ToArray());
            // Text that is not a list of ids is rejected with ArgumentException.
            Assert.Throws<System.ArgumentException>(() => nurse.GetAllergyAndBalance("7 or 1=1"));
        }

        [Fact]
        public void NursingListHoldsTheWardsInpatientsOnly()
        {
            TestDb.SignIn();
            string sql = "insert into VW_BQ_ZYBRLB_DZBL (BRID00, ZYID00, BRZT00, DQBQ00, RYCWH0) values (:br, :zy, :zt, 201, :cw)";
            TestDb.Run(sql, ":br", 7, ":zy", 70, ":zt", "21", ":cw", "01");
            TestDb.Run(sql, ":br", 8, ":zy", 80, ":zt", "31", ":cw", "02");
            // The BRZT00 "31" row and the ZYID00 0 row are both left out, so only patient 7
            // remains. Oracle returns the number as decimal, hence 7m.
            TestDb.Run(sql, ":br", 9, ":zy", 0, ":zt", "21", ":cw", "03");
            DataTable list = new NurseHandler().GetNursingPatientList("201");
            Assert.Equal(7m, Assert.Single(list.Rows.Cast<DataRow>())["BRID00"]);
        }
    }
}
