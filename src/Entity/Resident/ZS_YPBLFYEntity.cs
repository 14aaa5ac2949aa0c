/*
 * Holds one row of plain values with an int ID0000 and two further int ids, WSID00 and ZYID00. The
 * remaining properties are strings, which are assigned and read as they are.
 */
namespace Medical.Entity.Resident
{
    public class ZS_YPBLFYEntity
    {
        public int ID0000 { get; set; }
        public string PZWH00 { get; set; }
        public string SCCJ00 { get; set; }
        public string TYMC00 { get; set; }
        public int WSID00 { get; set; }
        public string YFYL00 { get; set; }
        public string YPLX00 { get; set; }
        public string YPMC00 { get; set; }
        public string YYRQ00 { get; set; }
        public string YYSJ00 { get; set; }
        public string YYYY00 { get; set; }
        public int ZYID00 { get; set; }
    }
}
