/*
 * Tests the permission form. It saves ticked record types and order categories into ZS_TYQXZD and
 * ticks them again on reopening, for each patient category chosen in cmbBRLB. Seed adds two record
 * types. Saved reads the stored rows back as "QXBH00/QXMC00/VALUE0".
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Data;
using Xunit;

namespace Medical.Common.Tests.Forms
{
    public class FrmBLWSYZQXTests
    {
        private static void Seed()
        {
            TestDb.SignIn();
            TestDb.Run("insert into ZS_BLZCXM (BLXMID, BLXMMC, BLXZ00) values (1, '入院记录', '01')");
            TestDb.Run("insert into ZS_BLZCXM (BLXMID, BLXMMC, BLXZ00) values (2, '病程记录', '02')");
        }

        private static string[] Saved()
        {
            // Ordering by name, then value, makes the comparison with a fixed array independent of
            // insert order.
            return OracleDataAccess.ExecuteDataSet("select QXBH00, QXMC00, VALUE0 from ZS_TYQXZD order by QXMC00, VALUE0").Tables[0].Rows.Cast<DataRow>()
                .Select(r => r[0] + "/" + r[1] + "/" + r[2]).ToArray();
        }

        [Fact]
        public void SavedPermissionsAreWrittenAndTickedAgainOnReopening()
        {
            Seed();
            using (FrmBLWSYZQX form = new FrmBLWSYZQX())
            {
                string message = null;
                Ui.ShowDialog(form, delegate
                {
                    DataGridView ws = Ui.Field<DataGridView>(form, "dgvWS");
                    // A real click at the centre of row 0's check cell, the first seeded type with
                    // BLXZ00 "01", lets the grid's own click handling toggle it.
                    Rectangle cell = ws.GetCellDisplayRectangle(ws.Columns["clm_checkbox"].Index, 0, false);
                    Ui.Click(ws, new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    Ui.Field<CheckBox>(form, "ctabXY").Checked = true;
                    Ui.Field<CheckBox>(form, "ltabJCXM").Checked = true;
                    Ui.Field<Button>(form, "btnSave").Focus();
                    // MessageBoxes hands the save confirmation's text to message.
                    Dialogs.MessageBoxes(() => Ui.Field<Button>(form, "btnSave").PerformClick(), m => message = m);
                    form.Close();
                });
                Assert.Contains("保存成功", message);
            }
            // Trace: row 0 is saved as 文书权限/01, ctabXY as 长嘱权限/西成药 and ltabJCXM as 临嘱权限/检查项目, all
            // under ZRZY00 for the default category.
            Assert.Equal(new[] { "ZRZY00/临嘱权限/检查项目", "ZRZY00/文书权限/01", "ZRZY00/长嘱权限/西成药" }, Saved());
            using (FrmBLWSYZQX form = new FrmBLWSYZQX())
            {
                bool xy = false, jc = false, kjy = true;
                object doc = null;
                Ui.ShowDialog(form, delegate
                {
                    xy = Ui.Field<CheckBox>(form, "ctabXY").Checked;
                    kjy = Ui.Field<CheckBox>(form, "ctabKJY").Checked;
                    jc = Ui.Field<CheckBox>(form, "ltabJCXM").Checked;
                    doc = Ui.Field<DataGridView>(form, "dgvWS").Rows[0].Cells["clm_checkbox"].Value;
                    form.Close();
                });
                // ctabKJY was never ticked, so it must stay clear; only saved entries come back.
                Assert.True(xy && jc && !kjy);
                // A ticked row's check cell holds "1".
                Assert.Equal("1", doc.ToString());
            }
        }

        [Fact]
        public void ACategoryWithoutPermissionsShowsNoTicks()
        {
            Seed();
            // Both rows sit under ZRZY00 with control tabXY, one for 长嘱权限 and one for 临嘱权限.
            TestDb.Run("insert into ZS_TYQXZD (ID0000, QXBH00, QXMC00, VALUE0, CTRLNAME) values (1, 'ZRZY00', '长嘱权限', '西成药', 'tabXY')");
            TestDb.Run("insert into ZS_TYQXZD (ID0000, QXBH00, QXMC00, VALUE0, CTRLNAME) values (2, 'ZRZY00', '临嘱权限', '西成药', 'tabXY')");
            using (FrmBLWSYZQX form = new FrmBLWSYZQX())
            {
                bool before = false, standing = true, once = true;
                Ui.ShowDialog(form, delegate
                {
                    before = Ui.Field<CheckBox>(form, "ctabXY").Checked;
                    Ui.Field<ComboBox>(form, "cmbBRLB").SelectedIndex = 1;     // 择日住院&日间手术: nothing saved
                    standing = Ui.Field<CheckBox>(form, "ctabXY").Checked;
                    once = Ui.Field<CheckBox>(form, "ltabXY").Checked;
                    form.Close();
                });
                // The default category shows the saved tick. Switching to index 1, which has no
                // rows, must clear both boxes.
                Assert.True(before);
                Assert.False(standing);
                Assert.False(once);
            }
        }
    }
}
