/*
 * Tests past-history editing, record elements and their categories, and request-form elements
 * against the test database. Edits go through one of two routes: DataTables read from a handler,
 * changed, and passed back, or entities given to static handlers. Most tests cover category codes.
 * Each level adds three digits, a generator supplies the next free code, and UpdateMBLBBH moves a
 * category under a new parent, renumbering siblings and their children.
 */
using System.Data;
using System.Linq;
using Medical.Common.Data;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Xunit;

namespace Medical.Common.Tests.TopLevel
{
    /// <summary>Past history, record elements, element categories, request-form elements.</summary>
    public class ElementsTests
    {

        [Fact]
        public void PastHistoryEditsAreSavedThroughTheFilledTables()
        {
            TestDb.SignIn();
            AnamnesisHandler h = new AnamnesisHandler();
            // With no prior data, GetDiagnoses returns null rather than an empty table.
            Assert.Null(h.GetDiagnoses());

            DataTable diagnoses = h.GetAnamnesisDiangnosesAll(5);
            DataRow row = diagnoses.NewRow();
            row["ID0000"] = 1; row["BRID00"] = 5; row["ZDM000"] = "I10"; row["ZDZSMC"] = "高血压";
            diagnoses.Rows.Add(row);
            // The first save inserts the new row. The second save of the same table updates it, so
            // one row remains.
            h.UpdateAnamnesisDiangnoses(diagnoses);
            diagnoses.Rows[0]["ZDZSMC"] = "原发性高血压";
            h.UpdateAnamnesisDiangnoses(diagnoses);
            Assert.Equal("原发性高血压", new AnamnesisHandler().GetAnamnesisDiangnosesAll(5).Rows.Cast<DataRow>().Single()["ZDZSMC"]);

            DataTable ops = h.GetOPSHistory(5);
            DataRow op = ops.NewRow();
            op["ID0000"] = 7; op["BRID00"] = 5; op["SSMC00"] = "阑尾切除术"; op["SSYS00"] = "1";
            ops.Rows.Add(op);
            h.UpdateOPSHistory(ops, 5);
            // SSYS00 '1' is read back as the name of user 1 in ZWXM00.
            Assert.Equal("张医生", new AnamnesisHandler().GetOPSHistory(5).Rows.Cast<DataRow>().Single()["ZWXM00"]);

            h.DeleteDiangnoses("1");
            h.DeleteOpsHistory("7");
            Assert.Empty(h.GetAnamnesisDiangnosesAll(5).Rows);
            Assert.Empty(h.GetOPSHistory(5).Rows);
        }

        private static MedicalElementsEntity Element(string name, int category)
        {
            // Builds an element in the given category, with every numeric limit zero except
            // Zdcd00, which is 10.
            return new MedicalElementsEntity { Ysmc00 = name, Yslx00 = "1", MBLBID = category, Ydyid0 = 0, Srpzid = 0, Zdz000 = 0, Zxz000 = 0, Xsws00 = 0, Zdcd00 = 10 };
        }

        [Fact]
        public void ElementsAreAddedListedInOrderAndMoved()
        {
            TestDb.SignIn();
            MedicalElementsHandeler h = new MedicalElementsHandeler();
            // AddElementType returns the new category id, which is used as MBLBID.
            int category = h.AddElementType(new ZS_BLYSLBEntity { MBLBBH = "001", MBLBMC = "体征", MBGS00 = "2", CZY000 = 1 });
            int a = h.AddMedicalElement(Element("体温", category));
            int b = h.AddMedicalElement(Element("脉搏", category));
            int c = h.AddMedicalElement(Element("呼吸", category));

            Assert.Equal("脉搏", h.GetMedicalElementsByID(b.ToString()).Ysmc00);
            Assert.Equal(3, h.GetMedicalElementsAll().Rows.Count);
            // Elements come back in the order they were added.
            Assert.Equal(new[] { a, b, c }, h.GetList(2, "").Select(e => e.Id));

            int[] plxh = h.GetList(category).Select(e => e.PLXH00).ToArray();
            // Passing the third element's PLXH00 and then the first's moves c to the front, and a
            // and b each shift down one place.
            h.Update(plxh[2], plxh[0], c);
            Assert.Equal(new[] { c, a, b }, h.GetList(category).Select(e => e.Id));
            // The text filter 脉 keeps only 脉搏.
            Assert.Equal(new[] { b }, h.GetList(category, "1", "脉").Select(e => e.Id));

            h.DelMedicalElementByID(b);
            // After the deletion, the name lookup returns null.
            Assert.Null(h.GetMedicalElementsByName("脉搏"));
        }

        private static int Category(int id, string code)
        {
            // Inserts a category whose name equals its code.
            TestDb.Run("insert into ZS_BLYSLB (MBLBID, MBLBBH, MBLBMC, SYMBYS, SYMBKS, CZY000) values (:i, :b, :b, 0, 0, 1)", ":i", id, ":b", code);
            return id;
        }

        private static string Code(int id)
        {
            return ZS_BLYSLBHandler.GetEntity(id).MBLBBH;
        }

        [Fact]
        public void CategoryCodesAreGeneratedAndRenumberedWhenACategoryIsDragged()
        {
            TestDb.SignIn();
            Category(1, "002"); Category(2, "002004"); Category(3, "002005"); Category(4, "003"); Category(5, "003001");
            // The highest top-level code is 003, so the next is 004.
            Assert.Equal("004", ZS_BLYSLBHandler.GetMBLBBH("all"));
            // The children of 002 reach 002005, so the next is 002006.
            Assert.Equal("002006", ZS_BLYSLBHandler.GetMBLBBH("002"));
            ZS_BLYSLBHandler.Add(new ZS_BLYSLBEntity { MBLBBH = "004", MBLBMC = "新类", CZY000 = 1 });
            Assert.Equal(new[] { "002", "003", "004" }, ZS_BLYSLBHandler.GetList("all", -1).Select(e => e.MBLBBH));

            // The dragged category becomes the first child of 003, taking 003001. The old 003001
            // shifts to 003002, and 002005 closes the gap to become 002004.
            Assert.Equal("003001", ZS_BLYSLBHandler.UpdateMBLBBH("002004", "003", 2));
            Assert.Equal(new[] { "003001", "002004", "003002" }, new[] { Code(2), Code(3), Code(5) });

            // Dragging to all makes it the first top-level category, 001, and shifts the other
            // top-level codes up: 002 becomes 003 and 003 becomes 004.
            Assert.Equal("001", ZS_BLYSLBHandler.UpdateMBLBBH("002004", "all", 3));
            Assert.Equal(new[] { "001", "003", "004" }, new[] { Code(3), Code(1), Code(4) });
        }

        [Fact]
        public void ACategoryDraggedUnderALaterSiblingTakesACodeNoOtherCategoryHolds()
        {
            TestDb.SignIn();
            Category(1, "002"); Category(2, "002004"); Category(3, "002005"); Category(31, "002005001"); Category(4, "002006");
            // The siblings after the old place move down first, so 002006 becomes 002005, and the
            // dragged category then becomes its child, 002005001.
            Assert.Equal("002005001", ZS_BLYSLBHandler.UpdateMBLBBH("002004", "002006", 2));
            Assert.Equal(new[] { "002004", "002005", "002005001" }, new[] { Code(3), Code(4), Code(2) });
            // Category 31 moves with its parent, so its code differs from the new 002005001.
            Assert.NotEqual(Code(2), Code(31));
        }

        [Fact]
        public void ACategoryDraggedFirstAmongItsSiblingsKeepsTheirChildrenUnderThem()
        {
            TestDb.SignIn();
            Category(1, "002"); Category(2, "002001"); Category(21, "002001001"); Category(3, "002002"); Category(31, "002002001");
            // Dragging onto the parent makes it the first child, 002001, and the old 002001
            // becomes 002002.
            Assert.Equal("002001", ZS_BLYSLBHandler.UpdateMBLBBH("002002", "002", 3));
            // Each child follows its parent's new code.
            Assert.Equal(new[] { "002001", "002001001", "002002", "002002001" }, new[] { Code(3), Code(31), Code(2), Code(21) });
        }

        [Fact]
        public void CategoriesBelowTheThirdLevelGetTheNextCodeAndCanBeDragged()
        {
            TestDb.SignIn();
            Category(1, "003001001"); Category(2, "003001001001"); Category(3, "003001001002");
            // Deeper levels also use three digits, so after 003001001002 comes 003001001003.
            Assert.Equal("003001001003", ZS_BLYSLBHandler.GetMBLBBH("003001001"));
            // The sibling 003001001002 moves down to 003001001001, and the dragged category
            // becomes its first child, 003001001001001.
            Assert.Equal("003001001001001", ZS_BLYSLBHandler.UpdateMBLBBH("003001001001", "003001001002", 2));
            Assert.Equal(new[] { "003001001001", "003001001001001" }, new[] { Code(3), Code(2) });
        }

        [Fact]
        public void RequestFormElementsAreAddedFoundUpdatedAndDeleted()
        {
            TestDb.SignIn();
            ZS_SQDYS0Handler.Add(new ZS_SQDYS0Entity { YSMC00 = "检查部位", YSLX00 = "2", ZDCD00 = 20 });
            ZS_SQDYS0Entity e = ZS_SQDYS0Handler.GetEntity("检查部位");
            // GetEntity by name returns the stored length of 20.
            Assert.Equal(20, e.ZDCD00);
            e.YSMC00 = "检查部位名称";
            ZS_SQDYS0Handler.Update(e);
            Assert.Equal("检查部位名称", ZS_SQDYS0Handler.GetEntity(e.ID0000).YSMC00);
            // GetList filters by YSLX00 and by part of the name.
            Assert.Single(ZS_SQDYS0Handler.GetList("2", "部位"));
            Assert.Empty(ZS_SQDYS0Handler.GetList("1", ""));
            ZS_SQDYS0Handler.Delete(e.ID0000);
            Assert.Empty(ZS_SQDYS0Handler.GetList());
        }
    }
}
