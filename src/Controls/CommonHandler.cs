/*
 * Static helpers shared by the WinForms screens. They turn Oracle query results, service replies
 * or in-memory lists into TreeView nodes, AdvTree nodes or name/value lists. They move XML
 * documents between files and XMLType columns through a staging row in ZS_XMLLSB, open plugin
 * forms as MDI children, and convert date, time and list strings. The tree builders nest nodes by
 * sort-code prefix and need rows to arrive parents first; the patient-tree builders group
 * consecutive items, so their lists must already be sorted by department and grouping key.
 * WriteWritOrTemplate calls SaveXmlDocTemp, then its update, then RemoveXmlDocTemp, and
 * SaveXmlDocTemp takes its key from NextSequenceNumber. Most methods log caught exceptions through
 * SystemUtil.LogError and rethrow them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Medical.Common.Data;
using System.Collections;
using Medical.Entity.Common;
using Medical.Common.Util;
using com.obvivio.his.model.dto;
using com.obvivio.emr.model.emr.ext;
using com.obvivio.his.model.mobilepc.ext;
using Com.Obvivio.PubSystem.Common.Sevicetransfer;

namespace Medical.Common.Controls
{
    /// <summary>
    /// 公共控件操作类
    /// </summary>
    public class CommonHandler
    {
        /// <summary>
        /// 获取一个DataSet中的某个DataTable的指定列并创建为一个新的DataTable
        /// </summary>
        /// <param name="ds">要创建的新数据表所在的数据集</param>
        /// <param name="srcTableName">来源数据表名称</param>
        /// <param name="desTableName">要生成的新数据表名称</param>
        /// <param name="desColumns">要生成的数据表列</param>
        public static void CreateDataTable(ref DataSet ds, string srcTableName, string desTableName, string[] desColumns)
        {
            // An existing table with the target name is removed first, so calling again with the
            // same desTableName replaces that table instead of failing on a duplicate name in
            // ds.Tables.
            if (ds.Tables[desTableName] != null)
            {
                ds.Tables.Remove(desTableName);
            }

            DataTable dt = new DataTable();
            // The copy carries every column and row of the source, and columns are then pruned
            // from the copy, so the source table keeps all of its columns.
            dt = ds.Tables[srcTableName].Copy();
            dt.TableName = desTableName;
            List<int> removeDtIndexList = new List<int>();

            // Columns are matched by exact, case-sensitive name. A column named in desColumns is
            // kept, and every other column's index is recorded for removal; names in desColumns
            // that match no source column are ignored.
            for (int i = 0; i < ds.Tables[srcTableName].Columns.Count; i++)
            {
                DataColumn dc = ds.Tables[srcTableName].Columns[i];
                // removeFlag turns true when the column is found in desColumns, which is the case
                // where the column is kept.
                bool removeFlag = false;

                foreach (string desColumnName in desColumns)
                {
                    if (dc.ColumnName == desColumnName)
                    {
                        removeFlag = true;

                        break;
                    }
                }

                if (!removeFlag)
                {
                    removeDtIndexList.Add(i);
                }
            }

            // Indexes are removed from the highest down so that earlier removals don't shift
            // positions still waiting to be removed. The copy has the same column order as the
            // source, so source indexes are valid here. Example: keeping only column 1 of 3
            // records [0, 2]; removing 2 and then 0 leaves just the kept column.
            for (int i = removeDtIndexList.Count - 1; i >= 0; i--)
            {
                dt.Columns.RemoveAt(removeDtIndexList[i]);
            }

            // The pruned copy is added under desTableName. If no source column was listed, the new
            // table has no columns, but the copied rows are not removed.
            ds.Tables.Add(dt);
        }

        /// <summary>
        /// 生成一棵树
        /// </summary>
        /// <param name="tableName">表名，可以为一张表名称，也可以为多表的联合查询语句</param>
        /// <param name="idField">Id列</param>
        /// <param name="nameField">Name列</param>
        /// <param name="sortField">Sort列</param>
        /// <param name="whereAndOrderClause">附加的Where子句和Order by子句</param>
        /// <param name="rootId">根节点的Id</param>
        /// <param name="rootName">根节点的Name</param>
        /// <param name="showId"></param>
        /// <param name="notLeafMenu">非末级菜单</param>
        /// <param name="leafMenu">末级菜单</param>
        /// <returns>树的根节点对象</returns>
        public static TreeNode CreateTree(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, string rootName, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu)
        {
            TreeNode rootNode = new TreeNode();

            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;

            // The query reads the id, name and sort columns. tableName may be a join expression,
            // and whereAndOrderClause is appended verbatim, so the caller writes the where and
            // order by keywords and must order the rows so that a parent's sort code comes before
            // its children's.
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);

            // The sort column is selected separately only when it differs from the id column; when
            // the two are equal, the id value also serves as the sort code.
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }

            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);

            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                DataRowCollection drcRows = ds.Tables[0].Rows;
                DataRow drItem = null;
                int rowsCount = drcRows.Count;
                string id = "";
                string name = "";
                string sort = "";

                // Nodes are keyed by row position because the nesting pass below works on query
                // order, not on ids.
                Dictionary<int, TreeNode> treeNodes = new Dictionary<int, TreeNode>();

                for (int i = 0; i < rowsCount; i++)
                {
                    drItem = drcRows[i];

                    id = Convert.ToString(drItem[idField]).Trim();
                    name = Convert.ToString(drItem[nameField]).Trim();
                    // Each node's Name holds the trimmed sort code used for nesting, and its Tag
                    // holds the trimmed id. With showId the id is appended to the text, so name
                    // "Ward" and id "12" give "Ward_12".
                    sort = Convert.ToString(drItem[sortField]).Trim();

                    TreeNode newNode = new TreeNode();
                    newNode.Text = name;
                    if (showId)
                    {
                        newNode.Text = name+"_"+id;
                    }
                    newNode.Name = sort;
                    newNode.Tag = id;

                    treeNodes.Add(i, newNode);
                }

                // Each row, from the last back to the second, searches backward for the nearest
                // earlier row whose sort code is a prefix of its own, and becomes that row's
                // child. Example with codes 01, 0101, 0102, 02: 0102 and 0101 both attach under
                // 01, while 02 finds no prefix and stays parentless. The first row never gets a
                // parent. Equal codes count as a prefix, so a duplicate becomes a child of its
                // earlier twin, and an empty code is a prefix of every code.
                for (int i = rowsCount - 1; i > 0; i--)
                {
                    TreeNode nodeSmall = null;

                    treeNodes.TryGetValue(i, out nodeSmall);

                    for (int j = i - 1; j >= 0; j--)
                    {
                        TreeNode nodeBig = null;

                        treeNodes.TryGetValue(j, out nodeBig);

                        if (nodeSmall.Name.StartsWith(nodeBig.Name))
                        {
                            nodeBig.Nodes.Add(nodeSmall);

                            break;
                        }
                    }
                }

                // Children were attached while walking backward, so each child list is in reverse
                // query order. Copying, clearing and re-adding from the end restores query order,
                // turning 01's children [0102, 0101] into [0101, 0102].
                foreach (KeyValuePair<int, TreeNode> kvPair in treeNodes)
                {
                    TreeNode newNode = kvPair.Value;

                    int newNodeChildNodesCount = newNode.Nodes.Count;

                    if (newNodeChildNodesCount > 0)
                    {
                        TreeNode[] tempChildNode = new TreeNode[newNodeChildNodesCount];

                        for (int i = 0; i < newNodeChildNodesCount; i++)
                        {
                            tempChildNode[i] = newNode.Nodes[i];
                        }

                        newNode.Nodes.Clear();

                        for (int i = newNodeChildNodesCount - 1; i >= 0; i--)
                        {
                            newNode.Nodes.Add(tempChildNode[i]);
                        }
                    }
                }

                // Menus are assigned only when at least one is supplied. A node with children gets
                // notLeafMenu and a node without children gets leafMenu, so a null menu leaves
                // that kind of node with no context menu.
                if (notLeafMenu != null || leafMenu != null)
                {
                    foreach (KeyValuePair<int, TreeNode> kvPair in treeNodes)
                    {
                        TreeNode newNode = kvPair.Value;

                        if (newNode.Nodes.Count > 0)
                        {
                            newNode.ContextMenuStrip = notLeafMenu;    // 末级菜单设置不同的右键菜单
                        }
                        else
                        {
                            newNode.ContextMenuStrip = leafMenu;
                        }
                    }
                }

                // The root gets text and a tag only when both rootId and rootName are non-empty;
                // otherwise it is a blank node that still holds the top-level nodes.
                if (rootId != null && rootId != "" && rootName != null && rootName != "")
                {
                    rootNode.Text = rootName;
                    rootNode.Tag = rootId;
                }

                // Every node that found no parent in the prefix pass, including the first row's
                // node, becomes a direct child of the returned root.
                foreach (KeyValuePair<int, TreeNode> kvPair in treeNodes)
                {
                    TreeNode newNode = kvPair.Value;

                    if (newNode.Parent == null)
                    {
                        rootNode.Nodes.Add(newNode);
                    }
                }

                return rootNode;
            }
            catch (Exception e)
            {
                // Query and conversion failures are logged and then rethrown, so the caller gets
                // the exception instead of a partial tree.
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 生成一棵树
        /// </summary>
        /// <param name="listTree"></param>
        /// <param name="rootId">根节点的Id</param>
        /// <param name="rootName">根节点的Name</param>
        /// <param name="showId"></param>
        /// <param name="notLeafMenu">非末级菜单</param>
        /// <param name="leafMenu">末级菜单</param>
        /// <returns>树的根节点对象</returns>
        public static TreeNode CreateTree(List<TreeEntity> listTree, string rootId, string rootName, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu)
        {
            TreeNode rootNode = new TreeNode();

            // A null list returns a root with no text, tag or children; an empty list gives the
            // same result after passing through the steps below.
            if (listTree == null)
            {
                return rootNode;
            }

            try
            {
                int rowsCount = listTree.Count;
                string id = "";
                string name = "";
                string sort = "";

                Dictionary<int, TreeNode> treeNodes = new Dictionary<int, TreeNode>();

                for (int i = 0; i < rowsCount; i++)
                {
                    // Id0000, Mc0000 and Bh0000 are trimmed, so each must be non-null. They play
                    // the id, name and sort-code roles of the query-based overload, and the list
                    // must be ordered parents first.
                    id = listTree[i].Id0000.Trim();
                    name = listTree[i].Mc0000.Trim();
                    sort = listTree[i].Bh0000.Trim();

                    TreeNode newNode = new TreeNode();
                    newNode.Text = name;
                    if (showId)
                    {
                        newNode.Text = name+"_"+id;
                    }
                    newNode.Name = sort;
                    newNode.Tag = id;

                    treeNodes.Add(i, newNode);
                }

                // Same backward prefix search as the query-based overload: each entry attaches
                // under the nearest earlier entry whose Bh0000 starts its own Bh0000, and entries
                // that match nothing stay at the top level.
                for (int i = rowsCount - 1; i > 0; i--)
                {
                    TreeNode nodeSmall = null;

                    treeNodes.TryGetValue(i, out nodeSmall);

                    for (int j = i - 1; j >= 0; j--)
                    {
                        TreeNode nodeBig = null;

                        treeNodes.TryGetValue(j, out nodeBig);

                        if (nodeSmall.Name.StartsWith(nodeBig.Name))
                        {
                            nodeBig.Nodes.Add(nodeSmall);

                            break;
                        }
                    }
                }

                // Restores list order among siblings, which the backward nesting pass reversed.
                foreach (KeyValuePair<int, TreeNode> kvPair in treeNodes)
                {
                    TreeNode newNode = kvPair.Value;

                    int newNodeChildNodesCount = newNode.Nodes.Count;

                    if (newNodeChildNodesCount > 0)
                    {
                        TreeNode[] tempChildNode = new TreeNode[newNodeChildNodesCount];

                        for (int i = 0; i < newNodeChildNodesCount; i++)
                        {
                            tempChildNode[i] = newNode.Nodes[i];
                        }

                        newNode.Nodes.Clear();

                        for (int i = newNodeChildNodesCount - 1; i >= 0; i--)
                        {
                            newNode.Nodes.Add(tempChildNode[i]);
                        }
                    }
                }

                // Non-leaf nodes get notLeafMenu and leaf nodes get leafMenu, but only when at
                // least one of the two is given.
                if (notLeafMenu != null || leafMenu != null)
                {
                    foreach (KeyValuePair<int, TreeNode> kvPair in treeNodes)
                    {
                        TreeNode newNode = kvPair.Value;

                        if (newNode.Nodes.Count > 0)
                        {
                            newNode.ContextMenuStrip = notLeafMenu;    // 末级菜单设置不同的右键菜单
                        }
                        else
                        {
                            newNode.ContextMenuStrip = leafMenu;
                        }
                    }
                }

                if (rootId != null && rootId != "" && rootName != null && rootName != "")
                {
                    rootNode.Text = rootName;
                    rootNode.Tag = rootId;
                }

                // Nodes left without a parent become the root's children, in the dictionary's
                // enumeration order.
                foreach (KeyValuePair<int, TreeNode> kvPair in treeNodes)
                {
                    TreeNode newNode = kvPair.Value;

                    if (newNode.Parent == null)
                    {
                        rootNode.Nodes.Add(newNode);
                    }
                }

                return rootNode;
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>   
        /// 生成一棵树
        /// </summary>   
        /// <param name="tableName">表名，可以为一张表名称，也可以为多表的联合查询语句</param>   
        /// <param name="idField">Id列</param>   
        /// <param name="nameField">Name列</param>   
        /// <param name="sortField">Sort列</param>
        /// <param name="whereAndOrderClause">附加的Where子句和Order by子句</param>   
        /// <param name="rootId">根节点的Id</param>   
        /// <param name="rootName">根节点的Name</param> 
        /// <param name="showId"></param>
        /// <param name="notLeafMenu">非末级菜单</param>
        /// <param name="leafMenu">末级菜单</param>
        /// <returns>树的根节点对象</returns>   
        public static DevComponents.AdvTree.Node CreateAdvTree(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, string rootName, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu)
        {
            // Builds the same prefix-nested tree as the query-based CreateTree, but from
            // DevComponents AdvTree nodes, whose menu property is ContextMenu instead of
            // ContextMenuStrip.
            DevComponents.AdvTree.Node rootNode = new DevComponents.AdvTree.Node();

            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;

            // Same query shape as CreateTree: id, name, and the sort column when it differs from
            // the id. whereAndOrderClause must order parents before children.
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);

            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }

            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);

            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                DataRowCollection drcRows = ds.Tables[0].Rows;
                DataRow drItem = null;
                int rowsCount = drcRows.Count;
                string id = "";
                string name = "";
                string sort = "";

                Dictionary<int, DevComponents.AdvTree.Node> treeNodes = new Dictionary<int, DevComponents.AdvTree.Node>();

                for (int i = 0; i < rowsCount; i++)
                {
                    drItem = drcRows[i];

                    id = Convert.ToString(drItem[idField]).Trim();
                    name = Convert.ToString(drItem[nameField]).Trim();
                    sort = Convert.ToString(drItem[sortField]).Trim();

                    DevComponents.AdvTree.Node newNode = new DevComponents.AdvTree.Node();
                    newNode.Text = name;
                    if (showId)
                    {
                        newNode.Text = name+"_"+id;
                    }
                    newNode.Name = sort;
                    newNode.Tag = id;

                    treeNodes.Add(i, newNode);
                }

                // Backward prefix search: each row becomes a child of the nearest earlier row
                // whose sort code starts its own; the first row and unmatched rows stay at the top
                // level.
                for (int i = rowsCount - 1; i > 0; i--)
                {
                    DevComponents.AdvTree.Node nodeSmall = null;

                    treeNodes.TryGetValue(i, out nodeSmall);

                    for (int j = i - 1; j >= 0; j--)
                    {
                        DevComponents.AdvTree.Node nodeBig = null;

                        treeNodes.TryGetValue(j, out nodeBig);

                        if (nodeSmall.Name.StartsWith(nodeBig.Name))
                        {
                            nodeBig.Nodes.Add(nodeSmall);

                            break;
                        }
                    }
                }

                // Reverses each child list back into query order, undoing the order produced by
                // the backward pass.
                foreach (KeyValuePair<int, DevComponents.AdvTree.Node> kvPair in treeNodes)
                {
                    DevComponents.AdvTree.Node newNode = kvPair.Value;

                    int newNodeChildNodesCount = newNode.Nodes.Count;

                    if (newNodeChildNodesCount > 0)
                    {
                        DevComponents.AdvTree.Node[] tempChildNode = new DevComponents.AdvTree.Node[newNodeChildNodesCount];

                        for (int i = 0; i < newNodeChildNodesCount; i++)
                        {
                            tempChildNode[i] = newNode.Nodes[i];
                        }

                        newNode.Nodes.Clear();

                        for (int i = newNodeChildNodesCount - 1; i >= 0; i--)
                        {
                            newNode.Nodes.Add(tempChildNode[i]);
                        }
                    }
                }

                // Leaf status decides the menu, and only when at least one menu was passed.
                if (notLeafMenu != null || leafMenu != null)
                {
                    foreach (KeyValuePair<int, DevComponents.AdvTree.Node> kvPair in treeNodes)
                    {
                        DevComponents.AdvTree.Node newNode = kvPair.Value;

                        if (newNode.Nodes.Count > 0)
                        {
                            newNode.ContextMenu = notLeafMenu;    // 末级菜单设置不同的右键菜单
                        }
                        else
                        {
                            newNode.ContextMenu = leafMenu;
                        }
                    }
                }

                // The root is labelled only when both rootId and rootName are non-empty.
                if (rootId != null && rootId != "" && rootName != null && rootName != "")
                {
                    rootNode.Text = rootName;
                    rootNode.Tag = rootId;
                }

                foreach (KeyValuePair<int, DevComponents.AdvTree.Node> kvPair in treeNodes)
                {
                    DevComponents.AdvTree.Node newNode = kvPair.Value;

                    if (newNode.Parent == null)
                    {
                        rootNode.Nodes.Add(newNode);
                    }
                }

                return rootNode;
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 获取基础数据列，以名称和值的形式返回
        /// </summary>
        /// <param name="tableName1">数据表1</param>
        /// <param name="tableName2">数据表2，格式以逗号隔开</param>
        /// <param name="nameField">名称字段</param>
        /// <param name="valueField">值字段</param>
        /// <param name="whereAndOrderClause">附加的Where子句和Order by子句，格式：Where id0000=1 Order by ...</param>
        /// <returns></returns>
        public static List<NameValueEntity> GetBasicDataByNameValue(string tableName1, string tableName2, string nameField, string valueField, string whereAndOrderClause)
        {
            // tableName1, nameField and valueField are required; a null or empty value raises an
            // Exception before any SQL is built. tableName2 and the clause are optional.
            if (tableName1 == null || tableName1 == "")
            {
                throw new Exception("参数【tableName1】不能为空-自定义错误");
            }

            if (nameField == null || nameField == "")
            {
                throw new Exception("参数【nameField】不能为空-自定义错误");
            }

            if (valueField == null || valueField == "")
            {
                throw new Exception("参数【valueField】不能为空-自定义错误");
            }

            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            List<NameValueEntity> listItem = null;

            try
            {
                // When name and value come from the same column, the column is selected once and
                // read twice below.
                if (nameField == valueField)
                {
                    sbSql.Append("select ").Append(nameField);
                }
                else
                {
                    sbSql.Append("select ").Append(nameField).Append(",").Append(valueField);
                }

                sbSql.Append(" from ").Append(tableName1);

                // tableName2 is appended after a comma, which gives a comma join; any join
                // condition has to come in whereAndOrderClause.
                if (tableName2 != null && tableName2 != "")
                {
                    sbSql.Append(",").Append(tableName2);
                }

                if (whereAndOrderClause != null && whereAndOrderClause != "")
                {
                    // 当WhereClause不为空时，格式为：where id0000 = 1 order by sort

                    if (whereAndOrderClause.Trim().ToLower().StartsWith("where"))
                    {
                        // A clause that starts with "where", ignoring case and surrounding spaces,
                        // is appended as given.
                        sbSql.Append(" ").Append(whereAndOrderClause);
                    }
                    else
                    {
                        // A clause that starts with neither "where" nor "order" gets " where "
                        // inserted ahead of it, so "id0000=1 order by mc" becomes "... where
                        // id0000=1 order by mc", while "order by mc" is appended unchanged.
                        if (!whereAndOrderClause.Trim().ToLower().StartsWith("order"))
                        {
                            sbSql.Append(" where ");
                        }

                        sbSql.Append(" ").Append(whereAndOrderClause);
                    }
                }

                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                listItem = new List<NameValueEntity>();

                // Name is the trimmed text of the name column, with a database null becoming an
                // empty string. Value keeps the raw column object, so DBNull can appear there. A
                // query with no rows returns an empty list, not null.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    NameValueEntity entity = new NameValueEntity();
                    entity.Name = Convert.ToString(dr[nameField]).Trim();
                    entity.Value = dr[valueField];

                    listItem.Add(entity);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }

            return listItem;
        }

        /// <summary>
        /// 获取序列下一个编号
        /// </summary>
        /// <returns>int</returns>
        public static int NextSequenceNumber(string sequence)
        {
            int seqNumber = 0;
            DataSet ds = null;

            try
            {
                // The sequence name is placed directly into the SQL. Selecting nextval from DUAL
                // yields one row and advances the sequence on every call.
                String strSql = "select " + sequence + ".nextval from DUAL";

                ds = OracleDataAccess.ExecuteDataSet(strSql);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The value is converted to a 32-bit int, so a sequence value above
                    // Int32.MaxValue makes Convert.ToInt32 throw OverflowException, which is
                    // logged and rethrown. If there is no row, the result stays 0.
                    seqNumber = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }

            return seqNumber;
        }

        /// <summary>
        /// 计算两个日期时间的分钟差
        /// </summary>
        /// <param name="dateTime1"></param>
        /// <param name="dateTime2"></param>
        /// <returns></returns>
        public static int GetCompareMinutes(DateTime dateTime1, DateTime dateTime2)
        {
            // The result is dateTime2 minus dateTime1 in whole minutes, built from the year,
            // day-of-year, hour and minute differences. Seconds are ignored, and the result is
            // negative when dateTime2 is earlier.
            int compareMinutes = 0;
            int dateTime1DayOfYear = dateTime1.DayOfYear;
            int dateTime2DayOfYear = dateTime2.DayOfYear;

            // Each year of difference counts as 366 days when dateTime1's year is a leap year, and
            // 365 otherwise. Example: 2023-12-31 23:00 to 2024-01-01 01:00 gives ((1*365 +
            // (1-365))*24 + (1-23))*60 + 0 = (24-22)*60 = 120.
            if (DateTime.IsLeapYear(dateTime1.Year))
            {
                compareMinutes = (((dateTime2.Year - dateTime1.Year) * 366 + (dateTime2DayOfYear - dateTime1DayOfYear)) * 24 + (dateTime2.Hour - dateTime1.Hour)) * 60 + (dateTime2.Minute - dateTime1.Minute);
            }
            else
            {
                compareMinutes = (((dateTime2.Year - dateTime1.Year) * 365 + (dateTime2DayOfYear - dateTime1DayOfYear)) * 24 + (dateTime2.Hour - dateTime1.Hour)) * 60 + (dateTime2.Minute - dateTime1.Minute);
            }

            return compareMinutes;
        }

        /// <summary>
        /// 根据字符串格式(YYYYMMDD)的日期和字符串格式(HH:MM:SS)的时间获取DateTime类型的日期和时间对象
        /// </summary>
        /// <param name="dateString">日期字符串</param>
        /// <param name="timeString">精确到秒的时间字符串</param>
        /// <returns></returns>
        public static DateTime GetDateTime(string dateString, string timeString)
        {
            // A null date returns the fixed value 2099-12-31, and so does a date string whose
            // length isn't 8 (last branch).
            if (dateString == null)
            {
                return new DateTime(2099, 12, 31);
            }
            else if (dateString.Length == 8 && timeString.Length == 8)
            {
                // timeString is read only from this point on, so it must be non-null whenever
                // dateString has 8 characters. Digits are taken from positions 0, 3 and 6,
                // skipping the separators at 2 and 5: "20240305" with "08:30:15" gives 2024-03-05
                // 08:30:15. Non-digits throw FormatException and impossible dates throw from the
                // DateTime constructor; neither is caught here.
                return new DateTime(Convert.ToInt32(dateString.Substring(0, 4)), Convert.ToInt32(dateString.Substring(4, 2)), Convert.ToInt32(dateString.Substring(6, 2)), Convert.ToInt32(timeString.Substring(0, 2)), Convert.ToInt32(timeString.Substring(3, 2)), Convert.ToInt32(timeString.Substring(6, 2)));
            }
            else if (dateString.Length == 8)
            {
                // An 8-character date with a time string of any other length gives midnight of
                // that date.
                return new DateTime(Convert.ToInt32(dateString.Substring(0, 4)), Convert.ToInt32(dateString.Substring(4, 2)), Convert.ToInt32(dateString.Substring(6, 2)));
            }
            else
            {
                return new DateTime(2099, 12, 31);
            }
        }

        /// <summary>
        /// 校验日期格式是否yyyyMMdd
        /// </summary>
        /// <param name="dateString"></param>
        /// <returns></returns>
        public static bool ValidateDate(string dateString)
        {
            try
            {
                // Only an 8-character string can pass; null and other lengths return false before
                // any parsing.
                if (dateString == null || dateString.Length != 8)
                {
                    return false;
                }


                // Any part that Convert.ToInt32 cannot parse jumps to the catch, which returns
                // false.
                int year = Convert.ToInt32(dateString.Substring(0, 4));
                int month = Convert.ToInt32(dateString.Substring(4, 2));
                int day = Convert.ToInt32(dateString.Substring(6, 2));


                // Accepted ranges are year 1900 to 2099, month 1 to 12 and day 1 to 31.
                if (year >= 1900 && year < 2100 && month > 0 && month < 13 && day > 0 && day < 32)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 校验时间格式是否HH:mm:ss
        /// </summary>
        /// <param name="timeString"></param>
        /// <returns></returns>
        public static bool ValidateTime(string timeString)
        {
            try
            {
                // Exactly 8 characters are required, as in "08:30:15".
                if (timeString == null || timeString.Length != 8)
                {
                    return false;
                }

                // Hour, minute and second are read from positions 0, 3 and 6; the characters at
                // positions 2 and 5 are not examined.
                int hour = Convert.ToInt32(timeString.Substring(0, 2));
                int minute = Convert.ToInt32(timeString.Substring(3, 2));
                int second = Convert.ToInt32(timeString.Substring(6, 2));

                // Accepted ranges are hour 0 to 23 and minute and second 0 to 59; anything that
                // cannot be parsed returns false through the catch.
                if (hour >= 0 && hour < 24 && minute >= 0 && minute < 60 && second >= 0 && second < 60)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 根据窗体类名称打开当前业务窗体
        /// </summary>
        /// <param name="mainForm">父窗口</param>
        /// <param name="pluginFileName">插件文件名</param>
        /// <param name="invokeClass">调用类，包括命名空间，如：Medical.Emr.BlSqbb</param>
        /// <param name="invokeMethod">调用方法，如：InitFormForView("1")</param>
        public static void InvokeSpecifiedWindow(Form mainForm, string pluginFileName, string invokeClass, string invokeMethod)
        {
            try
            {
                // pluginFileName is resolved relative to the application's startup folder.
                string appPath = Application.StartupPath + "\\";
                string pluginPathFileName = appPath + pluginFileName;
              
                // A missing file shows only a stop message and returns, so no exception reaches
                // the caller in this case.
                if (!System.IO.File.Exists(pluginPathFileName))
                {
                    MessageBox.Show("插件文件缺失！", "住院医生工作站", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(pluginPathFileName);        // 加载插件程序集
                // The type lookup ignores case and throws if invokeClass is not in the assembly;
                // that exception is logged and rethrown.
                Type assemblyType = assembly.GetType(invokeClass, true, true);

                // An MDI child of exactly this type means the form is already open, so it is
                // activated instead of a second one being created.
                Form[] subTipForms = mainForm.MdiChildren;
                Form currentFormOfPlugin = null;

                for (int i = 0; i < subTipForms.Length; i++)
                {
                    if (subTipForms[i].GetType() == assemblyType)
                    {
                        currentFormOfPlugin = subTipForms[i];

                        break;
                    }
                }

                if (currentFormOfPlugin == null)
                {
                    // A new instance is created with case-insensitive lookup and made an MDI child
                    // of mainForm before the named method runs on it.
                    object currentForm = assembly.CreateInstance(invokeClass, true);

                    ((Form)currentForm).MdiParent = mainForm;
                    // GetMethod is given an empty type array, so invokeMethod must name a public
                    // method with no parameters, and it is called with no arguments. The form
                    // appears only if that method shows it. A name that matches nothing leaves
                    // methodInfo null, and the Invoke call then throws.
                    System.Reflection.MethodInfo methodInfo = assemblyType.GetMethod(invokeMethod, new Type[] { });
                    methodInfo.Invoke(currentForm, null);
                }
                else
                {
                    // 激活当前窗体
                    currentFormOfPlugin.Activate();
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 将列表datalist转换成string
        /// </summary>
        /// <param name="valueList"></param>
        /// <returns></returns>
        public static string ConvertListToString(List<Object> valueList)
        {
            // Items are joined with ";" in list order, and a null list gives "". Example: [1, "a",
            // 3] gives "1;a;3". A null item adds nothing between its separators, and a ";" inside
            // a value is not escaped, so ConvertStringToList would split it.
            string result = "";

            if (valueList != null)
            {
                for(int i=0; i<valueList.Count; i++)
                {
                    if (i > 0)
                    {
                        result += ";";
                    }

                    result += valueList[i];
                }
            }

            return result;
        }

        /// <summary>
        /// 将string转换成list
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type">1-int,2-string,3-decimal</param>
        /// <returns></returns>
        public static List<Object> ConvertStringToList(string value, int type)
        {
            // Null or empty input gives an empty list.
            List<Object> result = new List<Object>();
            if (value != null && value != "")
            {
                // Splitting keeps empty segments: "1;;2" has three items, and with type 1 the
                // empty middle item makes Convert.ToInt32 throw FormatException, which this method
                // does not catch.
                string[] items = value.Split(new string[] { ";" }, StringSplitOptions.None);

                for (int i = 0; i < items.Length; i++)
                {
                    // Type 1 parses int, type 2 keeps the text and type 3 parses decimal in the
                    // current culture; any other type adds nothing and returns an empty list.
                    // Example: "3;5" with type 1 gives [3, 5].
                    if (type == 1)
                    {
                        result.Add(Convert.ToInt32(items[i]));
                    }
                    else if (type == 2)
                    {
                        result.Add(items[i]);
                    }
                    else if (type == 3)
                    {
                        result.Add(Convert.ToDecimal(items[i]));
                    }                  
                }
            }
            return result;
        }

        /// <summary>
        /// 转换日期格式
        /// </summary>
        /// <param name="dateString"></param>
        /// <param name="type">type=1,yyyyMMdd->yyyy-MM-dd; type=2,yyyy-MM-dd->yyyyMMdd</param>
        /// <returns></returns>
        public static string ConvertDateTimeStringType(string dateString, int type)
        {
            string ret = "";
            // Type 1 inserts dashes into an 8-character string: "20240305" becomes "2024-03-05".
            if (type == 1)
            {
                if (dateString != null && dateString.Length == 8)
                {
                    ret = dateString.Substring(0, 4) + "-" + dateString.Substring(4, 2) + "-" + dateString.Substring(6, 2);
                }
            }
            else if (type == 2)
            {
                // Type 2 drops the characters at positions 4 and 7 of a 10-character string:
                // "2024-03-05" becomes "20240305". Content is not validated; a wrong length or any
                // other type returns "".
                if (dateString != null && dateString.Length == 10)
                {
                    ret = dateString.Substring(0, 4) + dateString.Substring(5, 2) + dateString.Substring(8, 2);
                }
            }
            return ret;
        }

        /// <summary>
        /// 保存XML中间文档
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static int SaveXmlDocTemp(string xmlString)
        {
            StringBuilder sbSql = new StringBuilder();

            DataSet ds = null;

            try
            {
                // The staging row's key is taken from the sequence before the insert, so the
                // caller gets back an id it can use to read or delete that row.
                int id = NextSequenceNumber("SQ_ZS_XMLLSB_ID0000");
                
                sbSql.Append("insert into ZS_XMLLSB(ID0000,NR0000) values(:Id,:Content)");

                System.Data.Common.DbParameter[]  dps=new System.Data.Common.DbParameter[2];
                dps[0]=new System.Data.OracleClient.OracleParameter(":Id",id);
                
                // The content is bound with OracleType.Clob, so the whole XML text is passed as a
                // CLOB value.
                System.Data.OracleClient.OracleParameter op1=new System.Data.OracleClient.OracleParameter(":Content",System.Data.OracleClient.OracleType.Clob);
                op1.Direction = ParameterDirection.Input;
                op1.Value = xmlString;

                dps[1] = op1;

                OracleDataAccess.ExecuteNoneQuery(sbSql.ToString(),dps);
                
                // The returned id is what WriteWritOrTemplate passes to its update and then to
                // RemoveXmlDocTemp.
                return id;
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 根据ID删除表ZS_XMLLSB中对应ID的记录
        /// </summary>
        /// <param name="id"></param>
        public static void RemoveXmlDocTemp(int id)
        {
            string strSql = "";

            DataSet ds = null;

            try
            {
                // The delete runs unless system parameter ZS_WSBCSFBSCXMLLSB is "Y" (the default
                // is "N"); with "Y", staged rows stay in ZS_XMLLSB.
                if (SystemUtil.GetSystemParameter("ZS_WSBCSFBSCXMLLSB", "N") != "Y")
                {
                    strSql = "delete from ZS_XMLLSB where ID0000=:Id";

                    System.Data.Common.DbParameter[] dps = new System.Data.Common.DbParameter[1];
                    dps[0] = new System.Data.OracleClient.OracleParameter(":Id", id);

                    OracleDataAccess.ExecuteNoneQuery(strSql, dps);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 将存储在数据库Clob字段的字符串数据读入XML文档，并保存成XML文件
        /// </summary>
        /// <param name="id">记录ID,文件名称，如1.xml</param>
        /// <param name="directoryPath">目录路径</param>
        /// <param name="sort">文档类别：1-文书文档，2-病历模板文档，3-评定模板文档</param>
        public static void ReadWritOrTemplate(int id, string directoryPath, int sort)
        {
            string xmlString;

            string strSql = "";

            // sort picks the source table and XMLType column: 1 ZS_BLWS00, 2 ZS_BLMB01, 3
            // ZS_PDMB00, 4 zs_zsk000. getclobval returns the XML as text. Any other sort leaves
            // strSql empty.
            switch (sort)
            {
                case 1:
                    strSql = "select sys.xmltype.getclobval(WSNR00)  from ZS_BLWS00 where WSID00=:Id";
                    break;
                case 2:
                    strSql = "select sys.xmltype.getclobval(MBNR00)  from ZS_BLMB01 where MBID00=:Id";
                    break;
                case 3:
                    strSql = "select sys.xmltype.getclobval(MBNR00)  from ZS_PDMB00 where MBID00=:Id";
                    break;
                case 4:
                    strSql = "select sys.xmltype.getclobval(nr0000)  from zs_zsk000 where id0000=:Id";
                    break;
            }

            // The id is bound to :Id and also names the output file.
            System.Data.Common.DbParameter[] dps = new System.Data.Common.DbParameter[1];  
            dps[0] = new System.Data.OracleClient.OracleParameter(":Id", id);

            try
            {
                System.Data.IDataReader reader = OracleDataAccess.ExecuteReader(strSql, dps);
                // The result of Read is not checked, so a record with the given id must exist for
                // GetString to return its text. The reader is closed before any file work starts.
                reader.Read();
                xmlString = reader.GetString(0);
                reader.Close();

                // Writes the file <directoryPath>\<id>.xml, so id 7 gives 7.xml in that folder, in
                // UTF-8 with two-space indentation; XmlTextWriter creates the file or overwrites
                // an existing one.
                System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(directoryPath + "\\" + id.ToString() + ".xml", System.Text.Encoding.UTF8);  
                xw.Formatting = System.Xml.Formatting.Indented;  
                xw.Indentation = 2;
          
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // A null XmlResolver stops LoadXml from fetching external resources that the
                // document refers to.
                doc.XmlResolver = null;
                doc.LoadXml(xmlString);
                doc.WriteTo(xw); 
    
                // Closing flushes the writer to the file. An exception before this point skips the
                // close and is logged and rethrown.
                xw.Close();  
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 将文件目录下的XML文件转换为字符串，并存储到数据库中
        /// </summary>
        /// <param name="id"></param>
        /// <param name="directoryPath"></param>
        /// <param name="sort"></param>
        public static void WriteWritOrTemplate(int id, string directoryPath, int sort)
        {
            try
            {
                // Works in the reverse direction of ReadWritOrTemplate: it reads
                // <directoryPath>\<id>.xml and stores the content in the record with the same id,
                // using the same sort values 1 to 4.
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;

                doc.Load(directoryPath + "\\" + id.ToString() + ".xml");

                System.Xml.XmlWriterSettings set = new System.Xml.XmlWriterSettings();
                set.Encoding = System.Text.Encoding.UTF8;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                // Serializes the document into a StringBuilder. The Flush is needed because
                // XmlWriter buffers its output, and reading the builder before flushing could miss
                // text.
                System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(builder, set);
                doc.WriteContentTo(xw);
               	xw.Flush();          
                string xmlString = builder.ToString();                            

                // The XML text is first staged as a CLOB row. The update then builds the XMLType
                // value on the server from that row through tempId, so the staging insert must
                // complete before the update runs.
                int tempId=SaveXmlDocTemp(xmlString);

                string strSql = "";
                // Uses the same table mapping as ReadWritOrTemplate; with an unknown sort strSql
                // stays empty, even though the staging row has already been inserted.
                switch (sort)
                {
                    case 1:
                        strSql = "update ZS_BLWS00 set WSNR00=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where WSID00=:Id";
                        break;
                    case 2:
                        strSql = "update ZS_BLMB01 set MBNR00=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where MBID00=:Id";
                        break;
                    case 3:
                        strSql = "update ZS_PDMB00 set MBNR00=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where MBID00=:Id";
                        break;
                    case 4:
                        strSql = "update zs_zsk000 set nr0000=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where id0000=:Id";
                        break;
                }

                System.Data.Common.DbParameter[] dps = new System.Data.Common.DbParameter[2];

                dps[0] = new System.Data.OracleClient.OracleParameter(":TempId", tempId);
                dps[1] = new System.Data.OracleClient.OracleParameter(":Id", id);

                OracleDataAccess.ExecuteNoneQuery(strSql,dps);

                // Deletes the staging row after the update, subject to the system parameter
                // checked in RemoveXmlDocTemp. If the update throws, this call is skipped and the
                // staging row remains.
                RemoveXmlDocTemp(tempId);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 获取combox-list
        /// </summary>
        public static ArrayList getComboxList(string nameField, string valueField, string tablename, string wherecondition, string defaultname, string defaultvalue, int position)
        {
            try
            {
                // The query parts, the default entry and its position are packed into a DTO and
                // sent to service "HS_BACK_COMMON_00001"; building the query is left to the
                // service.
                ComboxEntityExtDTO combox = new ComboxEntityExtDTO();
                combox.NameField = nameField;
                combox.ValueField = valueField;
                combox.TableName = tablename;
                combox.WhereCondition = wherecondition;
                combox.DefaultName = defaultname;
                combox.DefaultValue = defaultvalue;
                combox.Position = position;

                ArrayList arrayList = new ArrayList();
                object retobj = GetOutPutDataFromService.GetSelectObject("HS_BACK_COMMON_00001", combox);
                // A null reply yields an empty ArrayList. Otherwise every entry must be a
                // ComboxEntityExtDTO, or the cast throws and the exception is logged and rethrown.
                if (retobj != null)
                {
                    ArrayList tempList=(ArrayList)retobj;
                    if (tempList.Count > 0)
                    {
                        NameValueEntity item = null;
                        for(int i=0; i<tempList.Count; i++)
                        {
                            ComboxEntityExtDTO dto = (ComboxEntityExtDTO)tempList[i];
                            item = new NameValueEntity();
                            // Display name and value are trimmed and null becomes "", so every
                            // Value here is a string, unlike GetBasicDataByNameValue, which keeps
                            // the raw column object.
                            if (dto.Displayname != null)
                            {
                                item.Name = dto.Displayname.Trim();
                            }
                            else
                            {
                                item.Name = "";
                            }
                            if (dto.Cmbvalue != null)
                            {
                                item.Value = dto.Cmbvalue.Trim();
                            }
                            else
                            {
                                item.Value = "";
                            }

                            arrayList.Add(item);
                        }
                    }
                }
                return arrayList;
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 获取病人信息
        /// </summary>
        public static Sp_bq_getBrxxExtDTO GetPatientBrxx(string zyhghh)
        {
            try
            {
                // zyhghh is the only input field set before calling service
                // "HS_BACK_ZYBRSZCZ_00003".
                Sp_bq_getBrxxExtDTO dtoIn = new Sp_bq_getBrxxExtDTO();//传入
                dtoIn.Zyhghh = zyhghh;

                ////获取病人信息
                object retObj = GetOutPutDataFromService.GetSelectObject("HS_BACK_ZYBRSZCZ_00003", dtoIn);
                // A null reply is replaced by a new empty DTO, so callers receive an object rather
                // than null.
                if (retObj != null)
                {
                    return (Sp_bq_getBrxxExtDTO)retObj;
                }
                return new Sp_bq_getBrxxExtDTO();
            }
            catch (Com.Obvivio.Common.Exceptions.ServiceException ex)
            {
                // ServiceException is rethrown without logging; every other exception is logged
                // first.
                throw ex;
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");

                throw e;
            }
        }

        /// <summary>
        /// 初始化Tree View
        /// </summary>
        /// <param name="treeView">Tree View</param>
        /// <param name="arrayListZybrPub">病人结果集</param>
        /// <param name="groupType">分组类型{ 0.护理(科室-医师)；1.护理(科室)；2.护理(床位分组)；3.护理(责任分组)；4.体征(科室) }</param>
        public static void InitTrvDocGroup(TreeView treeView, ArrayList arrayListZybrPub, int groupType)
        {
            // Existing nodes are removed first, so a null or empty list leaves the tree empty.
            treeView.Nodes.Clear();
            if (arrayListZybrPub != null && arrayListZybrPub.Count > 0)
            {
                // The *Sub variables hold the previous item's keys. A department or group node
                // opens only when a key differs from the previous item's key, so the list must be
                // sorted by department and grouping key, or the same key will produce several
                // nodes.
                int? dqks00 = 0;
                int? dqks00Sub = 0;
                int? yszid0 = 0;
                int? yszid0Sub = 0;
                string fjh000 = "";
                string fjh000Sub = "";
                string zrhlz0 = "";
                string zrhlz0Sub = "";

                TreeNode nodeDept = null;
                TreeNode nodeGroup = null;
                TreeNode nodeChild = null;

                int teShowCount = 0;
                int ysShowCount = 0;
                int hsShowCount = 0;
                int ksShowCount = 0;

                int cqzrCount = 0;
                int ssCount = 0;
                int qfysCount = 0;
                int gmpsvCount = 0;

                //根据分组类型实例化科室节点
                if (groupType == 1 || groupType == 2 || groupType == 3 || groupType == 4)
                {
                    // For types 1 to 4, one department node is built from the first item, and
                    // every item is placed beneath it, whatever its own Dqks00.
                    nodeDept = new TreeNode();
                    nodeDept.Text = ((Vw_bq_zybrlb_ydhlDTO)arrayListZybrPub[0]).Dqksmc;
                    nodeDept.Tag = ((Vw_bq_zybrlb_ydhlDTO)arrayListZybrPub[0]).Dqks00;
                    nodeDept.ImageKey = "dept";
                    treeView.Nodes.Add(nodeDept);
                }

                foreach (Vw_bq_zybrlb_ydhlDTO item in arrayListZybrPub)
                {
                    dqks00 = item.Dqks00;
                    yszid0 = item.Yszid0;

                    fjh000 = item.Fjh000;
                    zrhlz0 = item.Zrhlz0;

                    // Only types outside 1 to 4, such as 0, open a new top-level department node
                    // each time Dqks00 changes.
                    if (dqks00 != dqks00Sub && groupType != 1 && groupType != 2 && groupType != 3 && groupType != 4)
                    {
                        nodeDept = new TreeNode();
                        nodeDept.Text = item.Dqksmc;
                        nodeDept.Tag = item.Dqks00;
                        nodeDept.ImageKey = "dept";
                        treeView.Nodes.Add(nodeDept);
                    }

                    // With system parameter ZS_BRLBSFXSYSZ at its default "N", group nodes are
                    // built; any other value skips groups and places patients directly under the
                    // department node. The parameter is read again for placement below.
                    if (Common.Util.SystemUtil.GetSystemParameter("ZS_BRLBSFXSYSZ", "N") == "N")
                    {
                        // Type 0 opens a doctor group node on each change of Yszid0, tagged with a
                        // DoctorGroupEntity. Types 2 and 3 group by Fjh000 and Zrhlz0 as text
                        // only, and type 4 opens a sub-node on each Dqks00 change, tagged with
                        // that value.
                        if (groupType == 0 && yszid0 != yszid0Sub)
                        {
                            nodeGroup = new TreeNode();
                            nodeGroup.Text = item.Yszmc0;
                            DoctorGroupEntity entity = new DoctorGroupEntity();
                            entity.GroupId = item.Yszid0;
                            entity.GroupName = item.Yszmc0;
                            nodeGroup.Tag = entity;
                            nodeGroup.Expand();
                            nodeGroup.ImageKey = "group";
                            nodeDept.Nodes.Add(nodeGroup);
                        }
                        else if (groupType == 2 && fjh000 != fjh000Sub)
                        {
                            nodeGroup = new TreeNode();
                            nodeGroup.Text = item.Fjh000;
                            nodeGroup.ImageKey = "group";
                            nodeDept.Nodes.Add(nodeGroup);
                        }
                        else if (groupType == 3 && zrhlz0 != zrhlz0Sub)
                        {
                            nodeGroup = new TreeNode();
                            nodeGroup.Text = item.Zrhlz0;
                            nodeGroup.ImageKey = "group";
                            nodeDept.Nodes.Add(nodeGroup);
                        }
                        else if (groupType == 4 && dqks00 != dqks00Sub)
                        {
                            nodeGroup = new TreeNode();
                            nodeGroup.Text = item.Dqksmc;
                            nodeGroup.Tag = item.Dqks00;
                            nodeGroup.ImageKey = "dept";
                            nodeDept.Nodes.Add(nodeGroup);
                        }
                    }

                    // 病人节点
                    nodeChild = new TreeNode();
                    // The patient text is the trimmed Rycwh0 (empty when null), Xm0000, Zyh000 and
                    // Ryrq00 joined with "_".
                    nodeChild.Text = (item.Rycwh0 == null ? "" : item.Rycwh0.Trim()) + "_" + item.Xm0000 + "_" + item.Zyh000 + "_" + item.Ryrq00;

                    // 根据字段拼接手术提示        
                    if (item.Ssmc00 == null)
                    {
                        // These fields are normalized on the item itself, with nulls becoming "".
                        // The item later becomes the node's Tag, so code that reads the Tag sees
                        // the changed values.
                        item.Ssmc00 = "";
                    }

                    if (item.Hljbjc == null)
                    {
                        item.Hljbjc = "";
                    }

                    if (item.Zdmc00 == null)
                    {
                        item.Zdmc00 = "";
                    }

                    if (item.Hljb00 == null)
                    {
                        item.Hljb00 = "";
                    }

                    if (item.Ssts00 == null || item.Ssts00 == "")
                    {
                        item.Sstsms = "";
                    }
                    else
                    {
                        // Ssts00 must hold integer text, or Convert.ToInt32 throws. 0 gives the
                        // same-day text, a positive n gives the day-n-after text, and a negative n
                        // gives the before text with -n, so "-2" shows 2.
                        int days = Convert.ToInt32(item.Ssts00);
                        if (days == 0)
                        {
                            item.Sstsms = "手术当天";
                        }
                        else if (days > 0)
                        {
                            item.Sstsms = "术后第" + Convert.ToString(days) + "天";
                        }
                        else if (days < 0)
                        {
                            item.Sstsms = "术前" + Convert.ToString(-days) + "天";
                        }
                    }

                    // 判断是否显示护理级别统计
                    if (item.Hljb00.Trim().Contains("特"))
                    {
                        teShowCount++;
                    }
                    else if (item.Hljb00.Trim() == "一级护理")
                    {
                        ysShowCount++;
                    }
                    else if (item.Hljb00.Trim() == "二级护理")
                    {
                        hsShowCount++;
                    }
                    else if (item.Hljb00.Trim() == "三级护理")
                    {
                        ksShowCount++;
                    }

                    if (item.Ryrq00 == SystemUtil.BeginDate)
                    {
                        cqzrCount++;
                    }

                    if (item.Ssmc00 != "")
                    {
                        ssCount++;
                    }

                    if (item.Kyje00 < 0)
                    {
                        qfysCount++;
                    }

                    if (item.Brgmjl != null && item.Brgmjl != "")
                    {
                        gmpsvCount++;
                    }

                    // The patient DTO is stored as the Tag, which is how GetPatientNode recognizes
                    // patient nodes and matches them by Zyid00, Zyh000 or Rycwh0.
                    nodeChild.Tag = item;

                    // Xb0000 is trimmed, so it must be non-null. Text containing "男" gets the
                    // "man" image, and anything else gets "woman".
                    if (item.Xb0000.Trim().Contains("男"))
                    {
                        nodeChild.ImageKey = "man";
                    }
                    else
                    {
                        nodeChild.ImageKey = "woman";
                    }

                    // 将病人节点插入科室节点中
                    if (Common.Util.SystemUtil.GetSystemParameter("ZS_BRLBSFXSYSZ", "N") == "N")
                    {
                        // Type 1 puts patients directly under the department. Other types put them
                        // under the current group node, and while no group node exists yet, for
                        // example with a type outside 0 to 4, the patient node is not added.
                        if (groupType == 1)  // 如果是按科室查看，则不建立科室下的分组节点
                        {
                            nodeDept.Nodes.Add(nodeChild);
                        }
                        else
                        {
                            if (nodeGroup != null)
                            {
                                nodeGroup.Nodes.Add(nodeChild);
                            }
                        }
                    }
                    else
                    {
                        // When the parameter is not "N", patients sit directly under the
                        // department node.
                        nodeDept.Nodes.Add(nodeChild);
                    }

                    // Stores the current keys for the change checks on the next item.
                    dqks00Sub = item.Dqks00;
                    yszid0Sub = item.Yszid0;
                    fjh000Sub = item.Fjh000;
                    zrhlz0Sub = item.Zrhlz0;

                    if (groupType == 0)
                    {
                        nodeDept.Expand();
                    }
                }

                // nodeDept is the last department node created, so only that one is expanded here
                // for types other than 0.
                nodeDept.Expand();
            }

            if (treeView.Nodes.Count > 0)
            {
                // The first top-level node becomes selected, which raises the tree's selection
                // events.
                treeView.SelectedNode = treeView.Nodes[0];
            }
        }

        /// <summary>
        /// 初始化Tree View For会诊
        /// </summary>
        /// <param name="treeView">Tree View</param>
        /// <param name="arrayListZybrPub">病人结果集</param>
        /// <param name="groupType">分组类型{ 0.护理(科室-医师)；1.护理(科室)；2.护理(床位分组)；3.护理(责任分组)；4.体征(科室) }</param>
        /// <param name="flag">0-会诊，1-转科</param>
        public static void InitTrvDocGroupForHzZk(TreeView treeView, ArrayList arrayListZybrPub, int groupType, int flag)
        {
            // Unlike InitTrvDocGroup, this method does not clear treeView, so new nodes are
            // appended to whatever the tree already holds, and it does not read ZS_BRLBSFXSYSZ.
            if (arrayListZybrPub != null && arrayListZybrPub.Count > 0)
            {
                int? dqks00 = 0;
                int? dqks00Sub = 0;
                int? yszid0 = 0;
                int? yszid0Sub = 0;
                string fjh000 = "";
                string fjh000Sub = "";
                string zrhlz0 = "";
                string zrhlz0Sub = "";

                TreeNode nodeDept = null;
                TreeNode nodeGroup = null;
                TreeNode nodeChild = null;

                int teShowCount = 0;
                int ysShowCount = 0;
                int hsShowCount = 0;
                int ksShowCount = 0;

                int cqzrCount = 0;
                int ssCount = 0;
                int qfysCount = 0;
                int gmpsvCount = 0;

                //根据分组类型实例化科室节点
                if (groupType == 1 || groupType == 2 || groupType == 3 || groupType == 4)
                {
                    // For types 1 to 4, one department node is built from the first item and holds
                    // all the items.
                    nodeDept = new TreeNode();
                    nodeDept.Text = ((Vw_bq_zybrlb_ydhlDTO)arrayListZybrPub[0]).Dqksmc;
                    nodeDept.Tag = ((Vw_bq_zybrlb_ydhlDTO)arrayListZybrPub[0]).Dqks00;
                    nodeDept.ImageKey = "dept";
                    treeView.Nodes.Add(nodeDept);
                }

                //根据分组类型实例化会诊/转科/本科室
                switch (groupType)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        break;

                    default:
                        {
                            // Other types get a single header node whose text depends on flag (0
                            // or 1; any other flag leaves the text blank) and whose Tag is the
                            // string "-1". Groups from every department go under this one node.
                            nodeDept = new TreeNode();
                            if (flag == 0)
                                nodeDept.Text = "会诊病人";
                            else if (flag == 1)
                                nodeDept.Text = "转科病人";
                            nodeDept.Tag = "-1";
                            nodeDept.ImageKey = "dept";
                            treeView.Nodes.Add(nodeDept);
                            break;
                        }
                }

                foreach (Vw_bq_zybrlb_ydhlDTO item in arrayListZybrPub)
                {
                    dqks00 = item.Dqks00;

                    yszid0 = item.Yszid0;

                    fjh000 = item.Fjh000;

                    zrhlz0 = item.Zrhlz0;

                    // Group nodes open on key changes exactly as in InitTrvDocGroup, so the list
                    // must be sorted by the grouping key.
                    if (groupType == 0 && yszid0 != yszid0Sub)
                    {
                        nodeGroup = new TreeNode();
                        nodeGroup.Text = item.Yszmc0;
                        DoctorGroupEntity entity = new DoctorGroupEntity();
                        entity.GroupId = item.Yszid0;
                        entity.GroupName = item.Yszmc0;
                        nodeGroup.Tag = entity;
                        nodeGroup.Expand();
                        nodeGroup.ImageKey = "group";
                        nodeDept.Nodes.Add(nodeGroup);
                    }
                    else if (groupType == 2 && fjh000 != fjh000Sub)
                    {
                        nodeGroup = new TreeNode();
                        nodeGroup.Text = item.Fjh000;
                        nodeGroup.ImageKey = "group";
                        nodeDept.Nodes.Add(nodeGroup);
                    }
                    else if (groupType == 3 && zrhlz0 != zrhlz0Sub)
                    {
                        nodeGroup = new TreeNode();
                        nodeGroup.Text = item.Zrhlz0;
                        nodeGroup.ImageKey = "group";
                        nodeDept.Nodes.Add(nodeGroup);
                    }
                    else if (groupType == 4 && dqks00 != dqks00Sub)
                    {
                        nodeGroup = new TreeNode();
                        nodeGroup.Text = item.Dqksmc;
                        nodeGroup.Tag = item.Dqks00;
                        nodeGroup.ImageKey = "dept";
                        nodeDept.Nodes.Add(nodeGroup);
                    }

                    // 病人节点
                    nodeChild = new TreeNode();
                    // Same patient text as InitTrvDocGroup: bed, Xm0000, Zyh000 and Ryrq00 joined
                    // with "_".
                    nodeChild.Text = (item.Rycwh0 == null ? "" : item.Rycwh0.Trim()) + "_" + item.Xm0000 + "_" + item.Zyh000 + "_" + item.Ryrq00;

                    // 根据字段拼接手术提示        
                    if (item.Ssmc00 == null)
                    {
                        item.Ssmc00 = "";
                    }

                    if (item.Hljbjc == null)
                    {
                        item.Hljbjc = "";
                    }

                    if (item.Zdmc00 == null)
                    {
                        item.Zdmc00 = "";
                    }

                    if (item.Hljb00 == null)
                    {
                        item.Hljb00 = "";
                    }

                    if (item.Ssts00 == null || item.Ssts00 == "")
                    {
                        item.Sstsms = "";
                    }
                    else
                    {
                        int days = Convert.ToInt32(item.Ssts00);
                        if (days == 0)
                        {
                            item.Sstsms = "手术当天";
                        }
                        else if (days > 0)
                        {
                            item.Sstsms = "术后第" + Convert.ToString(days) + "天";
                        }
                        else if (days < 0)
                        {
                            item.Sstsms = "术前" + Convert.ToString(-days) + "天";
                        }
                    }

                    // 判断是否显示护理级别统计
                    if (item.Hljb00.Trim().Contains("特"))
                    {
                        teShowCount++;
                    }
                    else if (item.Hljb00.Trim() == "一级护理")
                    {
                        ysShowCount++;
                    }
                    else if (item.Hljb00.Trim() == "二级护理")
                    {
                        hsShowCount++;
                    }
                    else if (item.Hljb00.Trim() == "三级护理")
                    {
                        ksShowCount++;
                    }

                    if (item.Ryrq00 == SystemUtil.BeginDate)
                    {
                        cqzrCount++;
                    }

                    if (item.Ssmc00 != "")
                    {
                        ssCount++;
                    }

                    if (item.Kyje00 < 0)
                    {
                        qfysCount++;
                    }

                    if (item.Brgmjl != null && item.Brgmjl != "")
                    {
                        gmpsvCount++;
                    }

                    nodeChild.Tag = item;

                    if (item.Xb0000.Trim().Contains("男"))
                    {
                        nodeChild.ImageKey = "man";
                    }
                    else
                    {
                        nodeChild.ImageKey = "woman";
                    }

                    // 将病人节点插入科室节点中
                    if (groupType == 1)  // 如果是按科室查看，则不建立科室下的分组节点
                    {
                        nodeDept.Nodes.Add(nodeChild);
                    }
                    else
                    {
                        // Every type except 1 requires that a group node has been opened by the
                        // current or an earlier item before the first patient is placed.
                        nodeGroup.Nodes.Add(nodeChild);
                    }

                    // Stores the current keys for the change checks on the next item.
                    dqks00Sub = item.Dqks00;
                    yszid0Sub = item.Yszid0;
                    fjh000Sub = item.Fjh000;
                    zrhlz0Sub = item.Zrhlz0;

                    if (groupType == 0)
                    {
                        nodeDept.Expand();
                    }
                }

                nodeDept.Expand();
            }

            if (treeView.Nodes.Count > 0)
            {
                // Selects the first top-level node, which may be a node that was already in the
                // tree before this call.
                treeView.SelectedNode = treeView.Nodes[0];
            }
        }

        /// <summary>
        /// 根据住院ID、住院号或床位号查找病人树节点
        /// </summary>
        /// <param name="treeView">病人树</param>
        /// <param name="node">开始查找的Node，为空时从树的根节点开始</param>
        /// <param name="zyid00">住院ID</param>
        /// <param name="zyh000">住院号</param>
        /// <param name="rycwh0">床位号</param>
        /// <returns>病人树节点</returns>
        public static TreeNode GetPatientNode(TreeView treeView, TreeNode node, long? zyid00, string zyh000, string rycwh0)
        {
            TreeNode retNode = null;

            TreeNodeCollection nextLoopNodes = null;
            // A null node starts the search at the tree's top-level nodes. Otherwise only the
            // given node's descendants are searched, not the node itself.
            if (node != null)
            {
                nextLoopNodes = node.Nodes;
            }
            else
            {
                nextLoopNodes = treeView.Nodes;
            }

            foreach (TreeNode childNode in nextLoopNodes)
            {
                // Only nodes tagged with a Vw_bq_zybrlb_ydhlDTO can match. A node matches when any
                // one criterion holds: Zyid00 equals a non-null zyid00, or Zyh000 or Rycwh0 equals
                // the argument after trimming, with both sides non-null. Pass null for unwanted
                // criteria, because a bed match on one patient is returned even if a later node
                // matches by id.
                if (childNode.Tag != null && childNode.Tag is Vw_bq_zybrlb_ydhlDTO && ((zyid00 != null && ((Vw_bq_zybrlb_ydhlDTO)childNode.Tag).Zyid00 == zyid00) || (((Vw_bq_zybrlb_ydhlDTO)childNode.Tag).Zyh000 != null && zyh000 != null && ((Vw_bq_zybrlb_ydhlDTO)childNode.Tag).Zyh000.Trim() == zyh000.Trim()) || (((Vw_bq_zybrlb_ydhlDTO)childNode.Tag).Rycwh0 != null && rycwh0 != null && ((Vw_bq_zybrlb_ydhlDTO)childNode.Tag).Rycwh0.Trim() == rycwh0.Trim())))
                {
                    retNode = childNode;
                    break;
                }
                else
                {
                    // A non-matching node's children are searched before its next sibling, so the
                    // result is the first match in top-to-bottom display order; null means nothing
                    // matched.
                    if (childNode.Nodes.Count > 0)
                    {
                        TreeNode tempNode = GetPatientNode(treeView, childNode, zyid00, zyh000, rycwh0);
                        if (tempNode != null)
                        {
                            retNode = tempNode;
                            break;
                        }
                    }
                }
            }

            return retNode;
        }

        /// <summary>
        /// 初始化会诊Tree View
        /// </summary>
        /// <param name="treeView">Tree View</param>
        /// <param name="arrayListZybrPub">病人结果集</param>
        /// <param name="groupType">分组类型{ 0.护理(科室-医师)；1.护理(科室)；2.护理(床位分组)；3.护理(责任分组)；4.体征(科室) }</param>
        public static void InitTrvHzbrGroup(TreeView treeView, ArrayList arrayListZybrPub, int groupType)
        {
            treeView.Nodes.Clear();
            // Items must be Zs_brhz00ExtDTO. Top-level nodes are keyed on Hzks00, so the list
            // should be sorted by Hzks00 and then by the grouping key. An empty list leaves the
            // tree empty.
            if (arrayListZybrPub != null)
            {
                int dqks00temp = 0;
                int dqks00 = 0;
                int hzks00temp = 0;
                int hzks00 = 0;
                int yszid0temp = 0;
                int yszid0 = 0;
                string fjh000temp = "";
                string fjh000 = "";
                string zrhlz0temp = "";
                string zrhlz0 = "";

                TreeNode nodeDept = null;
                TreeNode nodeSub = null;
                TreeNode nodeChild = null;

                //按科室分组，往科室节点里面添加科室节点
                foreach (Zs_brhz00ExtDTO entityBrhzExt in arrayListZybrPub)
                {
                    // Keys are converted with Convert.ToInt32 before comparison. The trackers
                    // start at 0, so the first item's Hzks00 must convert to a non-zero value to
                    // open a node.
                    dqks00temp = Convert.ToInt32(entityBrhzExt.Dqks00);
                    hzks00temp = Convert.ToInt32(entityBrhzExt.Hzks00);
                    yszid0temp = Convert.ToInt32(entityBrhzExt.Yszid0);

                    fjh000temp = entityBrhzExt.Fjh000;
                    zrhlz0temp = entityBrhzExt.Zrhlz0;

                    // A new Hzks00 value opens a top-level node and resets all trackers, so
                    // grouping restarts inside each department. Example: Hzks00 values 5, 5, 7
                    // give two top-level nodes, and a doctor group seen under 5 is opened again
                    // under 7.
                    if (hzks00temp != hzks00)
                    {
                        nodeDept = new TreeNode();
                        nodeDept.Text = entityBrhzExt.Hzksmc;
                        nodeDept.Tag = entityBrhzExt.Hzks00;
                        nodeDept.ImageKey = "dept";
                        nodeDept.Expand();
                        treeView.Nodes.Add(nodeDept);
                        dqks00 = 0;
                        hzks00 = 0;
                        yszid0 = 0;
                        fjh000 = "";
                        zrhlz0 = "";
                    }

                    // Grouping by type follows InitTrvDocGroup, but every group node here is
                    // expanded, and type 4 sub-nodes follow Dqks00 inside each Hzks00 node.
                    if (groupType == 0 && yszid0temp != yszid0)
                    {
                        nodeSub = new TreeNode();
                        nodeSub.Text = entityBrhzExt.Yszmc0;
                        DoctorGroupEntity entity = new DoctorGroupEntity();
                        entity.GroupId = Convert.ToInt32(entityBrhzExt.Yszid0);
                        entity.GroupName = entityBrhzExt.Yszmc0;
                        nodeSub.Tag = entity;
                        nodeSub.Expand();
                        nodeSub.ImageKey = "group";
                        nodeDept.Nodes.Add(nodeSub);
                    }
                    else if (groupType == 2 && fjh000temp != fjh000)
                    {
                        nodeSub = new TreeNode();
                        nodeSub.Text = entityBrhzExt.Fjh000;
                        nodeSub.Expand();
                        nodeSub.ImageKey = "group";
                        nodeDept.Nodes.Add(nodeSub);
                    }
                    else if (groupType == 3 && zrhlz0temp != zrhlz0)
                    {
                        nodeSub = new TreeNode();
                        nodeSub.Text = entityBrhzExt.Zrhlz0;
                        nodeSub.Expand();
                        nodeSub.ImageKey = "group";
                        nodeDept.Nodes.Add(nodeSub);
                    }
                    else if (groupType == 4 && dqks00temp != dqks00)
                    {
                        nodeSub = new TreeNode();
                        nodeSub.Text = entityBrhzExt.Dqksmc;
                        nodeSub.Tag = entityBrhzExt.Dqks00;
                        nodeSub.ImageKey = "dept";
                        nodeSub.Expand();
                        nodeDept.Nodes.Add(nodeSub);
                    }

                    // 病人节点
                    nodeChild = new TreeNode();

                    string bfh = "";

                    // The bed number is shown as empty when Rycwh0 is null or holds the text
                    // "null".
                    if (entityBrhzExt.Rycwh0 != null && !entityBrhzExt.Rycwh0.Equals("null"))
                    {
                        bfh = entityBrhzExt.Rycwh0;
                    }

                    // The text starts with Sqrq00, followed by the bed, Xm0000 and Zyh000, joined
                    // with "_".
                    nodeChild.Text = entityBrhzExt.Sqrq00 + "_" + bfh + "_" + entityBrhzExt.Xm0000+ "_" + entityBrhzExt.Zyh000;

                    // The Tag is a Zs_brhz00ExtDTO, not a Vw_bq_zybrlb_ydhlDTO, so GetPatientNode
                    // does not match these nodes.
                    nodeChild.Tag = entityBrhzExt;

                    if (entityBrhzExt.Xb0000.Trim().Contains("男"))
                    {
                        nodeChild.ImageKey = "man";
                    }
                    else
                    {
                        nodeChild.ImageKey = "woman";
                    }

                    // 将病人节点插入科室节点中
                    if (groupType == 1)  // 如果是按科室查看，则不建立科室下的分组节点
                    {
                        nodeDept.Nodes.Add(nodeChild);
                    }
                    else
                    {
                        // Types other than 1 need nodeSub to have been set by the current or an
                        // earlier item.
                        nodeSub.Nodes.Add(nodeChild);
                    }

                    // Stores this item's keys for the next comparison; after a department change
                    // they replace the reset values.
                    dqks00 = Convert.ToInt32(entityBrhzExt.Dqks00);
                    hzks00 = Convert.ToInt32(entityBrhzExt.Hzks00);
                    yszid0 = Convert.ToInt32(entityBrhzExt.Yszid0);
                    fjh000 = entityBrhzExt.Fjh000;
                    zrhlz0 = entityBrhzExt.Zrhlz0;

                    if (groupType == 0)
                    {
                        nodeDept.Expand();
                    }
                }
                // Expands every level once all nodes are built.
                treeView.ExpandAll();
            }

            if (treeView.Nodes.Count > 0)
            {
                treeView.SelectedNode = treeView.Nodes[0];
            }
        }
    }
}
