/*
 * Holds one role with its validity period split into four strings and the rights granted to it;
 * RightList is null until assigned.
 */
using System.Collections.Generic;

namespace Medical.Entity.Common
{
    public class RoleEntity
    {
        public string BeginDate { get; set; }
        public string BeginTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string LevelCode { get; set; }
        public List<RoleRightEntity> RightList { get; set; }
        public string RoleId { get; set; }
        public string RoleName { get; set; }
    }
}
