/*
 * Exercises the two infection handlers against the test database. The first test adds, updates and
 * reads back one report (ID0000 4, patient 60) through YG_YNGRBGHandler, attaches and removes its
 * doctors, then lists reports by department from VW_YG_BGBRXX_ZYDZBL rows. The second registers a
 * case for patient 60 with YG_YNGRDJHandler and lists admissions with a registered flag. It then
 * adds, reads and deletes the case's site, factor, test and result rows by ZYID00. Each test calls
 * TestDb.SignIn before it builds its handler.
 */
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Hospital-infection reports and the infection case register.</summary>
    public class InfectionTests
    {

        [Fact]
        public void InfectionReportIsAddedEditedAndReadBackWithItsIdsAndDoctors()
        {
            TestDb.SignIn();
            YG_YNGRBGHandler h = new YG_YNGRBGHandler();
            YG_YNGRBGEntity report = new YG_YNGRBGEntity { ID0000 = 4, ZYID00 = 60, RYRQ00 = "20240105", BGCZY0 = 1, BGKS00 = 101, GRRQ00 = "20240108", GRZD01 = "肺部感染", YNBGK0 = "A" };
            Assert.Equal(1, h.AddYG_YNGRBG(report));
            report.GRZD02 = "尿路感染";
            report.XGRXM0 = "张医生";
            Assert.Equal(1, h.UpdateYG_YNGRBG(report));

            YG_YNGRBGEntity read = h.GetYuanNeiGRBGByID(4);
            // The name saved as XGRXM0 by the update is expected to come back in BGZWXM.
            Assert.Equal("张医生", read.BGZWXM);
            Assert.Equal("尿路感染", read.GRZD02);
            // BGTJ00 was never set on the entity, yet the read is expected to return "0" for it.
            Assert.Equal("0", read.BGTJ00);
            Assert.Equal(4, h.GetYuanNeiGRBGByBRID(60, "A").ID0000);
            // With "B" in place of the stored YNBGK0 "A", no report matches and the lookup returns
            // null.
            Assert.Null(h.GetYuanNeiGRBGByBRID(60, "B", 4));

            YG_YNGRBGEntity byPatient = h.GetYuanNeiGRBGByZyid00(60);
            Assert.Equal(4, byPatient.ID0000);
            Assert.Equal(1, byPatient.BGCZY0);

            h.AddYG_BGYGYS(60, "李医生", 4);
            h.AddYG_BGYGYS(60, "王医生", 4);
            // Both doctors were attached to report 4, so the dataset holds two rows; the delete
            // then removes every row for that report.
            Assert.Equal(2, h.GetYG_YNGRBGById(4).Tables[0].Rows.Count);
            h.DeleteYG_BGYGYS(4);
            Assert.Empty(h.GetYG_YNGRBGById(4).Tables[0].Rows);

            foreach (int zyid in new[] { 60, 61, 62 })
                TestDb.Run("insert into VW_YG_BGBRXX_ZYDZBL (ID0000, ZYID00, DQKS00, RYRQ00) values (:z, :z, :k, '20240105')", ":z", zyid, ":k", zyid == 62 ? 102 : 101);
            // Patients 60 and 61 sit in department 101 and 62 in 102, so filtering on "101" with
            // the other two filters empty returns 60 then 61.
            Assert.Equal(new[] { 60m, 61m }, h.GetBaoGaoByKshAndZyh("101", "", "").Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["ZYID00"]));
        }

        [Fact]
        public void InfectionCaseIsRegisteredWithItsSitesFactorsTestsAndResults()
        {
            TestDb.SignIn();
            YG_YNGRDJHandler h = new YG_YNGRDJHandler();
            YG_YNGRDJEntity c = new YG_YNGRDJEntity { ZYID00 = 60, BRID00 = 6, ZYH000 = "Z60", RYRQ00 = "20240105", DJKS00 = 101, DQKS00 = 101, GRBWMC = "下呼吸道", SSRQ00 = "20240106" };
            Assert.Equal(1, h.AddYG_YNGRDJ(c));
            c.GRKYCD = "高";
            Assert.Equal(1, h.UpdateYG_YNGRDJ(c));
            Assert.Equal("高", TestDb.Query("select GRKYCD from YG_YNGRDJ").Rows[0][0]);

            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, BRID00, XM0000, RYRQ00, DQKS00) values (60, 6, '赵六', '20240105', 101)");
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, XM0000, RYRQ00) values (61, '钱七', '20240201')");
            // Zero as the first argument does not filter by patient: the January range keeps
            // patient 60 (admitted 20240105 and registered, so SFDJ00 "1") and drops 61, admitted
            // 20240201.
            Assert.Equal(new[] { "60:1" }, h.GetYG_YNGRDJ(0, "20240101", "20240131").Tables[0].Rows.Cast<DataRow>().Select(r => r["ZYID00"] + ":" + r["SFDJ00"]));
            // Patient 61 has no registration, so its row carries SFDJ00 "0".
            Assert.Equal("0", h.GetYG_YNGRDJ(61, "", "20240228").Tables[0].Rows[0]["SFDJ00"]);
            YG_YNGRDJEntity read = h.GetYG_YNGRDJByZyid(60);
            Assert.Equal(new[] { "普通外科", "20240106", "高", "下呼吸道" }, new[] { read.CurrentDeptName, read.SSRQ00, read.GRKYCD, read.GRBWMC });

            h.AddYG_GRBW00(new YG_GRBW00Entity { ZYID00 = 60, GRBWBM = "01", GRBWMC = "下呼吸道", GRRQ00 = "20240108" });
            h.AddYG_BRYGYS(new YG_BRYGYSEntity { ZYID00 = 60, YGYSBH = "3", YGYSMC = "机械通气" });
            h.AddYG_BYXJY0(new YG_BYXJY0Entity { ZYID00 = 60, JYFF00 = "培养", BBMC00 = "痰", JYRQ00 = "20240109" });
            h.AddYG_YMJG00(new YG_YMJG00Entity { ZYID00 = 60, YPMC00 = "头孢他啶", YMJG00 = "S" });
            h.AddYG_YMJG00(new YG_YMJG00Entity { ZYID00 = 60, YPMC00 = "亚胺培南", YMJG00 = "R" });
            // GRRQ00 was supplied as the string "20240108" and reads back as a DateTime, as JYRQ00
            // does two lines below.
            Assert.Equal(new System.DateTime(2024, 1, 8), h.GetYG_GRBW00ByZyid(60).Tables[0].Rows[0]["GRRQ00"]);
            Assert.Equal("机械通气", h.GetYG_BRYGYSByZyid(60).Tables[0].Rows[0]["YGYSMC"]);
            Assert.Equal(new System.DateTime(2024, 1, 9), h.GetYG_BYXJY0ByZyid(60).Tables[0].Rows[0]["JYRQ00"]);
            // Two results for the same patient get JGLSH0 1 and 2 in the order they were added.
            Assert.Equal(new[] { 1m, 2m }, h.GetYG_YMJG00ByZyid(60).Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["JGLSH0"]));

            h.DeleteYG_GRBW00(60); h.DeleteYG_BRYGYS(60); h.DeleteYG_BYXJY0(60); h.DeleteYG_YMJG00(60);
            Assert.Empty(h.GetYG_YMJG00ByZyid(60).Tables[0].Rows);
            Assert.Empty(h.GetYG_GRBW00ByZyid(60).Tables[0].Rows);
        }
    }
}
