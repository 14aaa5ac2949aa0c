/*
 * Links a role to a plug-in and a subsystem through three string ids, and nothing here keeps
 * RoleId equal to the owning RoleEntity's.
 */
namespace Medical.Entity.Common
{
    public class RoleRightEntity
    {
        public string PlugInId { get; set; }
        public string RoleId { get; set; }
        public string SubSystemId { get; set; }
    }
}
