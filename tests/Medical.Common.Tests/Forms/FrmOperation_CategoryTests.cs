/*
 * Tests the operation picker, which browses a tree of code ranges beside a grid of operations.
 * Seed replaces the tree rows with one category for codes 54.0 to 54.9 and a child for 54.1. It
 * inserts no operations; the tests expect 54.0001 and 54.1101 to be listed.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Medical.Common.Tests.Forms
{
    public class FrmOperation_CategoryTests
    {
        /// <summary>Signed in; abdominal surgery (54.0-54.9) with laparotomies (54.1) under it; two operations.</summary>
        private static void Seed()
        {
            TestDb.SignIn();
            // Clearing the view first makes the tree hold exactly the two seeded nodes.
            TestDb.Run("delete from VW_YS_CM3000_TREE");
            TestDb.Run("insert into VW_YS_CM3000_TREE (ID0000, BH0000, CM3QSD, CM3JSD, JDLBSM) values (1, 'A01', '54.0', '54.9', '腹部手术')");
            TestDb.Run("insert into VW_YS_CM3000_TREE (ID0000, BH0000, CM3QSD, CM3JSD, JDLBSM) values (2, 'A010001', '54.1', '54.1', '剖腹术')");
        }

        [Fact]
        public void TypingACodeAndEnterHandsBackTheOperation()
        {
            Seed();
            using (FrmOperation_Category form = new FrmOperation_Category())
            {
                Assert.Equal(DialogResult.OK, Ui.ShowDialog(form, delegate
                {
                    Ui.Field<ComboBox>(form, "cmb_Condition").SelectedIndex = 0;   // 编码
                    TextBox text = Ui.Field<TextBox>(form, "txtContent");
                    // With code search, "54.1" matches 54.1101 but not 54.0001, so Enter hands
                    // back the single match.
                    text.Text = "54.1";
                    Ui.Key(text, Keys.Return);
                }));
                Assert.Equal("54.1101", form.returnInfo.Ssm000);
                Assert.Equal("剖腹探查术", form.returnInfo.Ssmc00);
                Assert.Equal("YB54.1101", form.returnInfo.Ybdybm);
                // Ssdjbh, Ybdybm and Ssmc00 come from that operation's row, not from the tree.
                Assert.Equal(3, form.returnInfo.Ssdjbh);
            }
        }

        [Fact]
        public void ExpandingACategoryLoadsItsSubcategories()
        {
            Seed();
            using (FrmOperation_Category form = new FrmOperation_Category())
            {
                // The seeded category sits under the first root node.
                TreeNode abdomen = Ui.Field<TreeView>(form, "trvCategory").Nodes[0].Nodes[0];
                // Expanding the node loads its children, so before this the child is not expected.
                abdomen.Expand();
                TreeNode child = abdomen.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("剖腹术", child.Text);
                Assert.Equal("54.-54.", child.Tag);
            }
        }

        [Fact]
        public void TheViewAskedForIsTheOneListed()
        {
            Seed();
            // The second argument names the view the grid lists from.
            using (FrmOperation_Category form = new FrmOperation_Category("", "VW_ZS_CM3000_ZYDZBL"))
            {
                DataTable rows = (DataTable)Ui.Field<DataGridView>(form, "dataGridViewX1").DataSource;
                // Codes are sorted before comparing because the grid's row order is not fixed.
                Assert.Equal(new[] { "54.0001", "54.1101" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["CM3000"]).OrderBy(c => c));
            }
        }

        [Fact]
        public void AfterSortingTheRowShownIsTheOneHandedBack()
        {
            Seed();
            using (FrmOperation_Category form = new FrmOperation_Category())
            {
                Ui.ShowDialog(form, delegate
                {
                    DataGridView grid = Ui.Field<DataGridView>(form, "dataGridViewX1");
                    // Sorting descending puts 54.1101 first. With row 0 current, OK must return
                    // the row on screen and not the table's first row.
                    grid.Sort(grid.Columns["ColCM3000_"], ListSortDirection.Descending);
                    grid.CurrentCell = grid.Rows[0].Cells["ColCM3000_"];
                    Ui.Field<Button>(form, "btn_Ok").PerformClick();
                });
                Assert.Equal("54.1101", form.returnInfo.Ssm000);
            }
        }
    }
}
