/*
 * A plain data holder; Ssdjbh is a non-nullable int, so it reads as zero when unset.
 */
namespace com.obvivio.his.model.emr.dto
{
    public class Ba_brssxxDTO
    {
        public int Ssdjbh { get; set; }
        public string Ssm000 { get; set; }
        public string Ssmc00 { get; set; }
        public string Sszl00 { get; set; }
        public string Ybdybm { get; set; }
    }
}
