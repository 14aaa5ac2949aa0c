/*
 * Eleven members: the two ints ID0000 and MBSQD0 and nine strings, including SFYX00, a name
 * several other rows here also use.
 */
namespace Medical.Entity.Common
{
    public class ZS_SQDZDSEntity
    {
        public int ID0000 { get; set; }
        public string MBSJZ0 { get; set; }
        public int MBSQD0 { get; set; }
        public string MBSWDD { get; set; }
        public string SFYX00 { get; set; }
        public string SYDX00 { get; set; }
        public string SYFW00 { get; set; }
        public string YBLXZ0 { get; set; }
        public string YSJZ00 { get; set; }
        public string YSWDD0 { get; set; }
        public string ZDSCLX { get; set; }
    }
}
