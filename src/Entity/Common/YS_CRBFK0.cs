namespace Medical.Entity.Common
{
    /// <summary>
    /// Row of table YS_CRBFK0 for the CommonHandler Insert/Update/GetModel mapper: property names are the
    /// column names, and a property left null is not written.
    /// </summary>
    public class YS_CRBFK0
    {
        public int? DJID00 { get; set; }
        public int? FKID00 { get; set; }
    }
}
