/*
 * Describes the source of a lookup list as plain data: the table, value and display field names, a
 * where condition, defaults and a position, plus nullable numeric keys that stay null when unset.
 * Nothing here builds or runs a query from these values.
 */
namespace com.obvivio.emr.model.emr.ext
{
    public class ComboxEntityExtDTO
    {
        public int? Bmbh00 { get; set; }
        public long? Brid00 { get; set; }
        public string Cmbvalue { get; set; }
        public string DefaultName { get; set; }
        public string DefaultValue { get; set; }
        public string Displayname { get; set; }
        public string Jzbrmfh { get; set; }
        public string NameField { get; set; }
        public int Position { get; set; }
        public string TableName { get; set; }
        public int? Type { get; set; }
        public string ValueField { get; set; }
        public string WhereCondition { get; set; }
        public int? Ygbh00 { get; set; }
    }
}
