/*
 * Describes one table column: the table and field names each have a _Chinese companion, alongside
 * PYSM00, WBSM00 and a free-text Remark, all strings.
 */
namespace Medical.Entity.Common
{
    public class TableFieldEntity
    {
        public string FieldName { get; set; }
        public string FieldName_Chinese { get; set; }
        public string PYSM00 { get; set; }
        public string Remark { get; set; }
        public string TableName { get; set; }
        public string TableName_Chinese { get; set; }
        public string WBSM00 { get; set; }
    }
}
