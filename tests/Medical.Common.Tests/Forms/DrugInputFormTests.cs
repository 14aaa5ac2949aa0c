/*
 * Drives the drug picker form against seeded tables. It covers pinyin search, row colours from
 * insurance mappings, the doctor's habitual-drug filter, the instructions and insurance-note
 * boxes, self-supplied drugs and the stock check. Each test seeds through Seed, builds the form
 * with NewForm and acts inside Ui.ShowDialog. A pick is read from form.ht after the dialog
 * returns.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.DrugInput;
using Medical.Entity.DoctorAdvice;
using Xunit;

namespace Medical.Common.Tests.Forms
{
    public class DrugInputFormTests
    {
        /// <summary>Signed in; a ward patient (ZYID00 1, insurance centre 1); drugs 1-3 in pharmacy 101, 1 and 2 in stock.</summary>
        private static void Seed(bool inWard = true)
        {
            TestDb.SignIn();
            TestDb.Parameter("YS_TSYPYBZX", "1-1");
            TestDb.Run("insert into VW_BM_YPFLTREEVIEW (FLBBH0, LBBH00, YPFLBH, YPFLMC) values ('##', '0', 'A01', '抗生素')");
            // The ward row is optional so one test can search for a patient who has no ZY_BRXXB0
            // record.
            if (inWard) TestDb.Run("insert into ZY_BRXXB0 (ZYID00, BRID00, ZYH000, YBZXLB, YBBRLB) values (1, 1, 'Z001', '1', '1')");
            // Drug 1 carries instruction text for the instructions test. Drug 3 is the
            // self-supplied entry that opens FrmZby to take a name.
            string[][] drugs = { new[] { "1", "阿莫西林胶囊", "AMXLJN", "口服，一次0.5g" }, new[] { "2", "阿奇霉素片", "AQMSP", "" }, new[] { "3", "自备药", "ZBY", "" } };
            foreach (string[] d in drugs)
            {
                // All three drugs share pharmacy 101, category A01 and the same price, so they
                // differ only in name, pinyin and instructions.
                TestDb.Run("insert into VW_ZS_YPSRF0 (YPNM00, YPMC00, PYSM00, YPBM00, YLBH00, LBBH00, YFBMBH, FYDJ00, KSSJB0, CFJB00, SFPSYY, YPSYSM) values (:n, :m, :p, :n, 'A01', '0', '101', '12.50/盒', 0, 1, 'N', :s)",
                    ":n", d[0], ":m", d[1], ":p", d[2], ":s", d[3]);
            }
            // Stock is seeded for drugs 1 and 2 only. One test deletes drug 2's stock to see a
            // pick refused.
            TestDb.Run("insert into VW_ZS_YPKCXX_DZBL (YFBMBH, YPNM00, YKKCSL, XYKC00) values ('101', '1', 10, 10)");
            TestDb.Run("insert into VW_ZS_YPKCXX_DZBL (YFBMBH, YPNM00, YKKCSL, XYKC00) values ('101', '2', 10, 10)");
        }

        private static DrugInputForm NewForm()
        {
            // yfbmbhWhere is an SQL fragment that limits searches to pharmacy 101. This patient's
            // YBZXLB is "0"; the insurance test swaps in a patient whose codes match its mapping
            // row.
            return new DrugInputForm(0) { patient = new VW_ZS_WTJBR0 { ZYID00 = 1, ZYH000 = "Z001", YBZXLB = "0" }, yfbmbh00 = "101", yfbmbhWhere = "A.YFBMBH in (101)" };
        }

        private static string[] Listed(DrugInputForm form)
        {
            // Returns YPNM00 from every grid row in display order.
            return Ui.Field<DataGridView>(form, "grdList").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["YPNM00"].Value).ToArray();
        }

        [Fact]
        public void TypingPinyinAndEnterHandsBackTheDrug()
        {
            Seed();
            using (DrugInputForm form = NewForm())
            {
                Assert.Equal(DialogResult.OK, Ui.ShowDialog(form, delegate
                {
                    // Lowercase "amx" must match PYSM00 "AMXLJN" and nothing else. Enter then
                    // picks drug 1 and closes the dialog with OK.
                    form.TxtValue.Text = "amx";
                    Ui.Key(form.TxtValue, Keys.Return);
                }));
                // ht holds the picked row's columns by name.
                Assert.Equal("1", form.ht["YPNM00"]);
                Assert.Equal("阿莫西林胶囊", form.ht["YPMC00"]);
            }
        }

        [Fact]
        public void RowsTakeTheColourOfTheirInsuranceMapping()
        {
            Seed();
            // Drug 1 maps with ratio 1. Drug 2 maps with ratio 0.1 and a remark. Drug 3 has no
            // mapping, which gives the three expected colours below.
            TestDb.Run("insert into VW_BM_YBSFDY_ZYDZBL (SFXMID, SFYP00, YBZXLB, YBBRLB, YXBZ00, ZFBL00) values (1, 'Y', '1', '1', '1', 1)");
            TestDb.Run("insert into VW_BM_YBSFDY_ZYDZBL (SFXMID, SFYP00, YBZXLB, YBBRLB, YXBZ00, ZFBL00, BZ0000) values (2, 'Y', '1', '1', '1', 0.1, '限二线用药')");
            using (DrugInputForm form = NewForm())
            {
                Color[] colours = null;
                Ui.ShowDialog(form, delegate
                {
                    DataGridView grid = Ui.Field<DataGridView>(form, "grdList");
                    // Row colours are read only after the grid has painted.
                    Ui.Paint(grid);
                    colours = grid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.ForeColor).ToArray();
                    form.Close();
                });
                Assert.Equal(Color.Red.ToArgb(), colours[0].ToArgb());      // fully self-paid
                Assert.Equal(Color.Magenta.ToArgb(), colours[1].ToArgb());  // insured with a remark
                // An empty ForeColor means no style was set for the unmapped drug.
                Assert.True(colours[2].IsEmpty);
            }
        }

        [Fact]
        public void HabitBoxListsOnlyTheDoctorsOwnDrugs()
        {
            Seed();
            // Only drug 2 is in the habit list for YSQXH0 1. Ticking chkXgyg must narrow the list
            // from three rows to that one.
            TestDb.Run("insert into YS_CYYMX0 (YSQXH0, YPNM00) values (1, '2')");
            using (DrugInputForm form = NewForm())
            {
                string[] all = null, habit = null;
                Ui.ShowDialog(form, delegate
                {
                    all = Listed(form);
                    Ui.Field<CheckBox>(form, "chkXgyg").Checked = true;
                    habit = Listed(form);
                    form.Close();
                });
                Assert.Equal(new[] { "1", "2", "3" }, all);
                Assert.Equal(new[] { "2" }, habit);
            }
        }

        [Fact]
        public void APatientOutsideTheWardStillFindsDrugs()
        {
            Seed(false);
            // With the ward row left out, the manager must still find the drug. "AQ%" matches only
            // AQMSP, so Single also proves drugs 1 and 3 are excluded.
            DataTable dt = DrugInputManage.getInstance().searchYpmx("0", "101", " (PYSM00 like 'AQ%') ", 0, "A.YFBMBH in (101)", null, 1, -1, "");
            Assert.Equal("阿奇霉素片", dt.Rows.Cast<DataRow>().Single()["YPMC00"]);
        }

        [Fact]
        public void InstructionsButtonShowsTheDrugsInstructions()
        {
            Seed();
            using (DrugInputForm form = NewForm())
            {
                string shown = null;
                Ui.ShowDialog(form, delegate
                {
                    // The button opens the instructions box for the current row, here drug 1, with
                    // its name and its YPSYSM text.
                    Dialogs.Closing<DruginstructionsForm>(() => Ui.Field<Button>(form, "btnYpsysm").PerformClick(),
                        f => shown = Ui.Field<Control>(f, "labYpmc00").Text + ":" + Ui.Field<Control>(f, "txtYpsysm").Text);
                    form.Close();
                });
                Assert.Equal("阿莫西林胶囊:口服，一次0.5g", shown);
            }
        }

        [Fact]
        public void AnInsuredPatientSeesTheInsuranceShareAndThePaymentNote()
        {
            Seed();
            // Ratio 0.1 must be shown as "10%", with YBLBMC "甲类" as the class and BZ0000 as the
            // payment remark.
            TestDb.Run("insert into VW_ZS_YBSFDY_DZBL (SFXMID, SFYP00, YXBZ00, YBZXLB, YBBRLB, FBBH00, ZFBL00, YBLB00, YBLBMC, YBXMBH, BZ0000) values (1, 'Y', '1', '1', '1', '2', 0.1, '1', '甲类', 'X001', '限门诊')");
            using (DrugInputForm form = NewForm())
            {
                // The patient's YBZXLB, YBBRLB and FBBH00 ("1", "1", 2) match the mapping row, so
                // the insurance pane is filled.
                form.patient = new VW_ZS_WTJBR0 { ZYID00 = 1, ZYH000 = "Z001", YBZXLB = "1", YBBRLB = "1", FBBH00 = 2 };
                string pane = null, note = null;
                Ui.ShowDialog(form, delegate
                {
                    pane = Ui.Field<Control>(form, "txtZfbl00").Text + "|" + Ui.Field<Control>(form, "labYpmc").Text + "|" + Ui.Field<Control>(form, "textBoxX1").Text;
                    Dialogs.Closing<DruginstructionsForm>(() => Ui.Field<Button>(form, "btnYPYBSM").PerformClick(),
                        f => note = f.Text + ":" + Ui.Field<Control>(f, "txtYpsysm").Text);
                    form.Close();
                });
                Assert.Equal("10%|甲类|医保", pane);
                Assert.Equal("药品限定支付说明:医保[备注:限门诊]", note);
            }
        }

        [Fact]
        public void ASelfSuppliedDrugIsNamedByTheDoctorAndNeedsNoStock()
        {
            Seed();
            using (DrugInputForm form = NewForm())
            {
                Assert.Equal(DialogResult.OK, Ui.ShowDialog(form, delegate
                {
                    // "zby" matches drug 3. Enter opens FrmZby, whose accept button returns the
                    // typed name to the picker.
                    form.TxtValue.Text = "zby";
                    Dialogs.Closing<FrmZby>(() => Ui.Key(form.TxtValue, Keys.Return), f =>
                    {
                        Ui.Field<TextBox>(f, "txtYpmc").Text = "自带胰岛素";
                        ((Button)f.AcceptButton).PerformClick();
                    });
                }));
                Assert.Equal("自带胰岛素", form.ht["YPMC00"]);
                // The pick carries the doctor's typed name and no GXYKID entry.
                Assert.False(form.ht.ContainsKey("GXYKID"));
            }
        }

        [Fact]
        public void ADrugOutOfStockIsRefused()
        {
            Seed();
            // Drug 2 is left without stock, while drug 1's stock stays.
            TestDb.Run("delete from VW_ZS_YPKCXX_DZBL where YPNM00 = '2'");
            using (DrugInputForm form = NewForm())
            {
                // A self-supplied drug picked before does not lift the stock check from the next pick.
                Ui.ShowDialog(form, delegate
                {
                    form.TxtValue.Text = "zby";
                    Dialogs.Closing<FrmZby>(() => Ui.Key(form.TxtValue, Keys.Return), f =>
                    {
                        Ui.Field<TextBox>(f, "txtYpmc").Text = "自带胰岛素";
                        ((Button)f.AcceptButton).PerformClick();
                    });
                });
                string message = null;
                // The same form is shown a second time. The earlier self-supplied pick must not
                // skip the stock check for "aqm".
                Ui.ShowDialog(form, delegate
                {
                    form.TxtValue.Text = "aqm";
                    Dialogs.MessageBoxes(() => Ui.Key(form.TxtValue, Keys.Return), m => message = m);
                    form.Close();
                });
                Assert.Contains("没有库存", message);
                // No YPNM00 in ht shows the refused drug was not handed back.
                Assert.False(form.ht.ContainsKey("YPNM00"));
            }
        }
    }
}
