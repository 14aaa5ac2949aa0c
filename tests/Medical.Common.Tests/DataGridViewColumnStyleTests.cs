/*
 * Checks that a DataGridViewColumnStyle attached to a grid carries a column width over to a later
 * form that has the same form and grid names. The test removes the XML file under the startup
 * path's Accounts folder, named after the form and grid, both before and after it runs.
 */
using System.IO;
using System.Windows.Forms;
using Medical.Common.Util;
using Xunit;

namespace Medical.Common.Tests
{
    public class DataGridViewColumnStyleTests
    {
        private static DataGridView NewGrid(Form form)
        {
            var grid = new DataGridView { Name = "dgvTest" };
            grid.Columns.Add("BH0000", "编号");
            grid.Columns.Add("MC0000", "名称");
            form.Controls.Add(grid);
            return grid;
        }

        [Fact]
        public void ColumnWidthIsSavedAndRestoredForTheSameFormAndGrid()
        {
            string file = Application.StartupPath + @"\Accounts\FrmGridTest_dgvTest.xml";
            // Deleting the file first means a width left behind by an earlier run cannot make the
            // assertion pass.
            File.Delete(file);
            using (var form = new Form { Name = "FrmGridTest" })
            {
                var grid = NewGrid(form);
                new DataGridViewColumnStyle(grid);
                // The width changes only after the style is attached, and nothing saves it
                // explicitly, so the style itself must persist the change before the second form
                // is built.
                grid.Columns["MC0000"].Width = 222;
            }
            using (var form = new Form { Name = "FrmGridTest" })
            {
                var grid = NewGrid(form);
                new DataGridViewColumnStyle(grid);
                Assert.Equal(222, grid.Columns["MC0000"].Width);
            }
            File.Delete(file);
        }
    }
}
