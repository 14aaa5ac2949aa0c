/*
 * Seeds the rows the record tests need through TestDb.Run. Stay adds a patient stay, a doctor
 * group and, unless told not to, a case-folder row. Item adds one active record item. Tests call
 * Stay before anything that reads the stay's folder, and Item before the handler loads its item
 * dictionary.
 */
namespace Medical.Common.Tests.Record
{
    /// <summary>Rows the record jobs rest on: a stay (patient, case folder, doctor group) and record items.</summary>
    internal static class Seed
    {
        /// <summary>
        /// Item id counter. It is static, so ids keep rising across tests in one run. The same
        /// value goes into PLXH00, so items sort in the order they were added.
        /// </summary>
        private static int next;

        public static void Stay(int zyid, string inDate = "20240101", bool folder = true)
        {
            // BRID00 is the stay id plus 1000 and ZYH000 is 'Z' plus the stay id, so each stay
            // gets its own patient and number. The doctor group is always 5.
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, BRID00, XM0000, RYRQ00, RYSJ00, SJRYRQ, SJRYSJ, SJCYRQ, SJCYSJ, DQKS00, BRZT00, RYCWH0, ZYH000, SXYS00, SXYSXM, YSZID0)"
                + " values (:z, :b, '李四', :d, '08:00:00', :d, '08:00:00', '20991231', '00:00:00', 101, '1', '12', :h, 1, '张医生', 5)", ":z", zyid, ":b", zyid + 1000, ":d", inDate, ":h", "Z" + zyid);
            // Inserts group 5 only while ZS_YSZ000 is empty, so a second Stay call does not add a
            // duplicate.
            TestDb.Run("insert into ZS_YSZ000 (YSZID0, YSZMC0, SSKSBH, YSZZT0) select 5, '一组', 101, '1' from dual where not exists (select 1 from ZS_YSZ000)");
            if (!folder) return;
            TestDb.Run("insert into ZS_BLXX01 (ZYID00, DZBLH0, BRID00, BLZT00, RYRQ00, RYSJ00, DQKSBH, YSZBH0, ZRBZ00, GDRQ00, GDSJ00, ZYH000)"
                + " values (:z, :z, :b, '1', :d, '08:00:00', 101, 5, '0', '20991231', '00:00:00', :h)", ":z", zyid, ":b", zyid + 1000, ":d", inDate, ":h", "Z" + zyid);
        }

        /// <summary>An active record item: write limit in hours, single page or not, merge type.</summary>
        public static void Item(string code, string name, int hours = 24, string singlePage = "1", string xmfl = "0")
        {
            // The hour limit is written into ZXSJ00 as text, and the item id is reused as PLXH00.
            TestDb.Run("insert into ZS_BLZCXM (BLXMID, BLXMMC, BLXZ00, ZXZDDJ, ZXZGDJ, SHZDDJ, SHZGDJ, SFWY00, BLGS00, XNJD00, XGSJ00, DYXS00,"
                + " YBTXSJ, YZTXSJ, ZXSJ00, SHSJ00, XMFL00, XMZT00, PLXH00, WSLB00) values (:id, :n, :c, 1, 3, 2, 3, '1', '1', '0', 0, :s, 8, 4, :h, 0, :f, '1', :id, '0')",
                ":id", ++next, ":n", name, ":c", code, ":s", singlePage, ":h", hours.ToString(), ":f", xmfl);
        }
    }
}
