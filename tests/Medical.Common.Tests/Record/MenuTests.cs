/*
 * Exercises the menu and notice parts of MenuHandler and the MultimediaHandler store against the
 * test database. Each test starts with TestDb.SignIn, seeds its own rows with raw SQL, then reads
 * them back through the handler and checks the shape of the result. The notice test also reads the
 * state column directly after a read is recorded.
 */
using System.Data;
using System.Linq;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Xunit;

namespace Medical.Common.Tests.Record
{
    public class MenuTests
    {
        [Fact]
        public void TheMenuTreeShowsOnlyTheModulesTheUsersRolesGrant()
        {
            TestDb.SignIn();
            // Two modules, 0101 and 0102, under system 'V '. The menu rows below point at them
            // through MKDM00, and the plug-in file name asserted later comes from the module's
            // WJMC00.
            TestDb.Run("insert into XT_YYXT00 (XTDM00, XTMC00, XTBB00, BBXH00, DLFS00, BMXZ00) values ('V ', '住院医生工作站', '5.0', 1, '1', '1')");
            TestDb.Run("insert into XT_XTMK00 (MKDM00, MKNBMC, MKWBMC, WJMC00, QDL000, QDFF00, XTDM00) values ('0101', 'Writ', '病历书写', 'Writ.dll', 'Writ.FrmMain', 'Open', 'V ')");
            TestDb.Run("insert into XT_XTMK00 (MKDM00, MKNBMC, MKWBMC, WJMC00, QDL000, QDFF00, XTDM00) values ('0102', 'Qc', '质控', 'Qc.dll', 'Qc.FrmMain', 'Show', 'V ')");
            // Level '1' row 01 is the top node with a blank module code. Rows 0101 and 0102 are
            // its level '2' children, and only 0101 sets its own QDL000.
            TestDb.Run("insert into XT_CDBM00 (XTDM00, CDBH00, CDMC00, CDJB00, MKDM00, PLXH00) values ('V ', '01', '病历', '1', ' ', 1)");
            TestDb.Run("insert into XT_CDBM00 (XTDM00, CDBH00, CDMC00, CDJB00, MKDM00, PLXH00, QDL000) values ('V ', '0101', '病历书写', '2', '0101', 2, 'Writ.FrmWrit')");
            TestDb.Run("insert into XT_CDBM00 (XTDM00, CDBH00, CDMC00, CDJB00, MKDM00, PLXH00) values ('V ', '0102', '质控', '2', '0102', 3)");
            // Signs in as user 1001. After this only the 0101 child is expected in the tree, so
            // 0102 is dropped for this user.
            Example.Program.SignIn(SystemUtil.dataSource, "1001", "123456");

            MenuHandler h = new MenuHandler();
            MenuItemEntity menu = h.InitSystemMenuData(MedicalSystemCode.SYS_RESIDENT, h.GetMenuItemList(MedicalSystemCode.SYS_RESIDENT));
            MenuItemEntity top = menu.SubItemList.Single();
            Assert.Equal("病历", top.ItemName);
            MenuItemEntity item = top.SubItemList.Single();
            Assert.Equal("病历书写", item.ItemName);
            // InvokeClass comes from the menu row's QDL000, not the module's Writ.FrmMain.
            Assert.Equal("Writ.FrmWrit", item.PlugIn.InvokeClass);
            Assert.Equal("Show", item.PlugIn.InvokeMethod);
            Assert.Equal("Writ.dll", item.PlugIn.FileName);

            // One PT_JHGNHB row with GNBM00 '01' is enough for GetMenuDataByPt_jhgnhb, with all
            // filters null, to return the one top menu.
            TestDb.Run("insert into PT_JHGNHB (GNID00, JHGNID, JHGNMC, SSXTDM, SFYX00, SQSXS0, GNBM00) values (1, 1, '病历', 'V ', '1', '0', '01')");
            Assert.Equal("病历", h.GetMenuDataByPt_jhgnhb(null, null, null, null).Single().ItemName);
        }

        [Fact]
        public void ANoticeForTheDepartmentIsShownUntilItIsRead()
        {
            TestDb.SignIn();
            string until = System.DateTime.Now.AddDays(3).ToString("yyyyMMdd");
            // Three notices: one for departments 101 and 102, one for 103, and one for 101 whose
            // YXQ000 has passed. Only the first should reach department 101.
            string sql = "insert into XT_XTTSXX (XH0000, XTDM00, XXXZ00, FSDX00, JSRBH0, XXNR00, YXQ000, ZT0000) values (:xh, 'V ', '0', '0', :js, :nr, :d, '0')";
            TestDb.Run(sql, ":xh", 1, ":js", "101,102", ":nr", "病历已退回", ":d", until);
            TestDb.Run(sql, ":xh", 2, ":js", "103", ":nr", "他科通知", ":d", until);
            TestDb.Run(sql, ":xh", 3, ":js", "101", ":nr", "过期通知", ":d", "20200101");
            MenuHandler h = new MenuHandler();
            // The receiver field is a comma list, so 101 matches '101,102' but not '103'. The
            // expired row is left out by its date.
            DataTable t = h.GetMessage("101", 1, null);
            Assert.Equal(new[] { "病历已退回" }, t.Rows.Cast<DataRow>().Select(r => r["XXNR00"].ToString()));
            Assert.Equal(1, h.GetMessageCount("101", 1));

            string msg = "";
            // Recording the read sets ZT0000 to '1', which takes the notice out of both the list
            // and the count.
            Assert.True(h.InsertMessage(t.Rows[0], "101", "1", ref msg));
            Assert.Equal(0, h.GetMessage("101", 1, null).Rows.Count);
            Assert.Equal(0, h.GetMessageCount("101", 1));
            Assert.Equal("1", Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select ZT0000 from XT_XTTSXX where XH0000=1").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void APatientsMultimediaIsStoredListedAndRemoved()
        {
            TestDb.SignIn();
            MultimediaHandler h = new MultimediaHandler();
            // NR0000 is a byte blob, and the round trip checks that it comes back byte for byte.
            h.Add(new ZS_BRDMT0Entity { ZYID00 = 7, DMTLB0 = "1", MC0000 = "伤口照片", NR0000 = new byte[] { 9, 8, 7 }, CJRQ00 = "20240105", CJSJ00 = "10:00:00", CJR000 = 1 });
            ZS_BRDMT0Entity m = h.GetList().Single();
            Assert.Equal(new byte[] { 9, 8, 7 }, m.NR0000);
            h.Update("术后伤口", m.ID0000);
            Assert.Equal("术后伤口", h.GetEntity(m.ID0000).MC0000);
            // Filtered with the category '1' and stay 7 values used on insert. The final
            // GetList("") after Delete must come back empty.
            Assert.Equal(1, h.GetList("1", "7").Count);
            h.Delete(m.ID0000);
            Assert.Empty(h.GetList(""));
        }
    }
}
