/*
 * Links an integer user to an integer department over a period given by separate begin and end
 * strings.
 */
namespace Medical.Entity.Common
{
    public class DepartmentRightEntity
    {
        /// <summary>
        /// Dates and times are stored as text, so comparing periods needs parsing by the caller.
        /// </summary>
        public string BeginDate { get; set; }
        public string BeginTime { get; set; }
        public string Bmxz00 { get; set; }
        public int DeptId { get; set; }
        public string DeptName { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string SystemId { get; set; }
        public int UserId { get; set; }
    }
}
