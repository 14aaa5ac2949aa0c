/*
 * Holds one row of twenty members, all strings, with no numeric types.
 */
namespace Medical.Entity.Common
{
    public class VW_ZS_JBZDZD_DZBLEntity
    {
        public string CRBMC0 { get; set; }
        public string DYBZBM { get; set; }
        public string DYJBMC { get; set; }
        public string FZM000 { get; set; }
        public string GTICD9 { get; set; }
        public string ICD900 { get; set; }
        public string ICD901 { get; set; }
        public string JBMC00 { get; set; }
        public string JBMC01 { get; set; }
        public string M16800 { get; set; }
        /// <summary>
        /// PXH000 is text, so sorting by it compares characters: under ordinal comparison "10"
        /// comes before "9".
        /// </summary>
        public string PXH000 { get; set; }
        /// <summary>
        /// PYSM00 and WBSM00 also appear, as strings, on TableFieldEntity and ZS_DZBLBMEntity.
        /// </summary>
        public string PYSM00 { get; set; }
        public string SFCRB0 { get; set; }
        public string SFMXB0 { get; set; }
        public string SFYX00 { get; set; }
        public string SFZYZD { get; set; }
        public string SYBZ00 { get; set; }
        public string WBSM00 { get; set; }
        public string XTBZ00 { get; set; }
        public string YQBGBZ { get; set; }
    }
}
