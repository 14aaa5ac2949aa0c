/*
 * Describes one system and its menu. MenuItemList holds the top-level MenuItemEntity nodes, and
 * these nest further through their own sub-item lists.
 */
using System.Collections.Generic;

namespace Medical.Entity.Common
{
    public class MedicalSystemEntity
    {
        public string DeptType { get; set; }
        public string LoginType { get; set; }
        public List<MenuItemEntity> MenuItemList { get; set; }
        public int SequenceNumber { get; set; }
        public string SystemId { get; set; }
        public string SystemName { get; set; }
        public string Version { get; set; }
    }
}
