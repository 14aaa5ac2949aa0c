/*
 * Loads menu definitions from Oracle and turns each row into a MenuItemEntity whose PluginEntity
 * names the class and method to invoke. The items are filtered against the logged-in user's role
 * rights and can be nested into trees of up to four levels under each system. A second menu query
 * reads pt_jhgnhb and applies employee permissions in SQL instead. The rest of the class reads
 * notice reminders, records them as read, and runs count or list queries for other alerts, mostly
 * against Oracle and one against SQL Server. Login user, current department, system code and
 * system parameters all come from the static SystemUtil.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Medical.Entity.Common;
using System.Data;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 菜单处理器，提供获取菜单的方法。
    /// </summary>
    public class MenuHandler
    {
        /// <summary>
        /// 初始化系统菜单
        /// </summary>
        /// <param name="subSystemId">系统Id</param>
        /// <param name="itemList">菜单项集合</param>
        /// <returns>系统菜单</returns>
        public MenuItemEntity InitSystemMenuData(string subSystemId, List<MenuItemEntity> itemList)
        {
            

            // Only SubItemList is filled on this root item. If no system matches subSystemId, this
            // method leaves it unset and still returns the item.
            MenuItemEntity systemMenu = new MenuItemEntity();

            // OrganizeMenuData builds trees for every system that SystemHandler returns, and the
            // matching one is then picked out below.
            List<MedicalSystemEntity> systemList = OrganizeMenuData(itemList);

            foreach (MedicalSystemEntity sys in systemList)
            {
                // Exact string equality, and the first match wins because of the break.
                if (sys.SystemId == subSystemId)
                {
                    systemMenu.SubItemList = sys.MenuItemList;
                    break;
                }
            }
            return systemMenu;
        }

        /// <summary>
        /// 获取菜单项集合
        /// </summary>
        /// <param name="subSystemId">系统Id</param>
        /// <returns>菜单项集合</returns>
        public List<MenuItemEntity> GetMenuItemList(string subSystemId)
        {
            // The item list comes from GetMenuData. FilterMenuData then removes, in place, the
            // items the user's roles do not grant, and returns the same list object.
            List<MenuItemEntity> itemList = null;
            itemList = GetMenuData(subSystemId);
            itemList = FilterMenuData(itemList);
            return itemList;
            
        }
        /// <summary>
        /// Returns one item per row of XT_CDBM00 left-joined to its module in XT_XTMK00. A null
        /// subSystemId throws at the Length check before the try block, so that error is not
        /// logged.
        /// </summary>
        public List<MenuItemEntity> GetMenuData(string subSystemId)
        {
            DataSet ds = null;
            StringBuilder sql = new StringBuilder();
            List<MenuItemEntity> itemList = null;

            // 加入空格，否则在比较时会把substring( '系统bianma ',1, 2)用trim去掉空格后，就会是'系统'，导致数据查询不出来
            if (subSystemId.Length == 1) 
                subSystemId = subSystemId + " ";
            
            // With the padding above, an id of "A" is bound as "A ".
            try
            {
                sql.Append("select a.XTDM00,CDBH00,CDMC00,CDKJJ0,CDJB00,CDCS00,a.QDL000 as CDQDL0,a.QDFF00 as CDQDFF,a.MKDM00,b.XTDM00 as MKXTDM,MKNBMC,MKWBMC,WJMC00,b.QDL000,b.QDFF00,SXTQD0 ");
                sql.Append("from XT_CDBM00 a left join XT_XTMK00 b ")
                   .Append(" on a.MKDM00=b.MKDM00");
                List<OracleParameter> oralist = new List<OracleParameter>();
                // For MedicalSystemCode.SYS_ALL no where clause is added, so menus of all systems
                // are returned and the parameter array stays empty.
                if (subSystemId != MedicalSystemCode.SYS_ALL)
                {
                    sql.Append(" where a.XTDM00=:xtdm00");
                    oralist.Add(new OracleParameter(":xtdm00", subSystemId));
                }
                // PLXH00 sets the main order. CDBH00 only breaks ties.
                sql.Append(" order by PLXH00,CDBH00");
                ds = OracleDataAccess.ExecuteDataSet(sql.ToString(), oralist.ToArray());
                // Only the first result table is read.
                DataRowCollection rows = ds.Tables[0].Rows;
                itemList = new List<MenuItemEntity>();
                foreach (DataRow row in rows)
                {
                    MenuItemEntity menuItem = new MenuItemEntity();
                    PluginEntity plugin = new PluginEntity();
                    // Convert.ToString turns DBNull into an empty string, so Trim is safe on null
                    // columns here.
                    menuItem.ItemId = Convert.ToString(row["CDBH00"]).Trim();
                    menuItem.ItemName = Convert.ToString(row["CDMC00"]).Trim();
                    menuItem.ShortCut = Convert.ToString(row["CDKJJ0"]).Trim();
                    menuItem.Level = Convert.ToString(row["CDJB00"]).Trim();
                    // SubSystemId is kept untrimmed, so any trailing space stays. OrganizeMenuData
                    // compares it with system ids as-is.
                    menuItem.SubSystemId = Convert.ToString(row["XTDM00"]);
                    // PluginId is also untrimmed. FilterMenuData compares it exactly against role
                    // rights.
                    plugin.PluginId = Convert.ToString(row["MKDM00"]);
                    plugin.SubSystemId = Convert.ToString(row["MKXTDM"]).Trim();
                    plugin.InnerName = Convert.ToString(row["MKNBMC"]).Trim();
                    plugin.FileName = Convert.ToString(row["WJMC00"]).Trim();
                    // The menu row's own class (aliased CDQDL0) takes priority over the module's.
                    // Example: CDQDL0 "X" with an empty CDQDFF gives class "X" and method "Show".
                    // An empty CDQDL0 gives the module's QDL000 and QDFF00 unchanged, with no
                    // "Show" default.
                    if (Convert.ToString(row["CDQDL0"]).Trim() != "")
                    {
                        plugin.InvokeClass = Convert.ToString(row["CDQDL0"]).Trim();
                        plugin.InvokeMethod = Convert.ToString(row["CDQDFF"]).Trim();
                        if (plugin.InvokeMethod == "")
                        {
                            plugin.InvokeMethod = "Show";
                        }
                    }
                    else
                    {
                        plugin.InvokeClass = Convert.ToString(row["QDL000"]).Trim();
                        plugin.InvokeMethod = Convert.ToString(row["QDFF00"]).Trim();
                    }
                    // SXTQD0 and CDCS00 come from different tables of the join. A menu without a
                    // module still yields empty strings here.
                    plugin.InvokeWithSystem = Convert.ToString(row["SXTQD0"]).Trim();
                    plugin.MenuCode = Convert.ToString(row["CDBH00"]).Trim();
                    plugin.Paras = Convert.ToString(row["CDCS00"]).Trim();
                    menuItem.PlugIn = plugin;
                    itemList.Add(menuItem);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, so callers never receive a null list from this
                // method.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return itemList;
        }


        /// <summary>
        /// 获取菜单项集合
        /// 取菜单信息增加power_制度配置参数是否启用功能列表定制权限控制
        /// </summary>
        /// <param name="ssxtdm">系统Id</param>
        /// <param name="ygbh00">员工ID</param>
        /// <param name="jhgnid">功能Id</param>
        /// <param name="gnlx00">功能类型</param>
        /// <returns>菜单项集合</returns>
        public List<MenuItemEntity> GetMenuDataByPt_jhgnhb(string ssxtdm, string ygbh00, string jhgnid, string gnlx00)
        {
            // All four arguments are optional: each null argument skips its filter clause. Unlike
            // GetMenuData, a null ssxtdm is allowed.
            DataSet ds = null;
            StringBuilder sql = new StringBuilder();
            List<MenuItemEntity> itemList = null;

            // 加入空格，否则在比较时会把substring( '系统bianma ',1, 2)用trim去掉空格后，就会是'系统'，导致数据查询不出来
            if (ssxtdm != null && ssxtdm.Length == 1)
                ssxtdm = ssxtdm + " ";

            try
            {
                // The where clause already holds the (+) outer-join conditions to PT_JHGNPX, so
                // every later filter starts with " and". Rows without a PT_JHGNPX entry are still
                // returned.
                sql.Append(
                    "SELECT t.GNID00,T.JHGNID,t.JHGNMC, t.LM0000, t.FFM000, t.SFYX00, t.XTDM00, t.SSXTDM, t.GNLX00, t.SQSXS0, t.BT0000, t.GNBM00, t.WJMC00, t.CDJB00, t.QDBZ00, t.MKDM00, t.TBSYH0, t.SFCDGN, t.CRCS00 FROM pt_jhgnhb t,PT_JHGNPX s where t.jhgnid=s.jhgnid(+) and t.ssxtdm=s.ssxtdm(+)  "
                );
                List<OracleParameter> oralist = new List<OracleParameter>();

                // A function passes if any one of four conditions holds. The employee has a role
                // granting it in pt_jsgnb0, matched on jhgnid and ssxtdm. Its SQSXS0 is '0'. The
                // employee has any role whose jslx00 is '1' in pt_jsb000. Or pt_yggngl holds a
                // personal grant for it.
                if (ygbh00 != null)
                {
                                 
                    sql.Append(" and (exists(select 1 from pt_jsygb0 b,pt_jsgnb0 c where t.jhgnid=c.jhgnid ");
                    sql.Append("         and t.ssxtdm=c.ssxtdm and b.jsid00=c.jsid00 and b.ygbh00= :ygbh00 ) ");
                    //取数据，没配置权限的给予权限
                    sql.Append("      or t.SQSXS0='0'  ");
                    sql.Append("      or exists(select 1 from pt_jsygb0 b,pt_jsb000 c ");
                    sql.Append("      where b.jsid00=c.jsid00 and b.ygbh00= :ygbh00 and c.jslx00='1') ");
                    //个人权限
                    sql.Append("      or exists(select 1 from pt_yggngl b where t.jhgnid=b.jhgnid ");
                    sql.Append("         and t.ssxtdm=b.ssxtdm  and b.ygbh00= :ygbh00 ) ");
                    sql.Append("     ) ");
                    // One :ygbh00 parameter is added, and all three references to it bind to it by
                    // name.
                    oralist.Add(new OracleParameter(":ygbh00", ygbh00));
                }
                if(jhgnid!=null)
                {
                    sql.Append(" and  T.JHGNID = :jhgnid");
                    oralist.Add(new OracleParameter(":jhgnid", jhgnid));
                }
                if (ssxtdm !=null)
                {
                    sql.Append(" and  T.SSXTDM = :ssxtdm ");
                    oralist.Add(new OracleParameter(":ssxtdm", ssxtdm));

                }
                if (gnlx00 != null)
                {
                    sql.Append(" and T.GNLX00 = :gnlx00 ");
                    oralist.Add(new OracleParameter(":gnlx00", gnlx00));
                }
                // Only rows with SFYX00 '1' are returned, whatever the other filters are.
                sql.Append(" and  T.SFYX00='1' ");
                // decode uses PT_JHGNPX.pxgnbm when present and otherwise falls back to gnbm00.
                // plxh00 breaks ties.
                sql.Append(" order by decode(s.pxgnbm,null,t.gnbm00,s.pxgnbm),s.plxh00 ");
                ds = OracleDataAccess.ExecuteDataSet(sql.ToString(), oralist.ToArray());
                DataRowCollection rows = ds.Tables[0].Rows;
                itemList = new List<MenuItemEntity>();
                foreach (DataRow row in rows)
                {
                    MenuItemEntity menuItem = new MenuItemEntity();
                    PluginEntity plugin = new PluginEntity();
                    // ItemId comes from GNBM00 here, so OrganizeMenuData's prefix nesting works on
                    // GNBM00 codes. ShortCut and InnerName are not set on this path.
                    menuItem.ItemId = Convert.ToString(row["GNBM00"]).Trim();
                    menuItem.ItemName = Convert.ToString(row["JHGNMC"]).Trim();
                    menuItem.Level = Convert.ToString(row["CDJB00"]).Trim();
                    menuItem.SubSystemId = Convert.ToString(row["SSXTDM"]);
                    plugin.PluginId = Convert.ToString(row["JHGNID"]);
                    plugin.SubSystemId = Convert.ToString(row["SSXTDM"]).Trim();
                    plugin.FileName = Convert.ToString(row["WJMC00"]).Trim();
                    // Both branches read LM0000 and FFM000. The only difference is that "Show"
                    // becomes the default method when a class name is present.
                    if (Convert.ToString(row["LM0000"]).Trim() != "")
                    {
                        plugin.InvokeClass = Convert.ToString(row["LM0000"]).Trim();
                        plugin.InvokeMethod = Convert.ToString(row["FFM000"]).Trim();
                        if (plugin.InvokeMethod == "")
                        {
                            plugin.InvokeMethod = "Show";
                        }
                    }
                    else
                    {
                        plugin.InvokeClass = Convert.ToString(row["LM0000"]).Trim();
                        plugin.InvokeMethod = Convert.ToString(row["FFM000"]).Trim();
                    }
                    plugin.GNLX00 = Convert.ToString(row["GNLX00"]).Trim();
                    plugin.SFCDGN = Convert.ToString(row["SFCDGN"]).Trim();
                    plugin.InvokeWithSystem = Convert.ToString(row["QDBZ00"]).Trim();
                    plugin.MenuCode = Convert.ToString(row["GNBM00"]).Trim();
                    plugin.JHGNID = Convert.ToString(row["JHGNID"]).Trim();
                    // CRCS00 is copied into both Paras and Crcs00.
                    plugin.Paras = Convert.ToString(row["CRCS00"]).Trim();
                    plugin.Crcs00 = Convert.ToString(row["CRCS00"]).Trim();
                    
                    menuItem.PlugIn = plugin;
                    itemList.Add(menuItem);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return itemList;
        }
        /// <summary>
        /// 获取菜单项集合
        /// </summary>
        /// <param name="subSystemId">系统Id</param>
        /// <param name="itemNames">菜单项名称</param>
        /// <returns>菜单项集合</returns>
        public List<MenuItemEntity> GetMenuItemList(string subSystemId, List<string> itemNames)
        {
            // Same flow as the single-argument overload, but only the named menu items are loaded.
            List<MenuItemEntity> itemList = GetMenuData(subSystemId, itemNames);
            itemList = FilterMenuData(itemList);
            return itemList;

        }
        /// <summary>
        /// 根据菜单项名称获取菜单项集合
        /// </summary>
        /// <param name="subSystemId">系统Id</param>
        /// <param name="itemNames">菜单项名称</param>
        /// <returns>菜单项集合</returns>
        public List<MenuItemEntity> GetMenuData(string subSystemId, List<string> itemNames)
        {
            // Shares row mapping with GetMenuData(string). A null subSystemId throws at the Length
            // check.
            DataSet ds = null;
            StringBuilder sql = new StringBuilder();
            List<MenuItemEntity> itemList = null;

            // 加入空格，否则在比较时会把substring( '系统bianma ',1, 2)用trim去掉空格后，就会是'系统'，导致数据查询不出来
            if (subSystemId.Length == 1)
                subSystemId = subSystemId + " ";

            try
            {
                sql.Append("select a.XTDM00,CDBH00,CDMC00,CDKJJ0,CDJB00,CDCS00,a.QDL000 as CDQDL0,a.QDFF00 as CDQDFF,a.MKDM00,b.XTDM00 as MKXTDM,MKNBMC,MKWBMC,WJMC00,b.QDL000,b.QDFF00,SXTQD0 ");
                sql.Append("from XT_CDBM00 a left join XT_XTMK00 b ")
                   .Append(" on a.MKDM00=b.MKDM00");
                List<OracleParameter> oralist = new List<OracleParameter>();
                if (subSystemId != MedicalSystemCode.SYS_ALL)
                {
                    sql.Append(" where a.XTDM00=:xtdm00");
                    oralist.Add(new OracleParameter(":xtdm00", subSystemId));

                    // The name filter is built only inside the single-system branch. With SYS_ALL,
                    // itemNames is ignored and every menu is returned.
                    StringBuilder itemNamesBuilder = new StringBuilder();
                    foreach (string item in itemNames)
                    {
                        // Parameter names are numbered from oralist.Count, and :xtdm00 is already
                        // at index 0. Names ["A","B"] produce " and (  CDMC00 = :cdmc1 or CDMC00 =
                        // :cdmc2 ) ".
                        string paraName = ":cdmc" + oralist.Count;
                        // An empty builder marks the first term, which gets no leading "or".
                        if (string.IsNullOrEmpty(itemNamesBuilder.ToString().Trim()))
                        {
                            itemNamesBuilder.Append(" CDMC00 = " + paraName);
                        }
                        else
                        {
                            itemNamesBuilder.Append(" or CDMC00 = " + paraName);
                        }
                        // Each name is trimmed before binding, but CDMC00 is compared untrimmed in
                        // SQL. A null itemNames throws at the foreach.
                        oralist.Add(new OracleParameter(paraName, item.Trim()));
                    }

                    // An empty itemNames adds no name clause, so every menu of the system is
                    // returned.
                    if (!string.IsNullOrEmpty(itemNamesBuilder.ToString().Trim()))
                    {
                        sql.Append(" and ( ").Append(itemNamesBuilder.ToString()).Append(" ) ");
                    }

                }
                // Unlike GetMenuData(string), the order here is by CDBH00 alone, not by PLXH00
                // first.
                sql.Append(" order by CDBH00");
                ds = OracleDataAccess.ExecuteDataSet(sql.ToString(), oralist.ToArray());
                DataRowCollection rows = ds.Tables[0].Rows;
                itemList = new List<MenuItemEntity>();
                foreach (DataRow row in rows)
                {
                    MenuItemEntity menuItem = new MenuItemEntity();
                    PluginEntity plugin = new PluginEntity();
                    menuItem.ItemId = Convert.ToString(row["CDBH00"]).Trim();
                    menuItem.ItemName = Convert.ToString(row["CDMC00"]).Trim();
                    menuItem.ShortCut = Convert.ToString(row["CDKJJ0"]).Trim();
                    menuItem.Level = Convert.ToString(row["CDJB00"]).Trim();
                    menuItem.SubSystemId = Convert.ToString(row["XTDM00"]);
                    plugin.PluginId = Convert.ToString(row["MKDM00"]);
                    plugin.SubSystemId = Convert.ToString(row["MKXTDM"]).Trim();
                    plugin.InnerName = Convert.ToString(row["MKNBMC"]).Trim();
                    plugin.FileName = Convert.ToString(row["WJMC00"]).Trim();
                    if (Convert.ToString(row["CDQDL0"]).Trim() != "")
                    {
                        plugin.InvokeClass = Convert.ToString(row["CDQDL0"]).Trim();
                        plugin.InvokeMethod = Convert.ToString(row["CDQDFF"]).Trim();
                        if (plugin.InvokeMethod == "")
                        {
                            plugin.InvokeMethod = "Show";
                        }
                    }
                    else
                    {
                        plugin.InvokeClass = Convert.ToString(row["QDL000"]).Trim();
                        plugin.InvokeMethod = Convert.ToString(row["QDFF00"]).Trim();
                    }
                    plugin.InvokeWithSystem = Convert.ToString(row["SXTQD0"]).Trim();
                    plugin.MenuCode = Convert.ToString(row["CDBH00"]).Trim();
                    plugin.Paras = Convert.ToString(row["CDCS00"]).Trim();
                    menuItem.PlugIn = plugin;
                    itemList.Add(menuItem);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return itemList;
        }
        /// <summary>
        /// 将菜单信息按系统和菜单项级别结构化
        /// </summary>
        /// <param name="itemList">菜单项集合</param>
        /// <returns>系统集合</returns>
        public List<MedicalSystemEntity> OrganizeMenuData(List<MenuItemEntity> itemList)
        {
            // Items are nested by mutating the entities of itemList themselves. SubItemList and
            // IsLeaf are set on them, so the same objects become shared between the flat list and
            // the tree.
            List<MedicalSystemEntity> systemList = null;
            try
            {
                SystemHandler systemHandler = new SystemHandler();
                // Which systems receive trees is decided by SystemHandler for
                // MedicalSystemCode.SYS_RESIDENT, not by the systems present in itemList.
                systemList = systemHandler.GetMedicalSystemInfo(MedicalSystemCode.SYS_RESIDENT);

                //第一级菜单项
                foreach (MedicalSystemEntity medicalSystemEntity in systemList)
                {
                    MedicalSystemEntity subsys = medicalSystemEntity;
                    // Each system's MenuItemList is replaced, so earlier lists on these entities
                    // are discarded.
                    subsys.MenuItemList = new List<MenuItemEntity>();

                    foreach (MenuItemEntity tempItem in itemList)
                    {
                        // Level is compared as the string "1". Items whose Level is not "1" to
                        // "4", or that have no matching parent, never enter the tree.
                        if (tempItem.Level == "1" &&
                            tempItem.SubSystemId == subsys.SystemId)
                        {
                            subsys.MenuItemList.Add(tempItem);
                            continue;
                        }
                    }
                }
                //第2，3，4级菜单项
                foreach (MedicalSystemEntity subsys in systemList)
                {
                    foreach (MenuItemEntity item in subsys.MenuItemList)
                    {
                        // A child belongs to a parent when its Level is one deeper, its ItemId
                        // starts with the parent's ItemId and SubSystemId is equal. Example:
                        // parent "01" gets "0101" and "0102", and "0101" gets "010101".
                        item.SubItemList = new List<MenuItemEntity>();

                        ///找2级子菜单
                        foreach (MenuItemEntity tempItem in itemList)
                        {
                            if (tempItem.Level == "2" &&
                                tempItem.ItemId.StartsWith(item.ItemId) &&
                                tempItem.SubSystemId == item.SubSystemId)
                            {
                                item.SubItemList.Add(tempItem);
                                // IsLeaf is only ever set to false here. Childless items keep
                                // whatever IsLeaf value they already had.
                                item.IsLeaf = false;
                                ///找3级子菜单
                                tempItem.SubItemList = new List<MenuItemEntity>();
                                foreach (MenuItemEntity tempItem1 in itemList)
                                {
                                    if (tempItem1.Level == "3" &&
                                    tempItem1.ItemId.StartsWith(tempItem.ItemId) &&
                                    tempItem1.SubSystemId == tempItem.SubSystemId)
                                    {
                                        tempItem.SubItemList.Add(tempItem1);
                                        tempItem.IsLeaf = false;
                                        ///找4级子菜单
                                        tempItem1.SubItemList = new List<MenuItemEntity>();
                                        // Level 4 is the deepest level searched. Level 4 items get
                                        // no SubItemList from this method.
                                        foreach (MenuItemEntity tempItem2 in itemList)
                                        {
                                            if (tempItem2.Level == "4" && 
                                            tempItem2.ItemId.StartsWith(tempItem1.ItemId)
                                             && tempItem2.SubSystemId == tempItem1.SubSystemId)
                                            {
                                                tempItem1.SubItemList.Add(tempItem2);
                                                tempItem1.IsLeaf = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Rethrown without logging, unlike the data-access methods above.
                throw ex;
            }
            return systemList;
        }
  
        /// <summary>
        /// 对菜单项进行排序
        /// </summary>
        /// <param name="menuItemEntity">菜单项</param>
        private void SortSystemMenuData(MenuItemEntity menuItemEntity)
        {


            // Sorts three levels: the direct children, then the children of non-leaf children,
            // then one level further. The first list must be non-null.
            List<MenuItemEntity> menuitemlist = menuItemEntity.SubItemList;

            menuitemlist.Sort(delegate(MenuItemEntity tempItem1, MenuItemEntity tempItem2)
            {
                // string.CompareTo uses a culture-sensitive comparison of ItemId, so "0102" sorts
                // before "0110".
                return tempItem1.ItemId.CompareTo(tempItem2.ItemId);
            });


            foreach (MenuItemEntity menuitem1 in menuitemlist)
            {
                if (!menuitem1.IsLeaf)
                {
                    List<MenuItemEntity> list1 = menuitem1.SubItemList;
                    if (list1 != null) list1.Sort(delegate(MenuItemEntity tempItem1, MenuItemEntity tempItem2)
                    {
                        return tempItem1.ItemId.CompareTo(tempItem2.ItemId);
                    });

                    
                    foreach (MenuItemEntity menuitem2 in list1)
                    {
                        if (!menuitem2.IsLeaf)
                        {
                            List<MenuItemEntity> list2 = menuitem2.SubItemList;
                            if (list2 != null) list2.Sort(delegate(MenuItemEntity tempItem1, MenuItemEntity tempItem2)
                            {
                                return tempItem1.ItemId.CompareTo(tempItem2.ItemId);
                            });
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 根据用户角色过滤菜单项
        /// </summary>
        /// <param name="itemList">菜单项集合</param>
        /// <returns>过滤后的菜单项集合</returns>
        private List<MenuItemEntity> FilterMenuData(List<MenuItemEntity> itemList)
        {
            // User id 99999 skips all role checks, and the list comes back unchanged.
            if (SystemUtil.LoginUser.UserId == 99999)//如果登录管理员，将所有菜单显示出来
            {
                return itemList;
            }
            else
            {
                List<RoleEntity> roleList = SystemUtil.LoginUser.RoleList;

                List<int> deleteFlag = new List<int>();
                // A non-admin user with no roles throws. An empty menu list is never returned
                // silently in that case.
                if (roleList == null || roleList.Count == 0)
                {
                    throw new Exception("用户没有任何角色");
                }

                // Rights from all roles are merged into one list, so duplicates across roles are
                // harmless.
                List<RoleRightEntity> allRoleRightList = new List<RoleRightEntity>();
                foreach (RoleEntity role in roleList)
                {
                    allRoleRightList.AddRange(role.RightList);
                }

                for (int i = 0; i < itemList.Count; i++)
                {
                    MenuItemEntity menu = itemList[i];
                    bool exist = false;

                    string pluginId = menu.PlugIn.PluginId;
                    foreach (RoleRightEntity rr in allRoleRightList)
                    {
                        // A blank plugin id keeps the item, for example a menu with no module.
                        // That check sits inside the loop, though, so if the merged rights list is
                        // empty, even blank-plugin items are removed.
                        if (pluginId.Trim() == "" || pluginId == rr.PlugInId)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        deleteFlag.Add(i);
                    }
                }
                // Indices were collected in ascending order and are removed from highest to
                // lowest, so pending indices do not shift. Example: for deletions [1,3] in five
                // items, index 3 goes first, then index 1.
                for (int i = deleteFlag.Count - 1; i >= 0; i--)
                {
                    itemList.RemoveAt(deleteFlag[i]);
                }
                return itemList;
            }
        }
        /// <summary>
        /// 获取子系统插件
        /// </summary>
        /// <param name="pluginId">插件Id</param>
        /// <returns>插件</returns>
        public PluginEntity GetPlugin(string pluginId)
        {
            // Looks up a single module row by MKDM00. When no row matches, it returns a new empty
            // PluginEntity, not null.
            DataSet ds = null;
            StringBuilder sql = new StringBuilder();
            PluginEntity plugin = new PluginEntity();
            try
            {
                sql.Append("select MKDM00,MKNBMC,XTDM00,MKWBMC,WJMC00,QDL000,QDFF00,SXTQD0 from XT_XTMK00 where MKDM00=:mkdm00");
                ds = OracleDataAccess.ExecuteDataSet(sql.ToString(), new OracleParameter[] { new OracleParameter(":mkdm00", pluginId) });
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is used. PluginId and SubSystemId are left untrimmed.
                    DataRow row = ds.Tables[0].Rows[0];
                    plugin.PluginId = Convert.ToString(row["MKDM00"]);
                    plugin.SubSystemId = Convert.ToString(row["XTDM00"]);
                    plugin.InnerName = Convert.ToString(row["MKNBMC"]).Trim();
                    plugin.Name = Convert.ToString(row["MKWBMC"]).Trim();
                    plugin.FileName = Convert.ToString(row["WJMC00"]).Trim();
                    plugin.InvokeClass = Convert.ToString(row["QDL000"]).Trim();
                    plugin.InvokeMethod = Convert.ToString(row["QDFF00"]).Trim();
                    plugin.InvokeWithSystem = Convert.ToString(row["SXTQD0"]).Trim();
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return plugin;
        }

    
        /// <summary>
        /// 获取消息提醒
        /// </summary>
        /// <param name="depid"></param>
        /// <returns></returns>
        public DataTable GetMessage(string depid, int jsygbh, string NoticeIds)
        {
            // Returns unexpired notices for the current system, aimed at the department or
            // employee, that the employee has not logged as read. An empty depid returns null
            // without querying.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            if (string.IsNullOrEmpty(depid))
            {
                return null;
            }

            string ksbz = "";
            string jsygbh1 = "";
            List<OracleParameter> paras = new List<OracleParameter>();
            paras.Add(new OracleParameter(":depid", depid));
            if (!string.IsNullOrEmpty(NoticeIds))
            {
                // NoticeIds must end with one separator character, which is dropped before
                // splitting. Example: "'a','b'," becomes ids "a" and "b" after the quotes are
                // trimmed, bound as :xxbh0 and :xxbh1.
                string[] ids = NoticeIds.Substring(0, NoticeIds.Length - 1).Split(',');
                List<string> paraNames = new List<string>();
                for (int i = 0; i < ids.Length; i++)
                {
                    string paraName = ":xxbh" + i;
                    paraNames.Add(paraName);
                    paras.Add(new OracleParameter(paraName, ids[i].Trim().Trim('\'')));
                }
                // ksbz is placed inside the not-exists subquery. With NoticeIds given, a read-log
                // entry hides only notices whose XXBH00 is in that list.
                ksbz = " and a.XXBH00 in (" + string.Join(",", paraNames) + ")";
            }
            
            // yxq000 is compared as YYYYMMDD text against today. XXXZ00 '1' matches system '-1' or
            // the current system, and '0' matches only the current system. Wrapping in commas
            // makes ",5," match inside ",3,5,7," but not ",15,". decode picks the employee for
            // fsdx00 '2' and the department for '0'. Any other value yields null, so that test
            // fails, and fsdx00 = 3 always passes.
            strSql.Append(@"SELECT XH0000, XTDM00, CZYKSM, CZRQ00, XXNR00,XXXZ00,XXBH00,XXGLLX,XXGLBZ,JSKSBH,BRID00 
  FROM VW_HT_XTTSXX_DZBL a
 where yxq000 >= TO_CHAR(SYSDATE, 'YYYYMMDD')
   and ((XXXZ00 = '1' and (xtdm00 = '-1' OR xtdm00 = '" + Common.Util.SystemUtil.SystemCode.ToString() + @"')) or (XXXZ00 = '0' and xtdm00 = '" + Common.Util.SystemUtil.SystemCode.ToString() + @"')) and (JSKSBH IS NULL OR instr(',' || jsksbh || ',', decode(fsdx00,'2',',"+jsygbh+@",','0',',' || :depid || ',')) > 0 "+jsygbh1 +@" or fsdx00 = 3) and not exists (SELECT 1 FROM xt_yhxxrz b WHERE b.xh0000 = a.xh0000  AND JSYGBH = " + jsygbh + @" " + ksbz + ") order by a.XH0000 desc");
            dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql.ToString(), paras.ToArray()).Tables[0];
            return dt;
        }

        /// <summary>
        /// 消息提醒条数
        /// </summary>
        /// <param name="depid"></param>
        /// <param name="jsygbh"></param>
        /// <returns></returns>
        public int GetMessageCount(string depid, int jsygbh)
        {
            // Counts notices with the same filter as GetMessage, minus the fsdx00 = 3 alternative
            // and any NoticeIds restriction. An empty depid returns 0.
            if (string.IsNullOrEmpty(depid))
            {
                return 0;
            }

            string jsygbh1 = "";
            string strSql = @"SELECT count(1) num
  FROM VW_HT_XTTSXX_DZBL a
 where yxq000 >= TO_CHAR(SYSDATE, 'YYYYMMDD') 
   and ((XXXZ00 = '1' and (xtdm00 = '-1' OR xtdm00 = '" + Common.Util.SystemUtil.SystemCode.ToString() + @"')) or (XXXZ00 = '0' and xtdm00 = '" + Common.Util.SystemUtil.SystemCode.ToString() + @"')) and (JSKSBH IS NULL OR instr(',' || jsksbh || ',', decode(fsdx00,'2',',"+jsygbh+@",','0',',' || :depid || ',')) > 0 "+jsygbh1+" ) and  not exists (SELECT 1 FROM xt_yhxxrz b WHERE b.xh0000 = a.xh0000  AND JSYGBH = " + jsygbh + @" ) order by a.XH0000 desc";
            DataTable dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql, new OracleParameter[] { new OracleParameter(":depid", depid) }).Tables[0];
            // count(1) returns one row. The empty checks make the method fall back to 0.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() != "")
                {
                    return int.Parse(dt.Rows[0][0].ToString());
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 将消息提醒插入数据库
        /// </summary>
        /// <returns></returns>
        public bool InsertMessage(DataRow dr, string jsksbh, string jsygbh, ref string msg)
        {
            // Writes a read-log row for notice XH0000 unless one already exists for this employee
            // (and department, if jsksbh is non-empty). The notice's ZT0000 is always set to '1'.
            bool flag = false;
            System.Collections.ArrayList ary = new System.Collections.ArrayList();
            List<OracleParameter> paras = new List<OracleParameter>();
            string sql = "select * from XT_YHXXRZ where XH0000=:xh0000 ";
            paras.Add(new OracleParameter(":xh0000", dr["XH0000"].ToString()));
            // An empty jsksbh leaves JSKSBH out of the lookup, so a log for any department counts
            // as already read.
            if (jsksbh != "")
            {
                sql = sql + " and JSKSBH =:jsksbh ";
                paras.Add(new OracleParameter(":jsksbh", jsksbh));
            }
            sql =sql+ " and jsygbh=:jsygbh";
            // A null jsygbh is bound as an empty string.
            paras.Add(new OracleParameter(":jsygbh", jsygbh ?? ""));
            DataTable dt = Common.Data.OracleDataAccess.ExecuteDataSet(sql, paras.ToArray()).Tables[0];
            if (dt == null || dt.Rows.Count == 0)
            {
                // The insert is queued only when no log row was found. The date and time come from
                // the database clock as YYYYMMDD and HH24:MI:SS.
                ary.Add(@"INSERT INTO XT_YHXXRZ(ID0000, XH0000, XTDM00, JSKSBH, JSYGBH, JSRQ00, JSSJ00) VALUES (SQ_XT_YHXXRZ_ID0000.NEXTVAL, '" + QuoteLiteral(dr["XH0000"].ToString()) + @"', '" + QuoteLiteral(dr["XTDM00"].ToString()) + "',  '" + QuoteLiteral(jsksbh) + "',  '" + QuoteLiteral(jsygbh) + @"', TO_CHAR(SYSDATE, 'YYYYMMDD'), TO_CHAR(SYSDATE, 'HH24:MI:SS'))");
            }
            ary.Add("update XT_XTTSXX set ZT0000='1' where XH0000='" + QuoteLiteral(dr["XH0000"].ToString()) + "' ");
            try
            {
                // The queued statements run as one transaction. On an exception, msg gets the
                // message and false is returned. On success, msg is left untouched.
                flag = Common.Data.OracleDataAccess.ExecuteTransaction(ary);
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return flag;
        }

        /// <summary>
        /// Doubles each single quote and maps null to empty: "a'b" becomes "a''b".
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// 根据Xxbh00提醒
        /// </summary>
        ///
        public DataTable getMessageByXxbh(string xxbh00)
        {
            // An empty xxbh00 returns null. Otherwise every view column is returned for that
            // XXBH00.
            DataTable dt = null;
            if (string.IsNullOrEmpty(xxbh00))
            {
                return null;
            }
            try
            {

                dt = Common.Data.OracleDataAccess.ExecuteDataSet("select * from VW_HT_XTTSXX_DZBL where XXBH00=:xxbh00", new OracleParameter[] { new OracleParameter(":xxbh00", xxbh00) }).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dt;
        }
        public DataTable getMessageJYWJZXX()
        {
            // Picks one of three count queries from system parameters, and later checks override
            // earlier ones. Example: with ZS_PTQYLIS "Y", ZS_Observation "Y" and XT_HISXTDBB
            // "9.0", the VW_JY_JYJGXX_ZYDZBL query wins. The result is a one-row table, not an
            // int.
            DataTable dt = null;
            try
            {
                string strSql = " Select count(1)  from VW_ZFLIS_JYWJZXX  where ZT0000='0' and MZZYBZ='1' and ( Doctorno=" + SystemUtil.LoginUser.UserId + " or KDKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + ")";
                // ZS_PTQYLIS defaults to "N" when unset, so only an explicit "Y" selects this
                // view.
                if (SystemUtil.GetSystemParameter("ZS_Observation") == "X" || SystemUtil.GetSystemParameter("ZS_Observation") == "T" || SystemUtil.GetSystemParameter("ZS_PTQYLIS", "N") == "Y")
                {
                    strSql = "select count(1) from VW_ZS_WJZTX0_ZYDZBL where  XMLX00='0' and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId + " OR KDYS00 = " + SystemUtil.LoginUser.UserId + ")";
                }
                if (SystemUtil.GetSystemParameter("ZS_Observation") == "Y" && SystemUtil.GetSystemParameter("XT_HISXTDBB") == "9.0")
                {
                    strSql = "select count(1)  from VW_JY_JYJGXX_ZYDZBL where SQKS00 = " + SystemUtil.CurrentDeptRight.DeptId;
                }

                DataSet ds = new DataSet();
                OracleDataAccess.ExecuteDataSet(strSql, ds, "wjz");
                dt = ds.Tables["wjz"];
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers get null instead of an exception.
                SystemUtil.LogError(ex, "getMessageJYWJZXX");
            }
            return dt;
        }
       
        /// <summary>
        /// 获取危急值
        /// </summary>
        /// <returns></returns>
        public DataTable GetCurrentDeptJYWJZXX()
        {
             // Returns every row of the view for the current department. Errors propagate
             // uncaught.
             DataTable dt = OracleDataAccess.ExecuteDataSet("select * from VW_ZS_WJZTX0_ZYDZBL where KDKSBH=" + SystemUtil.CurrentDeptRight.DeptId.ToString()).Tables[0];

             return dt;
        }
        public DataTable getMessageWJZXX()
        {
            DataTable dt = null;
            // Runs on SQL Server through SqlDateAccess, not Oracle. SystemUtil.zyh000s is inserted
            // directly into the IN list, so it must already be a comma-separated list of valid
            // values.
            string strSql = @"SELECT COUNT(1) FROM LIS_INSPECTION_SAMPLE A, (SELECT * FROM LIS_INSPECTION_RESULT WHERE INSPECTION_ID IN(SELECT INSPECTION_ID FROM DBO.HIS_INSPECTION WHERE INSPECTION_TYPE='危急项目报告处理') )B WHERE A.INSPECTION_ID=B.INSPECTION_ID AND  A.inpatient_id in(" + SystemUtil.zyh000s + ")";
            try
            {
                SqlDateAccess.GetConnection();
                dt = SqlDateAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dt;
        }
        public int getZFWJSPZ()
        {
            // Returns BZ0000 of the matching dictionary row as an int. It is 0 when no row exists
            // or the text is not an integer, because TryParse sets 0 on failure.
            int result = 0;
            DataTable dt = null;
            string strSql = " select  BZ0000 from bm_tyzd00 where zdmc00 = '智方危机值配置' and mc0000='刷新间隔' ";
            try
            {
                dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is read if several match.
                    int.TryParse(dt.Rows[0][0].ToString(), out result);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return result;
        }

        public DataTable getAllZFWJSPZ()
        {
            // Returns name, item and value for every active (yxbz00 '1') row of the same
            // dictionary group used by getZFWJSPZ.
            DataTable dt = new DataTable();
            string strSql = " select  ZDMC00,MC0000,BZ0000 from bm_tyzd00 where yxbz00='1'  and zdmc00 = '智方危机值配置'  ";
            try
            {
                dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];                
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dt;
        }
        public DataTable getMessageXBRXX()
        {
            DataTable dt = null;
            // Counts patients whose brzt00 starts with '2', whose sjryrq is today and whose sxys00
            // is the current user. A patient also needs no ZS_BLXX01 record outside BLZT00 '4'.
            // Today comes from the client clock, not SYSDATE.
            string strSql = @"SELECT COUNT(1) FROM zy_brxxb0 a where a.brzt00 like '2%' 
                            and not exists (select 1 from ZS_BLXX01 where zyid00=a.zyid00 and BLZT00 <> '4')
                            and a.sjryrq='" + DateTime.Now.ToString("yyyyMMdd") + @"' and a.sxys00=" + SystemUtil.LoginUser.UserId;
            try
            {
                dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception ex)
            {
                // The error is shown in a message box and null is returned.
                MessageBox.Show(ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DataTable GetBorrowedList(int userId)
        {
            // Lists BA_ZZBAGL rows in state '4' for borrower userId, with the department name from
            // the employee's department. Rows in a batch that has any ZZZT00 '6' row are excluded.
            DataTable dt = new DataTable();
            try
            {
                string strSql = @"select zz.LSH000,zz.JYGHXM,zz.JYMD00,zz.CZRQ00,zz.CZRXM0,bm.bmmc00 from BA_ZZBAGL zz 
                            join bm_ygbm00 yg on zz.jyghbh=yg.ygbh00 join bm_bmbm00 bm on bm.bmbh00=yg.bmbh00";

                // to_date gives midnight, so a record dated day D qualifies once SYSDATE passes
                // midnight at the start of day D+7.
                strSql += " where  zz.zzzt00='4' and ( SYSDATE > to_date(zz.CZRQ00, 'YYYYMMDD') + 7) and zz.jyghbh='" + userId + "' " +
                    "and not exists(select 1 from BA_ZZBAGL a where a.ZZZT00='6' and a.pch000=zz.pch000)";

                dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DataTable GetNameBackList(int userId)
        {
            DataTable dt = new DataTable();
            try
            {
                // Rows in state '3' or '5' whose czr000 equals userId.
                string strSql = "select * from ZS_JBSSMC where zt0000 in ('3','5') and czr000='" + userId + "'";

                dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DataTable GetNotReturnList(int userId)
        {
            DataTable dt = new DataTable();
            try
            {
                // Only the latest row per LSH000 by CZRQ00 is kept. It must be in state '4', more
                // than seven days past CZRQ00, with CZR000 equal to userId. row_number picks one
                // row among equal CZRQ00 values.
                string strSql = @"select * from ( 
select zz.LSH000,zz.JYGHXM,zz.JYMD00,zz.CZRQ00,zz.CZRXM0,bm.bmmc00,zz.zzzt00,zz.CZR000,row_number()  over(partition by LSH000 order by CZRQ00 desc) rn 
from BA_ZZBAGL zz join  bm_ygbm00 yg on zz.jyghbh=yg.ygbh00 join bm_bmbm00 bm on bm.bmbh00=yg.bmbh00
) t where t.rn <=1 and t.zzzt00='4' and ( SYSDATE > to_date(t.CZRQ00, 'YYYYMMDD') + 7) and t.CZR000='" + userId + "'";

                dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// 查询处方点评数据
        /// </summary>
        /// <returns></returns>
        public DataTable getMessageCFDP(int userId)
        {
            // Returns null unless system parameter ZS_SFKQYHCFDPFKXX, defaulting to "N", is "Y".
            DataTable dt = null;
            if (SystemUtil.GetSystemParameter("ZS_SFKQYHCFDPFKXX", "N") == "Y")
            {
                // The system code 'V ' is written with its trailing space, matching the
                // space-padded form of one-character codes. Rows are limited to unhandled (zt0000
                // '0') notices from the fixed operator name, for this recipient.
                string strSql = "select * from xt_xttsxx where xtdm00='V '  and zt0000='0' and czyxm0='医惠' and  jsrbh0='" + userId + "'";
                try
                {
                    dt = Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                }
                catch (Exception ex)
                {
                    SystemUtil.LogError(ex, "");
                    throw ex;
                }
            }
            return dt;
        }
    }
}
