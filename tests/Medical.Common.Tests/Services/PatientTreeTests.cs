/*
 * Checks two patient-tree controls against rows inserted into the views they read. Host signs in,
 * offers ward 101 through SystemUtil.listDepart and places the tree on a form. After Init, Texts
 * flattens the tree's node texts so the whole tree can be compared at once. The caller disposes
 * the form, which also disposes the tree.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Obvivio.Medical.Common.Controls;
using Medical.Common.Util;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Services
{
    public class PatientTreeTests
    {
        /// <summary>Signed in, with the department's ward (101) as the one the host offers.</summary>
        private static Form Host(Control tree)
        {
            TestDb.SignIn();
            // Ward 101 matches DQBQ00 in the inpatient rows and HZKS00 in the consultation rows
            // below.
            SystemUtil.listDepart = new List<NameValueEntity> { new NameValueEntity("普通外科病区", "101") };
            Form form = new Form();
            form.Controls.Add(tree);
            return form;
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            // The walk is depth first, each node's text before its children's. For example, a
            // department node comes first, then its patients.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Texts(n.Nodes))).ToArray();
        }

        [Fact]
        public void TheInpatientTreeListsTheWardsAdmittedPatientsForTicking()
        {
            CtrlPatientTree tree = new CtrlPatientTree();
            using (Form form = Host(tree))
            {
                string sql = "insert into VW_BQ_ZYBRLB_ZYDZBL (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, DQBQ00, DQKS00, DQKSMC, BRZT00) values (:id, :zyh, :xm, '男', :bed, '20240501', 101, 101, '普通外科', :zt)";
                TestDb.Run(sql, ":id", 5, ":zyh", "Z5", ":xm", "王五", ":bed", "3", ":zt", "2");
                TestDb.Run(sql, ":id", 6, ":zyh", "Z6", ":xm", "赵六", ":bed", "12", ":zt", "2");
                // The patient with BRZT00 "3" is left out of the tree below. Only the two with "2"
                // appear.
                TestDb.Run(sql, ":id", 7, ":zyh", "Z7", ":xm", "钱七", ":bed", "4", ":zt", "3");

                tree.Init();

                // Patient nodes read bed, name, admission number and admission date joined by
                // underscores, under a department node.
                Assert.Equal(new[] { "普通外科", "3_王五_Z5_20240501", "12_赵六_Z6_20240501" }, Texts(tree.treePatient.Nodes));
                // GetPatient also selects the patient, as the next assertion confirms.
                Assert.Equal("赵六", tree.GetPatient(6, null, null, true).Xm0000);
                Assert.Equal(6, tree.SelectedPatient.Zyid00);
                tree.CheckAll("1");
                // Checked admission ids are joined with commas, here "5,6".
                Assert.Equal("5,6", tree.GetCheckedZyid00s());
            }
        }

        [Fact]
        public void TheConsultationTreeListsPatientsAskedOfTheWardAndEnterFindsOne()
        {
            HzPatientTree tree = new HzPatientTree();
            using (Form form = Host(tree))
            {
                string sql = "insert into VW_ZS_HZBRFY_ZYDZBL (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, KSH000, DQKS00, DQKSMC, HZKS00, HZKSMC) values (:id, :zyh, :xm, '女', :bed, 101, 102, '心内科', '101', '普通外科')";
                TestDb.Run(sql, ":id", 8, ":zyh", "Z8", ":xm", "孙八", ":bed", "8");
                TestDb.Run(sql, ":id", 9, ":zyh", "Z9", ":xm", "周九", ":bed", "9");

                tree.Init(0);

                string[] texts = Texts(tree.treePatient.Nodes);
                Assert.Contains(texts, t => t.Contains("孙八"));
                Assert.Contains(texts, t => t.Contains("周九"));
                TextBox search = (TextBox)tree.Controls.Find("txtSearch", true).Single();
                search.Text = "周";
                // OnKeyUp is protected, so reflection calls it to deliver an Enter key-up to the
                // search box without a message loop.
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, new object[] { new KeyEventArgs(Keys.Return) });
                // With the as cast and ?., a node with a different Tag type fails the assertion
                // instead of throwing.
                Assert.Equal("周九", (tree.treePatient.SelectedNode.Tag as com.obvivio.his.model.mobilepc.ext.Zs_brhz00ExtDTO)?.Xm0000);
            }
        }
    }
}
