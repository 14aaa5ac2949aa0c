/*
 * A behaviour-free property bag. The int, long and decimal members read as zero when unset, so for
 * them an unset value and a real zero look the same; every other member is a string and defaults
 * to null.
 */
namespace com.obvivio.his.model.dto
{
    public class Vw_bq_zybrlb_ydhlDTO
    {
        public string Brgmjl { get; set; }
        public string CydjrqFrom { get; set; }
        public string CydjrqTo { get; set; }
        public int Dqbq00 { get; set; }
        /// <summary>
        /// Dqks00 is the only nullable member, so it alone can tell an unset value apart from zero.
        /// </summary>
        public int? Dqks00 { get; set; }
        public string Dqksmc { get; set; }
        public string Fjh000 { get; set; }
        public int GroupType { get; set; }
        public string Hljb00 { get; set; }
        public string Hljbjc { get; set; }
        public decimal Kyje00 { get; set; }
        public string Rycwh0 { get; set; }
        public string Ryrq00 { get; set; }
        public int Ssksbh { get; set; }
        public string Ssmc00 { get; set; }
        public string Ssts00 { get; set; }
        public string Sstsms { get; set; }
        public int Sxys00 { get; set; }
        public string Xb0000 { get; set; }
        public string Xm0000 { get; set; }
        public int Yszid0 { get; set; }
        /// <summary>
        /// Yszids is a string kept beside the numeric Yszid0; nothing here keeps the two
        /// consistent.
        /// </summary>
        public string Yszids { get; set; }
        public string Yszmc0 { get; set; }
        public string Zdmc00 { get; set; }
        public string Zrhlz0 { get; set; }
        public string Zyh000 { get; set; }
        public long Zyid00 { get; set; }
    }
}
