/*
 * Wide flat row of forty-two members, nine ints and the rest strings; it carries many of
 * ZS_SQDYS0Entity's columns plus extra ones such as DXFGF0, Gjc000 and ZNXZ00.
 */
namespace Medical.Entity.Resident
{
    public class MedicalElementsEntity
    {
        /// <summary>
        /// Id takes the place of ZS_SQDYS0Entity's ID0000 under a different name.
        /// </summary>
        public int Id { get; set; }
        public string DXFGF0 { get; set; }
        public string DXHC00 { get; set; }
        public string DXQZ00 { get; set; }
        public string Gjc000 { get; set; }
        /// <summary>
        /// Kxz000, Mrz000 and many others match names on ZS_SQDYS0Entity only when letter case is
        /// ignored (KXZ000, MRZ000); C# treats them as different members, so case-sensitive name
        /// matching will not pair them.
        /// </summary>
        public string Kxz000 { get; set; }
        public int MBLBID { get; set; }
        public string Mrz000 { get; set; }
        /// <summary>
        /// PLXH00 and MBLBID are ints, and MBLBID shares its name and type with
        /// ZS_BLYSLBEntity.MBLBID.
        /// </summary>
        public int PLXH00 { get; set; }
        public string RQKGS0 { get; set; }
        public string Sfbmll { get; set; }
        public string Sfbt00 { get; set; }
        public string Sfbxrl { get; set; }
        public string SFBXXG { get; set; }
        public string SFHXSJ { get; set; }
        public string SFPXRQ { get; set; }
        public string SFTBGX { get; set; }
        public string SFTD00 { get; set; }
        public string Sfxsxh { get; set; }
        public string SFXZ00 { get; set; }
        public string SFXZKZ { get; set; }
        public string SFYXSS { get; set; }
        public int Srpzid { get; set; }
        public string SZDW00 { get; set; }
        public string SZYS00 { get; set; }
        public string SZYXYS { get; set; }
        public string Xsbk00 { get; set; }
        public string Xsfx00 { get; set; }
        public int Xsws00 { get; set; }
        public string Ybkzf0 { get; set; }
        public int Ydyid0 { get; set; }
        public string Yslx00 { get; set; }
        public string Ysmc00 { get; set; }
        public string Yxsc00 { get; set; }
        public string Yxxg00 { get; set; }
        public string Zbkzf0 { get; set; }
        /// <summary>
        /// Zdcd00, Zdz000 and Zxz000 read 0 until set, like the other ints here.
        /// </summary>
        public int Zdcd00 { get; set; }
        public string ZDLX00 { get; set; }
        public int Zdz000 { get; set; }
        public string ZNXZ00 { get; set; }
        public string ZWF000 { get; set; }
        public int Zxz000 { get; set; }
    }
}
