/*
 * Menu node that forms a tree through SubItemList. A node may point at a PluginEntity that
 * describes what it invokes.
 */
using System.Collections.Generic;

namespace Medical.Entity.Common
{
    public class MenuItemEntity
    {
        /// <summary>
        /// IsLeaf is set independently of SubItemList, so the two can disagree.
        /// </summary>
        public bool IsLeaf { get; set; }
        public string ItemId { get; set; }
        public string ItemName { get; set; }
        public string Level { get; set; }
        public PluginEntity PlugIn { get; set; }
        public string ShortCut { get; set; }
        public List<MenuItemEntity> SubItemList { get; set; }
        public string SubSystemId { get; set; }
    }
}
