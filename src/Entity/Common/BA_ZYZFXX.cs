/*
 * Plain data holder with integer Id and ZYID00 values and five string fields, with no logic or
 * validation.
 */
namespace Medical.Entity.Common
{
    public class BA_ZYZFXX
    {
        public string BZ0000 { get; set; }
        public int Id { get; set; }
        public string ZDRQ00 { get; set; }
        public string ZDSJ00 { get; set; }
        public int ZYID00 { get; set; }
        public string ZYZFBM { get; set; }
        public string ZYZFMC { get; set; }
    }
}
