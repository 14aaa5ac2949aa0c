/*
 * A behaviour-free property bag in which Bqh000 and Grouptype are plain ints and every other
 * numeric member is nullable. It shares many member names with Vw_bq_zybrlb_ydhlDTO, but Yszid0
 * and Zyid00 are nullable here and not there, and Grouptype differs in case, so copying between
 * the two needs explicit handling.
 */
namespace com.obvivio.his.model.mobilepc.ext
{
    public class Zs_brhz00ExtDTO
    {
        public int Bqh000 { get; set; }
        public int? Dqks00 { get; set; }
        public string Dqksmc { get; set; }
        public string Fjh000 { get; set; }
        public int Grouptype { get; set; }
        public int? Hzks00 { get; set; }
        public string Hzksmc { get; set; }
        public string Rycwh0 { get; set; }
        public string Sqrq00 { get; set; }
        public string Xb0000 { get; set; }
        public string Xm0000 { get; set; }
        public int? Yszid0 { get; set; }
        public string Yszmc0 { get; set; }
        public string Zrhlz0 { get; set; }
        public string Zyh000 { get; set; }
        public long? Zyid00 { get; set; }
    }
}
