namespace Medical.Entity.Resident
{
    /// <summary>
    /// Record item codes (ZS_BLZCXM.BLXZ00, stored as BLXMBH in ZS_BLWS00 and ZS_BLJK00). A code
    /// is a prefix of its sub-items: lists by item use BLXMBH like 'code%', and the first
    /// character is the category whose documents share one merged file ('1' to '4' are the
    /// category rows). 1 front page; 2x admission records; 3x progress notes, where "3" itself
    /// matches every progress note, 31 is the first note and 32/33 share one parent page; 4x
    /// records at the end of the stay and other single documents (43 discharge record,
    /// 4W/4X the psychiatric report forms); 5x nursing documents.
    /// </summary>
    public static class MedicalRecordItemCode
    {
        public const string 首页 = "1";

        public const string 入院记录 = "21";
        public const string 再次入院记录 = "22";
        public const string 二十四小时内入出院记录 = "23";
        public const string 二十四小时内入院死亡记录 = "24";

        public const string 病程记录 = "3";
        public const string 首次病程记录 = "31";
        public const string 日常病程记录 = "32";
        public const string 上级医师查房记录 = "33";
        public const string 阶段小结 = "34";
        public const string 交班记录 = "35";
        public const string 接班记录 = "36";
        public const string 转出记录 = "37";
        public const string 转入记录 = "38";
        public const string 抢救记录 = "39";
        public const string 会诊意见记录 = "3A";
        public const string 术前小结 = "3B";
        public const string 术前讨论记录 = "3C";
        public const string 术后首次病程记录 = "3D";

        public const string 死亡记录 = "41";
        public const string 死亡病例讨论记录 = "42";
        public const string 出院记录 = "43";
        public const string 手术记录 = "44";
        public const string 麻醉记录 = "45";
        public const string 会诊申请记录 = "46";
        public const string 严重精神障碍患者报告卡 = "4W";
        public const string 严重精神障碍患者出院信息单 = "4X";

        public const string 护理文书 = "5";
        public const string 入院护理评估单 = "51";
        public const string 护理记录单首页 = "52";
        public const string 手术护理记录 = "53";
    }
}
