/*
 * Holds one row of plain values. ID0000 is an int and every other property is a string, with no
 * checks.
 */
namespace Medical.Entity.Resident
{
    public class ZS_BLXZB0Entity
    {
        public string CWJB00 { get; set; }
        public int ID0000 { get; set; }
        public string SFTJ00 { get; set; }
        public string SFYX00 { get; set; }
        public string XZDXLX { get; set; }
        public string XZJG00 { get; set; }
        public string XZTJ00 { get; set; }
        public string XZZYFW { get; set; }
    }
}
