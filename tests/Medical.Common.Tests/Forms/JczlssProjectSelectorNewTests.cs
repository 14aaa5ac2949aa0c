/*
 * Tests the examination and treatment item picker. It covers pinyin search, refusal of an item
 * blocked by an open consultation, the category tree when categories are excluded, and the detail
 * pane after the list is rebound. Seed adds categories 4 and 10 and three items through Item. Pick
 * opens the form with fixed arguments, lets the test type into the search box, and returns the
 * list the form passed to refleshpage.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Medical.Common.Tests.Forms
{
    public class JczlssProjectSelectorNewTests
    {
        /// <summary>Signed in; lab category 4 (A001) with a blood count and a urine test, category 10 (A010) with one item.</summary>
        private static void Seed()
        {
            TestDb.SignIn();
            TestDb.Run("insert into BM_ZLZD00 (ZLXMID, ZLXMBH, ZLXMJC, LBBZ00, LBBH00) values (100, 'A001', '化验', '0', '4')");
            TestDb.Run("insert into BM_ZLZD00 (ZLXMID, ZLXMBH, ZLXMJC, LBBZ00, LBBH00) values (110, 'A010', '其他', '0', '10')");
            Item(1001, "血常规", "XCG", "4", "A001001", 1);
            Item(1002, "尿常规", "NCG", "4", "A001002", 2);
            Item(1010, "陪护", "PH", "10", "A010001", 3);
        }

        private static void Item(int id, string name, string pysm, string lbbh, string zlxmbh, int order)
        {
            // Every item gets price 20, unit 次 and MZZYBZ "1"; order sets PXXH00.
            TestDb.Run("insert into VW_ZS_ZLXMSRF_DZBL (ZLXMID, ZLXMJC, PYSM00, LBBH00, ZLXMBH, SFJE00, DW0000, MZZYBZ, PXXH00, LBMC00) values (:i, :n, :p, :l, :b, 20, '次', '1', :o, '检验')",
                ":i", id, ":n", name, ":p", pysm, ":l", lbbh, ":b", zlxmbh, ":o", order);
        }

        /// <summary>Opens the picker, types into its search box, and returns what it handed to the caller.</summary>
        private static ArrayList Pick(Action<TextBox> type)
        {
            ArrayList handed = null;
            using (JczlssProjectSelectorNew form = new JczlssProjectSelectorNew("检验", "1", "1", 2))
            {
                // The form passes its picks to refleshpage, and the test keeps them in handed.
                form.refleshpage = list => handed = new ArrayList(list);
                // The picker must end with OK, so a successful pick closes it.
                Assert.Equal(DialogResult.OK, Ui.ShowDialog(form, () => type(Ui.Field<TextBox>(form, "txtsearchStr"))));
            }
            return handed;
        }

        [Fact]
        public void TypingAndEnterHandsTheItemToTheCaller()
        {
            Seed();
            ArrayList handed = Pick(search =>
            {
                search.Text = "xcg";
                Ui.Key(search, Keys.Return);
            });
            // Single proves exactly one item was handed over.
            Hashtable ht = (Hashtable)handed.Cast<object>().Single();
            Assert.Equal("1001", ht["ZLXMID"]);
            Assert.Equal("血常规", ht["ZLXMJC"]);
            Assert.Equal(true, ht["CURRENT"]);
        }

        [Fact]
        public void AnItemBlockedByAnOpenConsultationIsNotHandedOnWithTheNext()
        {
            Seed();
            Item(1003, "转科医嘱", "ZKYZ", "4", "A001003", 4);
            // These rows form a consultation with ZT0000 "1" and an order with YZZT00 "0" for
            // ZYID00 0; picking the new item must raise the 有未完成的会诊申请 box.
            TestDb.Run("insert into ZS_HZSQ00 (ZYID00, ZT0000, YZMXID, SQRQ00) values (0, '1', 5, '20240101')");
            TestDb.Run("insert into BQ_YJYZ00 (ZYID00, YZMXID, YZZT00) values (0, 5, '0')");
            string box = null;
            ArrayList handed = Pick(search =>
            {
                search.Text = "zkyz";
                Dialogs.MessageBoxes(() => Ui.Key(search, Keys.Return), m => box = m);
                // After the refusal, the search goes on in the same dialog. Only 1001 may be
                // handed back, so the refused item is not carried along.
                search.Text = "xcg";
                Ui.Key(search, Keys.Return);
            });
            Assert.Contains("有未完成的会诊申请", box);
            Assert.Equal("1001", ((Hashtable)handed.Cast<object>().Single())["ZLXMID"]);
        }

        [Fact]
        public void AnExcludedCategoryLeavesTheOthersWhole()
        {
            Seed();
            // Setting this parameter to "1" leaves categories 1 and 6 out of the root's list
            // "2,3,4,5,7,8,9,10". Categories 4 and 10 must still appear as children.
            TestDb.Parameter("ZS_YZFYPXMXZXZPZ", "1");
            using (JczlssProjectSelectorNew form = new JczlssProjectSelectorNew("检验", "1", "1", 2))
            {
                TreeNode all = Ui.Field<TreeView>(form, "jykmTrv").Nodes[0];
                Assert.Equal("2,3,4,5,7,8,9,10", all.Name);
                Assert.Equal(new[] { "化验", "其他" }, all.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            }
        }

        [Fact]
        public void TheDetailPaneFollowsTheSelectionAfterTheProcedureListIsBound()
        {
            Seed();
            TestDb.Parameter("ZS_ZFBRZFBLYBLB", "-1");
            // Two rows under category 4, in order 血糖 then 血脂, so row 1 is 血脂.
            TestDb.Run("insert into VW_YS_FBFYYZ (ZLXMJC, PYSM00, LBBH00, ZLXMBH) values ('血糖', 'XT', '4', 'A001003')");
            TestDb.Run("insert into VW_YS_FBFYYZ (ZLXMJC, PYSM00, LBBH00, ZLXMBH) values ('血脂', 'XZ', '4', 'A001004')");
            using (JczlssProjectSelectorNew form = new JczlssProjectSelectorNew("检验", "1", "1", 2))
            {
                string shown = null;
                Ui.ShowDialog(form, delegate
                {
                    TreeView tree = Ui.Field<TreeView>(form, "jykmTrv");
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    // Rebinding with "0" fills the list from these rows. Making row 1 current must
                    // then update txtMc0000.
                    form.bindDgvListSource("0");
                    DataGridView grid = Ui.Field<DataGridView>(form, "dgvList");
                    grid.CurrentCell = grid["zlxmjc", 1];
                    shown = Ui.Field<TextBox>(form, "txtMc0000").Text;
                    form.Close();
                });
                Assert.Equal("血脂", shown);
            }
        }
    }
}
