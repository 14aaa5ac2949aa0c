/*
 * Transfer object that carries a single string field, Jhid00, and nothing else.
 */
namespace Medical.Entity.Common
{
    public class Jc_fwjhgnExtDTO
    {
        public string Jhid00 { get; set; }
    }
}
