namespace Medical.Entity.Common
{
    public static class MedicalSystemCode
    {
        // XTDM00 is CHAR(2), so the one-letter code keeps its trailing space for exact matches.
        public const string SYS_RESIDENT = "V ";

        public const string SYS_RESIDENTCaption = "住院医生工作站";

        // Not a system code: asks for the entries of every system.
        public const string SYS_ALL = "-1";
    }
}
