/*
 * Checks the nurse and common factories that turn ward, consultation and transfer views into DTO
 * lists and then into TreeView nodes, along with combo lists and NurseHandler lookups. WardRow
 * seeds one ward-view row per call, with department 101 fixed and ward 101 by default, so the
 * tests differ only in patient, bed, group and ward. Tree tests create a TreeView in a using
 * block, fill it from a list and compare node texts, whose fields are joined with underscores.
 */
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using com.obvivio.his.model.dto;
using com.obvivio.his.model.mobilepc.ext;
using Medical.Common.Controls.Factory;
using Medical.Common.Controls;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Inpatient
{
    public class ControlsTests
    {
        /// <summary>
        /// The admission number is "Z" plus the stay id, and the group id and name fill YSZID0 and
        /// YSZMC0, which form the tree's second level.
        /// </summary>
        static void WardRow(int zyid, string name, string bed, int group, string groupName, int ward = 101)
        {
            TestDb.Run("insert into VW_BQ_ZYBRLB_ZYDZBL (ZYID00, XM0000, XB0000, ZYH000, RYCWH0, RYRQ00, BRZT00, DQBQ00, DQKS00, DQKSMC, YSZID0, YSZMC0, SXYS00) " +
                "values (:z, :n, '男', :h, :b, '20240101', '21', :w, 101, '普通外科', :g, :gn, 1)",
                ":z", zyid, ":n", name, ":h", "Z" + zyid, ":b", bed, ":w", ward, ":g", group, ":gn", groupName);
        }

        [Fact]
        public void TheWardListFillsThePatientTreeByDepartmentAndGroupAndFindsAPatient()
        {
            TestDb.SignIn();
            WardRow(70, "王五", "10", 11, "一组");
            WardRow(71, "李四", "2", 11, "一组");
            WardRow(72, "赵六", "5", 12, "二组");
            ArrayList list = NurseFactory.getIns().GetZybrlbList(new Vw_bq_zybrlb_ydhlDTO { Ssksbh = 101, GroupType = 0 });
            using (var tree = new TreeView())
            {
                // The resulting levels are department, then group, then patient.
                CommonFactory.getIns().InitTrvDocGroup(tree, list, 0);
                TreeNode dept = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("普通外科", dept.Text);
                Assert.Equal(new[] { "一组", "二组" }, dept.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Patient text is bed_name_admission number_admission date; bed 2 comes before bed
                // 10, which plain string order would not give.
                Assert.Equal(new[] { "2_李四_Z71_20240101", "10_王五_Z70_20240101" }, dept.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The patient is found by admission number Z72, which sits in a different group.
                Assert.Equal("5_赵六_Z72_20240101", CommonFactory.getIns().GetPatientNode(tree, null, null, "Z72", null).Text);
            }
        }

        [Fact]
        public void TheWardListFiltersTheWardOnTheWardColumn()
        {
            TestDb.SignIn();
            WardRow(70, "王五", "1", 11, "一组", 201);
            WardRow(71, "李四", "2", 11, "一组", 202);
            // With GroupType 1 and Dqbq00 201, only the stay in ward 201 is kept.
            ArrayList list = NurseFactory.getIns().GetZybrlbList(new Vw_bq_zybrlb_ydhlDTO { Ssksbh = 101, Dqbq00 = 201, GroupType = 1 });
            Assert.Equal(new long[] { 70 }, list.Cast<Vw_bq_zybrlb_ydhlDTO>().Select(p => p.Zyid00));
        }

        [Fact]
        public void TheConsultationListKeepsOnlyInHospitalStaysAddressedToTheDoctorOrDepartment()
        {
            TestDb.SignIn();
            // HZKS00 and HZYS00 are semicolon-delimited lists. Filtering on department 101 and
            // doctor 9 keeps 70 by department and 71 by doctor; 72 drops out for status 31, and 73
            // matches neither.
            foreach (var r in new[] { new object[] { 70, "21", ";101;", ";" }, new object[] { 71, "21", ";", ";9;" }, new object[] { 72, "31", ";", ";9;" }, new object[] { 73, "21", ";102;", ";8;" } })
                TestDb.Run("insert into VW_ZS_HZBR00_DZBL (ZYID00, XM0000, XB0000, BRZT00, HZKS00, HZYS00, DQKSBH, DQBQ00, YSZID0, RYCWH0) values (:z, '病人', '女', :s, :k, :y, 102, 102, 21, '1')",
                    ":z", r[0], ":s", r[1], ":k", r[2], ":y", r[3]);
            ArrayList list = NurseFactory.getIns().GetHzbrlbList(new Vw_bq_zybrlb_ydhlDTO { Dqks00 = 101, Sxys00 = 9 });
            Assert.Equal(new long[] { 70, 71 }, list.Cast<Vw_bq_zybrlb_ydhlDTO>().Select(p => p.Zyid00).OrderBy(z => z));
        }

        [Fact]
        public void TransferredOutPatientsAreListedUnderTheirFormerDepartment()
        {
            TestDb.SignIn();
            // This test sets XT_HISXTDBB to 9.0, while the next test leaves it unset.
            TestDb.Parameter("XT_HISXTDBB", "9.0");
            TestDb.Run("insert into BM_BMBM00 (BMBH00, BMMC00) values (102, '心内科')");
            Seed.Patient(70, "王五");
            // The patient now sits in department 102 with a discharge date far in the future and
            // bed 6, and the BQ_BRLDXX row records the transfer out of 101.
            TestDb.Run("update ZY_BRXXB0 set DQKS00 = 102, CYDJRQ = '20991231', RYCWH0 = '6' where ZYID00 = 70");
            TestDb.Run("insert into BQ_BRLDXX (ZYID00, KSH000, JSZT00, JSRQ00) values (70, 101, '转出', '20240103')");
            TestDb.Run("insert into BM_CWK000 (CH0000, BQH000, FJH000) values ('6', 101, '3号房')");
            ArrayList list = NurseFactory.getIns().GetZkbrList(new Zs_brhz00ExtDTO { Bqh000 = 101, Grouptype = 2 });
            var p = list.Cast<Zs_brhz00ExtDTO>().Single();
            // The former department name goes to Hzksmc and the current one to Dqksmc, and the
            // room is looked up in BM_CWK000 for bed 6 in ward 101.
            Assert.Equal("普通外科", p.Hzksmc);
            Assert.Equal("心内科", p.Dqksmc);
            Assert.Equal("3号房", p.Fjh000);
        }

        [Fact]
        public void OnVersionFiveTransferredOutPatientsWithNoDischargeDateAreListed()
        {
            TestDb.SignIn();
            Seed.Patient(70, "王五");
            // The update has no WHERE clause, but only one patient exists, and no discharge date
            // is set.
            TestDb.Run("update ZY_BRXXB0 set DQKS00 = 102");
            TestDb.Run("insert into BQ_BRLDXX (ZYID00, KSH000, JSZT00, JSRQ00) values (70, 101, '转出', '20240103')");
            ArrayList list = NurseFactory.getIns().GetZkbrList(new Zs_brhz00ExtDTO { Bqh000 = 101, Grouptype = 1 });
            Assert.Equal(70, list.Cast<Zs_brhz00ExtDTO>().Single().Zyid00);
        }

        [Fact]
        public void AConsultationNodeShowsNoBedWhenTheServiceSentTheTextNull()
        {
            // Rycwh0 holds the literal text "null".
            var list = new ArrayList { new Zs_brhz00ExtDTO { Hzks00 = 101, Hzksmc = "普通外科", Dqks00 = 102, Yszid0 = 11, Yszmc0 = "一组", Sqrq00 = "20240105", Rycwh0 = "null", Xm0000 = "王五", Xb0000 = "男", Zyh000 = "Z70" } };
            using (var tree = new TreeView())
            {
                CommonFactory.getIns().InitTrvHzbrGroup(tree, list, 0);
                // The patient node sits under department and group; its bed field is empty, which
                // leaves two underscores after the date.
                Assert.Equal("20240105__王五_Z70", tree.Nodes[0].Nodes[0].Nodes[0].Text);
            }
        }

        [Fact]
        public void AComboListPutsTheDefaultEntryFirstAndTheTableRowsAfterIt()
        {
            TestDb.SignIn();
            // The default entry 全部 with value 0 comes first, followed by the single row for
            // department 101.
            ArrayList list = CommonFactory.getIns().getComboxList("BMMC00", "BMBH00", "BM_BMBM00", "where BMBH00 = 101", "全部", "0", 0);
            Assert.Equal(new[] { "全部:0", "普通外科:101" }, list.Cast<NameValueEntity>().Select(e => e.Name + ":" + e.Value));
        }

        [Fact]
        public void AWardsDepartmentsAndAPatientsFirstAllergyAreRead()
        {
            TestDb.SignIn();
            // All departments are flagged '1'. Only ward 201 is linked to department 101, so ward
            // 202 returns null.
            TestDb.Run("update BM_BMBM00 set FLAG00 = '1'");
            TestDb.Run("insert into BM_BQKS00 (BQH000, KSH000) values (201, 101)");
            Seed.Patient(70, "王五");
            // The allergy is keyed by BRID00 1070, and the argument below is passed already quoted
            // as SQL text.
            TestDb.Run("insert into YJ_BRGMJL (BRID00, YPMC00) values (1070, '青霉素')");
            NurseHandler nurse = NurseHandler.getIns();
            Assert.Equal("普通外科", nurse.GetDeptList(201).Rows[0]["BMMC00"]);
            Assert.Null(nurse.GetDeptList(202));
            DataTable dt = nurse.GetAllergyAndBalance("'1070'");
            // The allergy name comes back in column BRGMJL.
            Assert.Equal("青霉素", dt.Rows.Cast<DataRow>().Single()["BRGMJL"]);
        }
    }
}
