/*
 * Data holder for a diagnosis category: an integer Id plus Code, Number, Info and PYSM00 strings.
 */
namespace Medical.Entity.Common
{
    public class DiagnosesCategoryEntity
    {
        public string Code { get; set; }
        public int Id { get; set; }
        public string Info { get; set; }
        public string Number { get; set; }
        public string PYSM00 { get; set; }
    }
}
