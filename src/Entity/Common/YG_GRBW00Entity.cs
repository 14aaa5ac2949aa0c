/*
 * Three strings, GRBWBM, GRBWMC and GRRQ00, tied to a record by the int ZYID00.
 */
namespace Medical.Entity.Common
{
    public class YG_GRBW00Entity
    {
        public string GRBWBM { get; set; }
        public string GRBWMC { get; set; }
        public string GRRQ00 { get; set; }
        public int ZYID00 { get; set; }
    }
}
