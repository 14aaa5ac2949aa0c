/*
 * Holds one record with a single nested ZS_BLPGXMEntity rather than a list, and that member is
 * null until set.
 */
namespace Medical.Entity.Common
{
    public class ZS_BLPG00Entity
    {
        public int DF0000 { get; set; }
        /// <summary>
        /// KF0000 is an int here but a decimal on ZS_BLPGXMEntity; assigning across needs an
        /// explicit cast, which truncates, so 2.5m becomes 2.
        /// </summary>
        public int KF0000 { get; set; }
        public string PGCZY0 { get; set; }
        public string PGRQ00 { get; set; }
        public string PGSJ00 { get; set; }
        public ZS_BLPGXMEntity ZS_BLPGXMEntity { get; set; }
        public int ZYID00 { get; set; }
    }
}
