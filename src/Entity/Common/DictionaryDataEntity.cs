/*
 * Code and name pair that other entities use for coded dictionary values.
 */
namespace Medical.Entity.Common
{
    public class DictionaryDataEntity
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
