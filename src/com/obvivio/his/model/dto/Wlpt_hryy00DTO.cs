/*
 * A plain data holder with nine string members and three nullable integers (Yyks00, Yyys00,
 * Zyghid) that stay null until set, so a missing value can be told apart from zero.
 */
namespace com.obvivio.his.model.dto
{
    public class Wlpt_hryy00DTO
    {
        public string Bgdh00 { get; set; }
        public string Brzjlx { get; set; }
        public string Bzxmbh { get; set; }
        public string Jgbh00 { get; set; }
        public string Lx0000 { get; set; }
        public string Mzzybz { get; set; }
        public string Sfzh00 { get; set; }
        public int? Yyks00 { get; set; }
        public string Yyrq00 { get; set; }
        public string Yysj00 { get; set; }
        public int? Yyys00 { get; set; }
        public int? Zyghid { get; set; }
    }
}
