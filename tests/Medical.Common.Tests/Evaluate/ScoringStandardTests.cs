/*
 * Reads the signed-in hospital's scoring standard as a tree and a top-level total, then copies
 * another hospital's standard into it. Items of other hospitals, and items with SFYX00 '0', are
 * left out of both.
 */
using System;
using System.Linq;
using Medical.Common.Handler;
using Xunit;

namespace Medical.Common.Tests.Evaluate
{
    /// <summary>A hospital's scoring standard, read as a tree, and copied from another hospital.</summary>
    public class ScoringStandardTests
    {
        [Fact]
        public void StandardIsThisHospitalsActiveItemsAsATreeWithTheTopLevelTotal()
        {
            TestDb.SignIn();
            Admission.Item(false, "01", 10m, "首页");
            Admission.Item(false, "0101", 10m);
            Admission.Item(false, "010101", 4m);
            Admission.Item(false, "010102", 6m);
            Admission.Item(false, "02", 20m, "病程");
            TestDb.Run("update ZS_BLPGXM set SFYX00='0' where XMBH00='02'");
            Admission.Item(false, "03", 90m, yy: "9");
            var h = new MedicalRecordEvaluateHandler();

            var tree = h.ArrayEvaluateItemList(h.GetEvaluateItemList());

            var root = Assert.Single(tree);
            Assert.Equal("首页", root.ItemName);
            Assert.Equal("0101", Assert.Single(root.SubList).Code);
            Assert.Equal(new[] { "010101", "010102" }, root.SubList[0].SubList.Select(i => i.Code));
            // Only 01 is an active top-level item of hospital "1". 02 is inactive and 03 belongs
            // to hospital 9, so the total is 10.
            Assert.Equal(10m, h.GetTotalScore());
        }

        [Fact]
        public void TotalIsZeroWithoutActiveTopLevelItems()
        {
            TestDb.SignIn();
            Admission.Item(false, "0101", 10m);
            Admission.Item(true, "0101", 10m);

            // Only second-level items exist, and none for the nursing handler, so all three totals
            // are 0.
            Assert.Equal(0m, new MedicalRecordEvaluateHandler().GetTotalScore());
            Assert.Equal(0m, new MedicalRecordEvaluateV2Handler().GetTotalScore());
            Assert.Equal(0m, new NursingQualityEvaluateHandler().GetTotalScore());
        }

        [Fact]
        public void CopyTakesTheOtherHospitalsActiveItemsUnderNewIdsOrNothingAtAll()
        {
            TestDb.SignIn();
            Admission.Item(false, "01", 10m, yy: "9");
            Admission.Item(false, "0101", 10m, yy: "9");
            Admission.Item(false, "02", 20m, yy: "9");
            TestDb.Run("update ZS_BLPGXM set SFYX00='0' where XMBH00='02'");
            Admission.Item(false, "01", 30m, yy: "8");
            Admission.Item(false, "0101", 30m, yy: "8");
            // Hospital 8's 0101 loses its PXID00, and copying from 8 then throws.
            TestDb.Run("update ZS_BLPGXM set PXID00=null where YYBH00='8' and XMBH00='0101'");
            var h = new MedicalRecordEvaluateHandler();

            h.InitEvaluateItemByOtherHospital("9");
            Assert.ThrowsAny<Exception>(() => h.InitEvaluateItemByOtherHospital("8"));

            // Hospital 9's source ids were 1 and 101, and the copies get 1 and 2. The inactive 02
            // and all of hospital 8's 30-point items are absent.
            Assert.Equal(new[] { "01 10 1", "0101 10 2" },
                Admission.Rows("select XMBH00,XMZF00,XMID00 from ZS_BLPGXM where YYBH00='1' order by XMBH00"));
        }
    }
}
