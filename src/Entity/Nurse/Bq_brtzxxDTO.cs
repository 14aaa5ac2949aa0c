/*
 * Carrier for three strings, Bz0000, Tznr00 and Yexm00, with no id member.
 */
namespace Medical.Entity.Nurse
{
    public class Bq_brtzxxDTO
    {
        public string Bz0000 { get; set; }
        public string Tznr00 { get; set; }
        public string Yexm00 { get; set; }
    }
}
