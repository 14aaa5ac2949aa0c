/*
 * Writes the three rows each handler test needs for a stay: the patient in BM_BRXXB0, the stay in
 * ZY_BRXXB0 and the matching VW_ZS_WGDBL0 row, all sharing the same ids so joins between them line
 * up.
 */
namespace Medical.Common.Tests.Inpatient
{
    /// <summary>Rows for one patient and stay in the example's department 101, doctor group 11, bed "3".</summary>
    internal static class Seed
    {
        /// <summary>
        /// Ids derive from zyid; for example, Patient(70, ...) gives BRID00 1070, ZYH000 "Z70",
        /// MRN000 "M70" and BRZJBH "ID70". A null outDate writes BRZT00 "21" and no CYDJRQ, while a
        /// date such as "20240110" writes BRZT00 "31" with that date. The group value fills YSZID0,
        /// YSZBH0 and YYSZBH alike.
        /// </summary>
        public static void Patient(int zyid, string name, string outDate = null, int group = 11, string bed = "3")
        {
            TestDb.Run("insert into BM_BRXXB0 (BRID00, BRXM00, BRXB00, BRCSRQ, FBBH00, CZY000, MRN000, BRZJBH) values (:b, :n, '1', '19800101', '1', '1', :m, :s)",
                ":b", zyid + 1000, ":n", name, ":m", "M" + zyid, ":s", "ID" + zyid);
            TestDb.Run("insert into ZY_BRXXB0 (ZYID00, BRID00, ZYH000, MRN000, XM0000, XB0000, CSRQ00, BRZT00, RYRQ00, RYSJ00, CYDJRQ, RZKS00, DQKS00, DQBQ00, RYBQ00, RYCZY0, FBBH00, BRRYCS, RYCWH0, YSZID0, SXYS00) " +
                "values (:z, :b, :h, :m, :n, '1', '19800101', :st, '20240101', '08:00:00', :o, 101, 101, 101, '101', '1', '1', 1, :bed, :g, 1)",
                ":z", zyid, ":b", zyid + 1000, ":h", "Z" + zyid, ":m", "M" + zyid, ":n", name, ":st", outDate == null ? "21" : "31", ":o", outDate, ":bed", bed, ":g", group);
            TestDb.Run("insert into VW_ZS_WGDBL0 (ZYID00, BRID00, ZYH000, MRN000, XM0000, XB0000, BRZT00, BLZT00, DQKSBH, DQBQ00, RZKS00, YSZBH0, YYSZBH, YSZMC0, BRRYCS, WPHDJ0, RYCWH0, RYRQ00, CYDJRQ, SXYS00, BRZJBH) " +
                "values (:z, :b, :h, :m, :n, '1', :st, '1', 101, 101, 101, :g, :g, '一组', 1, '0', :bed, '20240101', :o, 1, :s)",
                ":z", zyid, ":b", zyid + 1000, ":h", "Z" + zyid, ":m", "M" + zyid, ":n", name, ":st", outDate == null ? "21" : "31", ":g", group, ":bed", bed, ":o", outDate, ":s", "ID" + zyid);
        }
    }
}
