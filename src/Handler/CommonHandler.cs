/*
 * Static helpers for the forms layer. They reshape DataSet tables, build WinForms and
 * DevComponents AdvTree trees from Oracle query rows, load name/value lists and read sequence
 * numbers. They also parse and check date and time strings, open MDI child forms from plugin
 * assemblies by reflection, and move XML documents between local files and Oracle XMLType columns.
 * The tree builders share one algorithm: rows become nodes in query order, each node is linked
 * under the nearest earlier row whose sort code is a prefix of its own, and children are then put
 * back into query order. Saving XML runs WriteWritOrTemplate, then SaveXmlDocTemp (which draws an
 * id from NextSequenceNumber), then an update that reads the temporary row, then RemoveXmlDocTemp.
 * Most database methods log a failure through SystemUtil.LogError and then rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 系统公共处理类
    /// </summary>
    public partial class CommonHandler
    {
        /// <summary>
        /// 根据数据集、表名称和查询列生成数据表
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <param name="srcTableName">源表名称</param>
        /// <param name="desTableName">目标表名称</param>
        /// <param name="desColumns">目标表查询列</param>
        public static void CreateDataTable(ref DataSet ds, string srcTableName, string desTableName, string[] desColumns)
        {
            // Any table already named desTableName is dropped first, because adding a second table
            // with the same name to the DataSet would throw.
            if (ds.Tables[desTableName] != null)
            {
                ds.Tables.Remove(desTableName);
            }
            DataTable dt = new DataTable();
            // Copy brings over both the schema and all rows of the source table, so the unwanted
            // columns are removed from the copy instead of the wanted ones being added.
            dt = ds.Tables[srcTableName].Copy();
            dt.TableName = desTableName;

            // Indexes are gathered against the source table. They stay valid for dt because the
            // copy keeps the same column order.
            List<int> noExistList = new List<int>();
            for (int i = 0; i < ds.Tables[srcTableName].Columns.Count; i++)
            {
                DataColumn dataColumn = ds.Tables[srcTableName].Columns[i];
                bool exist = false;
                // The match is an exact, case-sensitive name comparison. Names in desColumns that
                // the source lacks are ignored, and the order of desColumns does not change the
                // column order of the result.
                foreach (string c in desColumns)
                {
                    if (dataColumn.ColumnName == c)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    noExistList.Add(i);                    
                }
            }

            // Columns are removed from the highest index down so that each removal leaves the
            // remaining indexes unchanged. With indexes {1,3} out of 5 columns, removing 3 and
            // then 1 is correct, while removing 1 first would move the old column 4 into index 3.
            for (int i = noExistList.Count - 1; i >= 0; i--)
            { 
                dt.Columns.RemoveAt(noExistList[i]);
            }

            // The reduced table is reachable only as ds.Tables[desTableName]. The source table is
            // left untouched.
            ds.Tables.Add(dt);
        }

        /// <summary>
        /// 根据数据表名称、节点编号字段、节点名称字段、节点排序字段、查询及排序条件生成目录树
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="idField">节点编号字段</param>
        /// <param name="nameField">节点名称字段</param>
        /// <param name="sortField">节点排序字段</param>
        /// <param name="whereAndOrderClause">查询及排序条件</param>
        /// <param name="rootId">根节点编号</param>
        /// <param name="rootName">根节点名称</param>
        /// <param name="showId">是否显示编号</param>
        /// <param name="notLeafMenu">非叶节点菜单</param>
        /// <param name="leafMenu">叶节点菜单</param>
        /// <returns>目录树节点</returns>
        public static TreeNode CreateTree(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, string rootName, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu)
        {
            // This node is always returned. If rootId or rootName is empty it stays untitled with
            // a null Tag and simply holds the top-level nodes.
            TreeNode rootNode = new TreeNode();
            
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            // The select list is id, name and, when it differs from idField, the sort column, so
            // the same column is never selected twice.
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }
            // whereAndOrderClause is appended verbatim, so it must begin with "where" or "order"
            // if it is not empty. Its ordering decides how the tree is linked: a parent row has to
            // come before its children.
            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                ds = Data.OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                DataRowCollection drc = ds.Tables[0].Rows;
                DataRow dr = null;

                int count = drc.Count;
                string id = "";
                string name = "";
                string sort = "";
                Dictionary<int, TreeNode> treeMenu = new Dictionary<int, TreeNode>();
                TreeNode node;
                for (int i = 0; i < count; i++)
                {
                    dr = drc[i];
                    id = Convert.ToString(dr[idField]).Trim();
                    name = Convert.ToString(dr[nameField]).Trim();
                    // When sortField equals idField this reads the id column again, so the id
                    // itself serves as the hierarchy code.
                    sort = Convert.ToString(dr[sortField]).Trim();

                    node = new TreeNode();
                    node.Text = name;
                    if (showId)
                    {
                        node.Text = name + "_" + id;
                    }
                    // Name holds the sort code that the linking loop compares by prefix. Tag keeps
                    // the id string for callers.
                    node.Name = sort;
                    node.Tag = id;

                    // Nodes are keyed by row index so that the linking loop can look up earlier
                    // rows by position.
                    treeMenu.Add(i, node);
                }

                // Rows are walked from last to second. Each one is attached under the nearest
                // earlier row whose code is a prefix of its own code. For the codes 01, 0101,
                // 010101, 02: 010101 goes under 0101, 0101 goes under 01, and 02 matches nothing
                // and stays top-level. Row 0 never gets a parent. An empty code is a prefix of
                // every code, and a repeated code nests under its earlier duplicate.
                for (int i = count - 1; i > 0; i--)
                {
                    TreeNode childNode = null;
                    treeMenu.TryGetValue(i, out childNode);
                    for (int j = i - 1; j >= 0; j--)
                    {
                        TreeNode parentNode = null;
                        treeMenu.TryGetValue(j, out parentNode);
                        // For the table ZS_ZSKLB0, compared in upper case, no row is ever
                        // attached, so every row becomes a top-level node.
                        if (childNode.Name.StartsWith(parentNode.Name) && tableName.ToUpper() != "ZS_ZSKLB0")
                        {
                            parentNode.Nodes.Add(childNode);
                            // The break stops at the closest match, so a node goes under its
                            // deepest prefix and not under every ancestor.
                            break;
                        }
                    }
                }

                // Because linking runs from the last row backwards, each parent receives its
                // children in reverse order; this loop restores query order. For example, parent
                // 01 receives 0102 and then 0101, and after reversal it holds 0101 and then 0102.
                // The children are copied to an array first because the collection is cleared
                // before they are re-added.
                foreach (KeyValuePair<int, TreeNode> keyValue in treeMenu)
                {
                    node = keyValue.Value;
                    int nodeCount = node.Nodes.Count;
                    if (nodeCount > 0)
                    {
                        TreeNode[] tns = new TreeNode[nodeCount];
                        for (int i = 0; i < nodeCount; i++)
                        {
                            tns[i] = node.Nodes[i];
                        }
                        node.Nodes.Clear();
                        for (int i = nodeCount - 1; i >= 0; i--)
                        {
                            node.Nodes.Add(tns[i]);
                        }
                    }
                }

                // Menus are assigned only if at least one is given. A node with children gets
                // notLeafMenu and any other node gets leafMenu, which may be null.
                if (notLeafMenu != null || leafMenu != null)
                {
                    foreach (KeyValuePair<int, TreeNode> keyValue in treeMenu)
                    {
                        node = keyValue.Value;
                        if (node.Nodes.Count > 0)
                        {
                            node.ContextMenuStrip = notLeafMenu;
                        }
                        else
                        {
                            node.ContextMenuStrip = leafMenu;
                        }
                    }
                }

                // Root text and tag are set only when both rootId and rootName are non-empty.
                if (rootId != null && rootId != "" && rootName != null && rootName != "")
                {
                    rootNode.Text = rootName;
                    rootNode.Tag = rootId;
                }
                // Nodes still without a parent after linking are the top-level ones and go under
                // the root.
                foreach (KeyValuePair<int, TreeNode> keyValue in treeMenu)
                {
                    node = keyValue.Value;
                    if (node.Parent == null)
                    {
                        rootNode.Nodes.Add(node);
                    }
                }

                return rootNode;
            }
            catch (Exception ex)
            {
                // The exception is logged and then passed on to the caller, so no partial tree is
                // returned.
                SystemUtil.LogError(ex, "");       
                throw ex;
            }
        }

        /// <summary>
        /// 根据数据表名称、节点编号字段、节点名称字段、节点排序字段、查询及排序条件生成目录树
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="idField">节点编号字段</param>
        /// <param name="nameField">节点名称字段</param>
        /// <param name="sortField">节点排序字段</param>
        /// <param name="whereAndOrderClause">查询及排序条件</param>
        /// <param name="rootId">根节点编号</param>
        /// <param name="rootName">根节点名称</param>
        /// <param name="showId">是否显示编号</param>
        /// <param name="notLeafMenu">非叶节点菜单</param>
        /// <param name="leafMenu">叶节点菜单</param>
        /// <returns>目录树节点</returns>
        public static DevComponents.AdvTree.Node CreateAdvTree(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, string rootName, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu)
        {
            // This works like CreateTree but builds DevComponents AdvTree nodes. It also accepts
            // qualified field names, and it has no exception for a specific table.
            DevComponents.AdvTree.Node rootNode = new DevComponents.AdvTree.Node();

            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            // The duplicate check compares the raw strings, so "a.ID" and "ID" count as different
            // and both are selected.
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }
            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                ds = Data.OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                DataRowCollection drc = ds.Tables[0].Rows;
                DataRow dr = null;

                int count = drc.Count;
                string id = "";
                string name = "";
                string sort = "";
                Dictionary<int, DevComponents.AdvTree.Node> treeMenu = new Dictionary<int, DevComponents.AdvTree.Node>();
                DevComponents.AdvTree.Node node;
                for (int i = 0; i < count; i++)
                {
                    dr = drc[i];
                    // The result set names a column without its table prefix, so for a qualified
                    // name such as "a.ID" the row is read as dr["ID"]. Only the segment after the
                    // first dot is used.
                    if(idField.Contains("."))                    
                        id = Convert.ToString(dr[idField.Split('.')[1]]).Trim();
                    else
                        id = Convert.ToString(dr[idField]).Trim();

                    if (nameField.Contains("."))
                        name = Convert.ToString(dr[nameField.Split('.')[1]]).Trim();
                    else
                        name = Convert.ToString(dr[nameField]).Trim();

                    if (sortField.Contains("."))
                        sort = Convert.ToString(dr[sortField.Split('.')[1]]).Trim();
                    else
                        sort = Convert.ToString(dr[sortField]).Trim();
         
                    node = new DevComponents.AdvTree.Node();
                    node.Text = name;
                    if (showId)
                    {
                        node.Text = name + "_" + id;
                    }
                    node.Name = sort;
                    node.Tag = id;
                    treeMenu.Add(i, node);
                }

                // Same prefix linking as in CreateTree: each row goes under the nearest earlier
                // row whose code is a prefix of its own. It applies to every table.
                for (int i = count - 1; i > 0; i--)
                {
                    DevComponents.AdvTree.Node childNode = null;
                    treeMenu.TryGetValue(i, out childNode);
                    for (int j = i - 1; j >= 0; j--)
                    {
                        DevComponents.AdvTree.Node parentNode = null;
                        treeMenu.TryGetValue(j, out parentNode);
                        if (childNode.Name.StartsWith(parentNode.Name))
                        {
                            parentNode.Nodes.Add(childNode);
                            break;
                        }
                    }
                }

                // Restores query order among children, which the backward linking loop reversed.
                foreach (KeyValuePair<int, DevComponents.AdvTree.Node> keyValue in treeMenu)
                {
                    node = keyValue.Value;
                    int nodeCount = node.Nodes.Count;
                    if (nodeCount > 0)
                    {
                        DevComponents.AdvTree.Node[] tns = new DevComponents.AdvTree.Node[nodeCount];
                        for (int i = 0; i < nodeCount; i++)
                        {
                            tns[i] = node.Nodes[i];
                        }
                        node.Nodes.Clear();
                        for (int i = nodeCount - 1; i >= 0; i--)
                        {
                            node.Nodes.Add(tns[i]);
                        }
                    }
                }

                if (notLeafMenu != null || leafMenu != null)
                {
                    foreach (KeyValuePair<int, DevComponents.AdvTree.Node> keyValue in treeMenu)
                    {
                        node = keyValue.Value;
                        if (node.Nodes.Count > 0)
                        {
                            // AdvTree nodes expose ContextMenu, and the ContextMenuStrip instances
                            // are assigned to it directly.
                            node.ContextMenu = notLeafMenu;
                        }
                        else
                        {
                            node.ContextMenu = leafMenu;
                        }
                    }
                }

                if (rootId != null && rootId != "" && rootName != null && rootName != "")
                {
                    rootNode.Text = rootName;
                    rootNode.Tag = rootId;
                }
                foreach (KeyValuePair<int, DevComponents.AdvTree.Node> keyValue in treeMenu)
                {
                    node = keyValue.Value;
                    if (node.Parent == null)
                    {
                        rootNode.Nodes.Add(node);
                    }
                }

                return rootNode;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 根据数据表(且左连接数据表)生成基础数据集合
        /// </summary>
        /// <param name="tableName1">第1个数据表名称</param>
        /// <param name="tableName2">第2个数据表名称及其查询条件</param>
        /// <param name="nameField">名称字段名称</param>
        /// <param name="valueField">值字符名称</param>
        /// <param name="whereAndOrderClause">查询及排序条件</param>
        /// <returns></returns>
        public static List<Medical.Entity.Common.NameValueEntity> GetBasicDataByNameValue(string tableName1, string tableName2, string nameField, string valueField, string whereAndOrderClause)
        {
            // The three required parameters are checked before any SQL is built and throw an
            // exception with a Chinese message. tableName2 and whereAndOrderClause may be empty.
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
            List<Medical.Entity.Common.NameValueEntity> list = null;
            try
            {
                // When name and value are the same column it is selected once; both properties
                // below then read that one column.
                if (nameField == valueField)
                {
                    sbSql.Append("select ").Append(nameField);
                }
                else
                {
                    sbSql.Append("select ").Append(nameField).Append(",").Append(valueField);
                }
                sbSql.Append(" from ").Append(tableName1);
                if (tableName2 != null && tableName2 != "")
                {
                    // A second table is added with a comma after the first, so any join condition
                    // between the two must be supplied in whereAndOrderClause.
                    sbSql.Append(",").Append(tableName2);
                }
                if (whereAndOrderClause != null && whereAndOrderClause != "")
                {
                    // A clause that starts with "where" or with "order" is appended as it is.
                    // Anything else is treated as a bare condition and gets "where" put in front
                    // of it. For example, "DEPT='01' order by NAME" becomes " where  DEPT='01'
                    // order by NAME".
                    if (whereAndOrderClause.Trim().ToLower().StartsWith("where"))
                    {
                        sbSql.Append(" ").Append(whereAndOrderClause);
                    }
                    else
                    {
                        if (!whereAndOrderClause.Trim().ToLower().StartsWith("order"))
                        {
                            sbSql.Append(" where ");
                        }
                        sbSql.Append(" ").Append(whereAndOrderClause);
                    }
                }
                ds = Data.OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                list = new List<Medical.Entity.Common.NameValueEntity>();
                Medical.Entity.Common.NameValueEntity entity; ;
                foreach(DataRow dr in ds.Tables[0].Rows)
                {
                    entity = new Medical.Entity.Common.NameValueEntity();
                    // Name is the trimmed text of the column. Value keeps the raw column object,
                    // which can be DBNull.
                    entity.Name = Convert.ToString(dr[nameField]).Trim();
                    entity.Value = dr[valueField];
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            // A query with no rows yields an empty list. A null list is never returned, because
            // every exception is rethrown.
            return list;
        }


        /// <summary>
        /// 获取序列下一号码
        /// </summary>
        /// <param name="sequence">序列</param>
        /// <returns>序列下一号码</returns>
        public static int NextSequenceNumber(string sequence)
        {
            // 0 is returned only if the query yields no row.
            int result = 0;
            DataSet ds = null;
            try
            {
                // The sequence name is put straight into the statement. Each call advances the
                // sequence, so numbers drawn and then not used are lost.
                string sql = "select " + sequence + ".nextval from DUAL";
                ds = Data.OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt32 throws OverflowException if the sequence value is beyond the
                    // int range.
                    result = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other database helpers, this one rethrows without logging.
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// 获取两个日期(精确到分钟)时间相差的分钟数
        /// </summary>
        /// <param name="dateTime1">第1个日期</param>
        /// <param name="dateTime2">第2个日期</param>
        /// <returns>两个日期(精确到分钟)时间相差的分钟数</returns>
        public static int GetCompareMinutes(DateTime dateTime1, DateTime dateTime2)
        {
            // The result is built from calendar parts rather than from subtracting the two
            // DateTimes. Seconds are ignored, and the result is negative when dateTime2 is
            // earlier.
            int result = 0;
            int y1 = dateTime1.DayOfYear;
            int y2 = dateTime2.DayOfYear;

            // Every year of difference counts as 366 days if dateTime1's year is a leap year and
            // 365 days otherwise. For 2023-12-31 23:00 to 2024-01-01 01:00: ((1*365 + (1-365))*24
            // + (1-23))*60 + 0 = (24-22)*60 = 120.
            if (DateTime.IsLeapYear(dateTime1.Year))
            {
                result = (((dateTime2.Year - dateTime1.Year) * 366 + (y2 - y1)) * 24 + (dateTime2.Hour - dateTime1.Hour)) * 60 + (dateTime2.Minute - dateTime1.Minute);
            }
            else
            {
                result = (((dateTime2.Year - dateTime1.Year) * 365 + (y2 - y1)) * 24 + (dateTime2.Hour - dateTime1.Hour)) * 60 + (dateTime2.Minute - dateTime1.Minute);
            }

            return result;
        }

        /// <summary>
        /// 根据日期字符串和时间字符串获取日期时间
        /// </summary>
        /// <param name="dateString">日期字符串，格式为yyyyMMdd</param>
        /// <param name="timeString">时间字符串，格式为HH:mm:ss</param>
        /// <returns>日期(精确到分钟)</returns>
        public static DateTime GetDateTime(string dateString, string timeString)
        {
            // A trimmed "HH:mm" such as "08:30" becomes "08:30:00" so that the length checks below
            // accept it. Other lengths are left as they are and are not trimmed.
            if (timeString != null && timeString.Trim().Length == 5)
            {
                timeString = timeString.Trim() + ":00";
            }

            // A null date or "20991231" returns 2099-12-31 at midnight, as does any input that
            // matches no branch below.
            if (dateString == null || dateString == "20991231")
            {
                return new DateTime(2099, 12, 31);
            }
            else if (dateString.Length == 8 && timeString != null && timeString.Length == 8)
            {
                // The compact form: yyyyMMdd plus a time whose hour, minute and second are read at
                // positions 0-1, 3-4 and 6-7 whatever the separators are. For example, "20240305"
                // and "14:05:09" give 2024-03-05 14:05:09.
                return new DateTime(Convert.ToInt32(dateString.Substring(0, 4)), Convert.ToInt32(dateString.Substring(4, 2)), Convert.ToInt32(dateString.Substring(6, 2)), Convert.ToInt32(timeString.Substring(0, 2)), Convert.ToInt32(timeString.Substring(3, 2)), Convert.ToInt32(timeString.Substring(6, 2)));
            }
            else if (dateString.Contains("-") && dateString.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Length == 3 && timeString != null && timeString.Length == 8)
            {
                // The dashed form: for "2024-03-05 10:00:00" the third part is "05 10:00:00". Only
                // the text before the space is kept as the day, and the time always comes from
                // timeString.
                string[] temps = dateString.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                string dd = temps[2].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
                return new DateTime(Convert.ToInt32(temps[0]), Convert.ToInt32(temps[1]), Convert.ToInt32(dd), Convert.ToInt32(timeString.Substring(0, 2)), Convert.ToInt32(timeString.Substring(3, 2)), Convert.ToInt32(timeString.Substring(6, 2)));
            }
            else if(dateString.Length == 8)
            {
                // A compact date without a usable time gives midnight of that day.
                return new DateTime(Convert.ToInt32(dateString.Substring(0, 4)), Convert.ToInt32(dateString.Substring(4, 2)), Convert.ToInt32(dateString.Substring(6, 2)));
            }
            else
            {
                return new DateTime(2099, 12, 31);
            }
        }

        /// <summary>
        /// 校验日期有效性
        /// </summary>
        /// <param name="dateString">日期字符串，格式为yyyyMMdd</param>
        /// <returns>true-有效; false-无效</returns>
        public static bool ValidateDate(string dateString)
        {
            // Only the ranges are checked (year 1900-2099, month 1-12, day 1-31), not the length
            // of the month, so "20230231" is accepted. Text that is not numeric makes Convert
            // throw, and that is turned into false.
            try
            {
                if (dateString == null || dateString.Length != 8)
                {
                    return false;
                }
                int year = Convert.ToInt32(dateString.Substring(0, 4));
                int month = Convert.ToInt32(dateString.Substring(4, 2));
                int day = Convert.ToInt32(dateString.Substring(6, 2));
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
        /// 校验时间有效性
        /// </summary>
        /// <param name="timeString">时间字符串，格式为HH:mm:ss</param>
        /// <returns>true-有效; false-无效</returns>
        public static bool ValidateTime(string timeString)
        {
            try
            {
                // The characters at positions 2 and 5 are not checked, so "12-30-45" passes just
                // as "12:30:45" does.
                if (timeString == null || timeString.Length != 8)
                {
                    return false;
                }
                int hour = Convert.ToInt32(timeString.Substring(0, 2));
                int minute = Convert.ToInt32(timeString.Substring(3, 2));
                int second = Convert.ToInt32(timeString.Substring(6, 2));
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
        /// 调用指定Form的指定方法(以类方式调用)
        /// </summary>
        /// <param name="mainForm">主窗口</param>
        /// <param name="pluginFileName">插件文件名称</param>
        /// <param name="invokeClass">调用类</param>
        /// <param name="invokeMethod">调用方法</param>
        public static void InvokeSpecifiedWindow(Form mainForm, string pluginFileName, string invokeClass, string invokeMethod)
        {
            try
            {
                // The plugin is looked for only in the application's startup directory.
                string path = Application.StartupPath + @"\";
                if (!System.IO.File.Exists(path + pluginFileName))
                {
                    // A missing plugin file shows a message box and returns without throwing.
                    MessageBox.Show("插件文件缺失！", "住院医生工作站", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(path + pluginFileName);

                // With throwOnError set to true, a class name that cannot be found (matched
                // without regard to case) throws instead of returning null.
                Type t = assembly.GetType(invokeClass, true, true);

                // Open MDI children are searched for an instance of exactly this type, so the same
                // window is only brought to the front instead of being opened twice.
                Form[] forms = mainForm.MdiChildren;
                Form frm = null;
                for (int i = 0; i < forms.Length; i++)
                {
                    if (forms[i].GetType() == t)
                    {
                        frm = forms[i];
                        break;
                    }
                }

                if (frm == null)
                {
                    // The instance must derive from Form and have a public parameterless
                    // constructor. Its MdiParent is set before the method runs so that it opens
                    // inside the main window.
                    object _BaseForm = assembly.CreateInstance(invokeClass, true);
                    ((Form)_BaseForm).MdiParent = mainForm;

                    // Only a public method with no parameters is found. If none exists, mi is
                    // null, and the resulting exception is logged and rethrown.
                    System.Reflection.MethodInfo mi = t.GetMethod(invokeMethod, new Type[] { });
                    mi.Invoke(_BaseForm, null);
                }
                else
                {
                    frm.Activate();
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        #region 数据类型转换
        /// <summary>
        /// 将列表转换为字符串
        /// </summary>
        /// <param name="valueList">值列表</param>
        /// <returns>字符串</returns>
        public static string ConvertListToString(List<Object> valueList)
        {
            // Items are joined with ";" using their default string form; a null list gives "". For
            // example, [1, "a", 2] becomes "1;a;2". Values that contain ";" will not split back
            // the same way through ConvertStringToList.
            string result = "";
            if (valueList != null)
            {
                for (int i = 0; i < valueList.Count; i++)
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
        /// 将字符串转化为列表
        /// </summary>
        /// <param name="value">字符串</param>
        /// <param name="type">数据类型</param>
        /// <returns>值列表</returns>
        public static List<Object> ConvertStringToList(string value, int type)
        {
            // An empty or null string gives an empty list.
            List<Object> result = new List<Object>();
            if (value != null && value != "")
            {
                // StringSplitOptions.None keeps empty pieces, so "1;;2" yields an empty middle
                // item. That item stays "" for type 2, and Convert throws FormatException on it
                // for types 1 and 3.
                string[] tmps = value.Split(new string[] { ";" }, StringSplitOptions.None);
                for (int i = 0; i < tmps.Length; i++)
                {
                    // Type 1 converts each piece to int, 2 keeps it as a string and 3 converts it
                    // to decimal. Any other type skips every piece and returns an empty list.
                    if (type == 1)
                    {
                        result.Add(Convert.ToInt32(tmps[i]));
                    }
                    else if (type == 2)
                    {
                        result.Add(tmps[i]);
                    }
                    else if (type == 3)
                    {
                        result.Add(Convert.ToDecimal(tmps[i]));
                    }
                }
            }

            return result;
        }
        #endregion

        #region 日期时间字符串格式转换
        /// <summary>
        /// 将日期字符串转化成或从指定格式转化为固定格式通用处理
        /// </summary>
        /// <param name="dateString">日订字符串</param>
        /// <param name="type">类型(1:yyyyMMdd格式-->yyyy-MM-dd格式; 2:yyyy-MM-dd-->yyyyMMdd格式)</param>
        /// <returns>日订字符串</returns>
        public static string ConvertDateTimeStringType(string dateString, int type)
        {
            string result = "";
            // Type 1 turns "20240305" into "2024-03-05" and type 2 does the reverse. Only the
            // length is checked, not the separators, and any other length or type gives "".
            if (type == 1)
            {
                if (dateString != null && dateString.Length == 8)
                {
                    result = dateString.Substring(0, 4) + "-" + dateString.Substring(4, 2) + "-" + dateString.Substring(6, 2);
                }
            }
            else if (type == 2)
            {
                if (dateString != null && dateString.Length == 10)
                {
                    result = dateString.Substring(0, 4) + dateString.Substring(5, 2) + dateString.Substring(8, 2);
                }
            }

            return result;
        }
        #endregion

        #region XML文档操作处理
        /// <summary>
        /// 保存Xml文档临时文件内容到数据库
        /// </summary>
        /// <param name="xmlString">Xml文档内容</param>
        /// <returns>临时文件编号</returns>
        public static int SaveXmlDocTemp(string xmlString)
        {
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            try
            {
                // The temporary row's key comes from its own sequence and is returned so that the
                // caller can refer to the row in later SQL and delete it afterwards.
                int id = NextSequenceNumber("SQ_ZS_XMLLSB_ID0000");

                sbSql.Append("insert into ZS_XMLLSB(ID0000,NR0000) values(:Id,:Content)");
                // The XML is bound as a CLOB input parameter, so text of any length goes in as
                // data and not as part of the SQL text.
                Data.OracleDataAccess.ExecuteNoneQuery(sbSql.ToString(),
                new System.Data.Common.DbParameter[]{
                    new System.Data.OracleClient.OracleParameter(":Id",id),
                    new System.Data.OracleClient.OracleParameter(":Content",System.Data.OracleClient.OracleType.Clob){Direction = System.Data.ParameterDirection.Input,Value=xmlString}
                });
                return id;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除Xml文档临时文件内容
        /// </summary>
        /// <param name="id">临时文件编号</param>
        public static void RemoveXmlDocTemp(int id)
        {
            string sql = "";
            DataSet ds = null;
            try
            {
                // The row is deleted only when the system parameter is not "Y" (the default is
                // "N"). When it is "Y", temporary rows stay in the table.
                if (SystemUtil.GetSystemParameter("ZS_WSBCSFBSCXMLLSB", "N") != "Y")
                {
                    sql = @"delete from ZS_XMLLSB where ID0000=:Id";
                    Data.OracleDataAccess.ExecuteNoneQuery(sql, new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter(":Id", id) });
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 文书、模板查看使用(从数据库获取Clob字段内容，并写入到文件中)
        /// </summary>
        /// <param name="id">文书或模板编号</param>
        /// <param name="directoryPath">文件存放目录</param>
        /// <param name="sort">1:文书信息；2：患者科室病历模板信息；3：全院科室病历模板信息；4：编入字符库</param>
        public static void ReadWritOrTemplate(int id, string directoryPath, int sort)
        {
            // Reads one stored XML document by id and writes it to "directoryPath\id.xml". This is
            // the reverse of WriteWritOrTemplate.
            string tempString;
            string sql = "";
            // Each sort value picks a table and its XMLType column. getclobval turns that column
            // into CLOB text that the reader can return as a string. A sort outside 1-4 leaves the
            // SQL empty, and the call that follows fails.
            switch (sort)
            {
                case 1:
                    sql = "select sys.xmltype.getclobval(WSNR00)  from ZS_BLWS00 where WSID00=:Id";
                    break;
                case 2:
                    sql = "select sys.xmltype.getclobval(MBNR00)  from ZS_BLMB01 where MBID00=:Id";
                    break;
                case 3:
                    sql = "select sys.xmltype.getclobval(MBNR00)  from ZS_PDMB00 where MBID00=:Id";
                    break;
                case 4:
                    sql = "select sys.xmltype.getclobval(nr0000)  from zs_zsk000 where id0000=:Id";
                    break;
            }
            System.Data.Common.DbParameter[] ps = new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter(":Id", id) };
            try
            {
                IDataReader reader = Data.OracleDataAccess.ExecuteReader(sql, ps);
                // The result of Read is not checked. If no row matches the id, GetString throws,
                // and the exception is logged and rethrown.
                reader.Read();
                tempString = reader.GetString(0);
                reader.Close();

                // An existing file of the same name is overwritten. The output is UTF-8 and
                // indented by two spaces.
                System.Xml.XmlTextWriter xw =
                   new System.Xml.XmlTextWriter(directoryPath + @"\" + id.ToString() + ".xml", System.Text.Encoding.UTF8);
                xw.Formatting = System.Xml.Formatting.Indented;
                xw.Indentation = 2;
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                // With no resolver, external DTDs or entities referenced by the document are not
                // fetched while it is parsed.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(tempString);
                xmldoc.WriteTo(xw);
                xw.Close();
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }            
        }

        /// <summary>
        /// 文书、模板保存使用(从文件中获取Xml文档内容，保存到数据表中)
        /// </summary>
        /// <param name="id">文书或模板编号</param>
        /// <param name="directoryPath">文件存放目录</param>
        /// <param name="sort">1:文书信息；2：患者科室病历模板信息；3：全院科室病历模板信息；4：编入字符库</param>
        public static void WriteWritOrTemplate(int id, string directoryPath, int sort)
        {
            try
            {
                // Loads "directoryPath\id.xml", the file that ReadWritOrTemplate writes, and
                // stores it back into the column chosen by sort.
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(directoryPath + @"\" + id.ToString() + ".xml");

                System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;//统一使用Unicode格式，防止中文字符错误

                // The document is written out again into an in-memory string, which then goes to
                // the database as the temporary CLOB.
                StringBuilder sb = new StringBuilder();
                System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sb, settings);
                xmldoc.WriteContentTo(writer);
                writer.Flush();

                string xmlString = sb.ToString();

                // The XML travels through a temporary row so that CREATEXML reads it from a CLOB
                // column instead of from a literal in the update statement.
                int tempId = SaveXmlDocTemp(xmlString);

                string sql = "";
                // The sort values match those of ReadWritOrTemplate. Any other value leaves the
                // SQL empty.
                switch (sort)
                {
                    case 1:
                        sql = "update ZS_BLWS00 set WSNR00=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where WSID00=:Id";
                        break;
                    case 2:
                        sql = "update ZS_BLMB01 set MBNR00=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where MBID00=:Id";
                        break;
                    case 3:
                        sql = "update ZS_PDMB00 set MBNR00=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where MBID00=:Id";
                        break;
                    case 4:
                        sql = "update zs_zsk000 set nr0000=SYS.XMLTYPE.CREATEXML((select NR0000 from ZS_XMLLSB where ID0000=:TempId)) where id0000=:Id";
                        break;
                }
                Data.OracleDataAccess.ExecuteNoneQuery(sql, new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter(":TempId", tempId), new System.Data.OracleClient.OracleParameter(":Id", id) });

                // The temporary row is removed only after the update succeeds. If the update
                // throws, the row remains.
                RemoveXmlDocTemp(tempId);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// 根据数据表名称、节点编号字段、节点名称字段、节点排序字段、查询及排序条件生成目录树
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="idField">节点编号字段</param>
        /// <param name="nameField">节点名称字段</param>
        /// <param name="sortField">节点排序字段</param>
        /// <param name="whereAndOrderClause">查询及排序条件</param>
        /// <param name="rootId">根节点编号</param>
        /// <param name="showId">是否显示编号</param>
        /// <param name="notLeafMenu">非叶节点菜单</param>
        /// <param name="leafMenu">叶节点菜单</param>
        /// <param name="type">节点类型</param>
        /// <param name="root">目录树根节点</param>
        public static void CreateTreeNew1(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu,string type,ref TreeNode root)
        {
            
            // Fills the caller's root node in place instead of returning a new one. Every node
            // gets a placeholder child and is marked with the type key.
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }
            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                ds = Data.OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                // When the query returns no rows, root is left exactly as it was, including any
                // children it already had.
                if (ds != null&&ds.Tables[0].Rows.Count>0)
                {
                    DataRowCollection drc = ds.Tables[0].Rows;
                    DataRow dr = null;

                    int count = drc.Count;
                    string id = "";
                    string name = "";
                    string sort = "";
                    Dictionary<int, TreeNode> treeMenu = new Dictionary<int, TreeNode>();
                    TreeNode node;
                    for (int i = 0; i < count; i++)
                    {
                        dr = drc[i];
                        id = Convert.ToString(dr[idField]).Trim();
                        name = Convert.ToString(dr[nameField]).Trim();
                        sort = Convert.ToString(dr[sortField]).Trim();

                        node = new TreeNode();
                        node.Text = name;
                        if (showId)
                        {
                            node.Text = name + "_" + id;
                        }
                        node.Name = sort;
                        node.Tag = id;

                        /***增加下一级子节点***/
                        node.Nodes.Add(new TreeNode());
                        node.Tag = node.Tag;
                         
                        // StateImageKey carries the caller's type value, so every node from one
                        // call has the same key.
                        node.StateImageKey = type;

                        treeMenu.Add(i, node);
                    }
                    // Old children are cleared only once new rows exist, just before the new nodes
                    // are attached.
                    root.Nodes.Clear();

                    // Same prefix linking as in CreateTree, applied to every table. Real children
                    // are added after the placeholder.
                    for (int i = count - 1; i > 0; i--)
                    {
                        TreeNode childNode = null;
                        treeMenu.TryGetValue(i, out childNode);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            TreeNode parentNode = null;
                            treeMenu.TryGetValue(j, out parentNode);
                            if (childNode.Name.StartsWith(parentNode.Name))
                            {
                                parentNode.Nodes.Add(childNode);
                                break;
                            }
                        }
                    }

                    // The reversal also moves the placeholder. [P, c2, c1] becomes [c1, c2, P], so
                    // real children are back in query order and the placeholder is last.
                    foreach (KeyValuePair<int, TreeNode> keyValue in treeMenu)
                    {
                        node = keyValue.Value;
                        int nodeCount = node.Nodes.Count;
                        if (nodeCount > 0)
                        {
                            TreeNode[] tns = new TreeNode[nodeCount];
                            for (int i = 0; i < nodeCount; i++)
                            {
                                tns[i] = node.Nodes[i];
                            }
                            node.Nodes.Clear();
                            for (int i = nodeCount - 1; i >= 0; i--)
                            {
                                node.Nodes.Add(tns[i]);
                            }
                        }
                    }

                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, TreeNode> keyValue in treeMenu)
                        {
                            node = keyValue.Value;
                            // The threshold is 1 instead of 0 because the placeholder always
                            // counts as one child. A node is a non-leaf only if it has at least
                            // one real child.
                            if (node.Nodes.Count > 1)
                            {
                                node.ContextMenuStrip = notLeafMenu;
                            }
                            else
                            {
                                node.ContextMenuStrip = leafMenu;
                            }
                        }
                    }

                    // Top-level nodes are added under the caller's root. rootId is not applied to
                    // it here.
                    foreach (KeyValuePair<int, TreeNode> keyValue in treeMenu)
                    {
                        node = keyValue.Value;
                        if (node.Parent == null)
                        {
                            root.Nodes.Add(node);
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
