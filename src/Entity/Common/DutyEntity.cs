/*
 * Duty with an integer id, an integer level and a display name.
 */
namespace Medical.Entity.Common
{
    public class DutyEntity
    {
        public int DutyId { get; set; }
        public int DutyLevel { get; set; }
        public string DutyName { get; set; }
    }
}
