/*
 * Eight strings describing a program and its database instance; versions are held as text, so an
 * ordinal compare puts "10" before "9", and any ordering must parse them first.
 */
namespace Medical.Entity.Common
{
    public class ZS_BBEntity
    {
        public string DataBaseInstance { get; set; }
        public string DatabaseVersion { get; set; }
        public string ProgramName { get; set; }
        public string ProgramVersion { get; set; }
        public string ReleaseTime { get; set; }
        public string ServerName { get; set; }
        public string YYID00 { get; set; }
        public string YYName { get; set; }
    }
}
