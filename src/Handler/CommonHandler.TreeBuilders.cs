/*
 * Builds WinForms TreeNode hierarchies from Oracle rows. Each row's sort value acts as a code, and
 * a row becomes the child of the nearest earlier row whose code is a prefix of its own. The
 * methods share one path: run one query through OracleDataAccess, make one node per row in a
 * dictionary keyed by row index, and link children to parents by scanning backwards. They then
 * reverse each child list so siblings return to query order, optionally hang context menus on
 * nodes, and attach the parentless nodes to a root. The variants differ in how the SQL is formed,
 * what goes into each node's Tag, whether nodes carry an empty placeholder child, and whether the
 * root is filled through a ref parameter or created and returned. The linking needs rows ordered
 * so that each code comes after the codes that are its prefixes, and any exception is logged
 * through SystemUtil.LogError and thrown again.
 */
using DevComponents.DotNetBar;
using Medical.Common.Data;
using Medical.Entity.Resident;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Medical.Common.Handler
{
    public partial class CommonHandler
    {
        /// <summary>
        /// 创建树型控件新方法，自动创建
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="idField">存储的Id字段</param>
        /// <param name="nameField">存储的Name字段</param>
        /// <param name="sortField">排序字段</param>
        /// <param name="whereAndOrderClause">Sql条件语句（从where开始）</param>
        /// <param name="rootId">根Id</param>
        /// <param name="showId">是否显示Id</param>
        /// <param name="notLeafMenu">节点右击菜单对象</param>
        /// <param name="leafMenu">叶节点右击菜单对象</param>
        /// <param name="root">根节点</param>
        public static void CreateTreeNewForBXSKZSKKS(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, string type,  ref TreeNode root)
        {
            // This variant does not use tableName in its SQL and reads rows from a fixed query
            // selecting every column, so idField, nameField and sortField must still name columns
            // of zs_dzblbm.
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            // whereAndOrderClause is used here as one category value, not as SQL: null becomes an
            // empty string and single quotes are doubled so the value can sit inside the quoted
            // literals below, e.g. a'b becomes a''b.
            string category = (whereAndOrderClause ?? "").Replace("'", "''");
            // The first branch takes rows whose bh0000 is listed in zs_zskfl0.dzblbh for the
            // category. The second adds, for those matches, the row whose bh0000 equals the
            // match's code minus its last three characters. Oracle treats substr start 0 as 1, so
            // code 001002 yields parent code 001. Codes of three characters or fewer are skipped
            // by the length test, and group by lists each parent code once. Only one level up is
            // added, and order by bh0000 puts each parent code before the codes that extend it.
            sbSql.Append("select * from (select  t.* from zs_dzblbm t where exists (select 1 from zs_zskfl0 a where t.bh0000 = a.dzblbh and a.zsklb0='" + category + "' )union all select t.* from zs_dzblbm t where t.bh0000 in (select substr(t.bh0000, 0, length(t.bh0000) - 3)  from zs_dzblbm t where exists (select 1 from zs_zskfl0 a where t.bh0000 = a.dzblbh and a.zsklb0='" + category + "' )  and length(t.bh0000) - 3 > 0 group by substr(t.bh0000, 0, length(t.bh0000) - 3))) order by bh0000");
            try
            {
                // Rows are used only when the first table has at least one; otherwise nothing
                // below runs and root keeps whatever children it already had.
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drs = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int length = drs.Count;
                    string id = "";
                    string displayValue = "";
                    string sort = "";
                    // Nodes are keyed by row index so later passes walk them in query order and
                    // the linking pass can look back from any row to all earlier rows.
                    Dictionary<int, TreeNode> dict = new Dictionary<int, TreeNode>();
                    for (int i = 0; i < length; i++)
                    {
                        dr = drs[i];
                        // Convert.ToString turns a DBNull value into an empty string, so Trim is
                        // never called on null here; a column name not in the result makes dr[...]
                        // throw into the catch below.
                        id = Convert.ToString(dr[idField]).Trim();
                        displayValue = Convert.ToString(dr[nameField]).Trim();
                        sort = Convert.ToString(dr[sortField]).Trim();
                        TreeNode node = new TreeNode();
                        node.Text = displayValue;
                        if (showId)
                        {
                            // With showId the id follows the name after an underscore, e.g. name
                            // Chest and id 12 give Chest_12.
                            node.Text = displayValue + "_" + id;
                        }
                        // Name holds the sort code that the linking pass compares by prefix; the
                        // id travels in Tag.
                        node.Name = sort;
                        node.Tag = id;
                        // Each node gets an empty child before linking, so it shows an expand
                        // marker even with no real children; this placeholder is why the menu step
                        // below tests for more than one child.
                        node.Nodes.Add(new TreeNode());
                        // Adding a string to the object Tag turns Tag into a string of the form
                        // id,rootName, e.g. 12,Dept when root.Name is Dept.
                        node.Tag += "," + root.Name.ToString();
                        node.StateImageKey = type;
                        dict.Add(i, node);
                    }
                    // Root's old children are removed only here, after the query has returned
                    // rows.
                    root.Nodes.Clear();
                    // Linking pass: from the last row backwards, each row takes as parent the
                    // nearest earlier row whose code is a prefix of its own. With codes 01, 0101,
                    // 010101, 0102 in that order, 0102 skips 010101 and 0101 and lands under 01,
                    // 010101 lands under 0101, and 0101 under 01. Row 0 is never a child, and a
                    // row with no earlier prefix stays parentless. Each node is added at most
                    // once, which matters because a WinForms TreeNode cannot sit in two
                    // collections.
                    for (int i = length - 1; i > 0; i--)
                    {
                        TreeNode current = null;
                        dict.TryGetValue(i, out current);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            TreeNode father = null;
                            dict.TryGetValue(j, out father);
                            // StartsWith also matches equal codes, so a duplicate code becomes a
                            // child of its earlier twin, and an empty code is a prefix of every
                            // code, so later rows with no closer prefix fall under it.
                            if (current.Name.StartsWith(father.Name))
                            {
                                father.Nodes.Add(current);
                                // Stopping at the first match picks the deepest ancestor, since in
                                // ordered rows the closest prefix lies nearest before the row.
                                break;
                            }
                        }
                    }

                    // Because linking ran backwards, each parent received its children in reverse
                    // order after its placeholder: for 01 the list is placeholder, 0102, 0101.
                    // Re-adding them backwards gives 0101, 0102, placeholder, which restores query
                    // order and moves the placeholder to the end.
                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        int count = node.Nodes.Count;
                        if (count > 0)
                        {
                            // The array keeps references to the children across the Clear so they
                            // can be added back.
                            TreeNode[] nodes = new TreeNode[count];
                            for (int i = 0; i < count; i++)
                            {
                                nodes[i] = node.Nodes[i];
                            }
                            node.Nodes.Clear();
                            for (int i = count - 1; i >= 0; i--)
                            {
                                node.Nodes.Add(nodes[i]);
                            }
                        }
                    }

                    // Menus are assigned only when at least one is supplied; the other may be
                    // null, leaving that kind of node with no menu.
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, TreeNode> item in dict)
                        {
                            TreeNode node = item.Value;
                            // More than one child is required because the placeholder always
                            // counts as one; a node holding only the placeholder is treated as a
                            // leaf.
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

                    // Parentless nodes, which always include row 0, become the top-level children
                    // of root, each bringing its linked subtree with it.
                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        if (node.Parent == null)
                        {
                            root.Nodes.Add(node);
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                // Any failure in the query or in building nodes is logged and then thrown again to
                // the caller.
                Medical.Common.Util.SystemUtil.LogError(exce, "");
                throw exce;
            }
        }

        /// <summary>
        /// 生成树节点(无缓存)
        /// </summary>
        public static void CreateTreeNew(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, string type, ref TreeNode root)
        {
            // Builds the same tree as the method above, with the same placeholder child, Tag
            // format and menu rules, but from a query over tableName.
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            // Only the id, name and sort columns are selected; when sortField equals idField the
            // column is not listed twice, and dr[sortField] below reads the id column.
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }
            // whereAndOrderClause is appended as written after a space, so it must be valid SQL
            // starting at where or order by. Its ordering shapes the tree: a row listed before its
            // prefix code cannot find that parent and ends up at the top level.
            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                // An empty result leaves root and its existing children untouched.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drs = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int length = drs.Count;
                    string id = "";
                    string displayValue = "";
                    string sort = "";
                    Dictionary<int, TreeNode> dict = new Dictionary<int, TreeNode>();
                    for (int i = 0; i < length; i++)
                    {
                        dr = drs[i];
                        id = Convert.ToString(dr[idField]).Trim();
                        displayValue = Convert.ToString(dr[nameField]).Trim();
                        sort = Convert.ToString(dr[sortField]).Trim();
                        TreeNode node = new TreeNode();
                        node.Text = displayValue;
                        if (showId)
                        {
                            node.Text = displayValue + "_" + id;
                        }
                        node.Name = sort;
                        node.Tag = id;
                        // The placeholder child makes every node expandable and ends up last after
                        // the reversal below.
                        node.Nodes.Add(new TreeNode());
                        // Tag becomes the string id,rootName.
                        node.Tag += "," + root.Name.ToString();
                        node.StateImageKey = type;
                        dict.Add(i, node);
                    }
                    // Old children of root are cleared only once rows are known to exist.
                    root.Nodes.Clear();
                    // The same backward prefix linking as above: the nearest earlier prefix
                    // becomes the parent, and row 0 stays at the top.
                    for (int i = length - 1; i > 0; i--)
                    {
                        TreeNode current = null;
                        dict.TryGetValue(i, out current);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            TreeNode father = null;
                            dict.TryGetValue(j, out father);
                            if (current.Name.StartsWith(father.Name))
                            {
                                father.Nodes.Add(current);
                                break;
                            }
                        }
                    }

                    // Children arrive reversed from the backward linking; re-adding them backwards
                    // restores query order with the placeholder last.
                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        int count = node.Nodes.Count;
                        if (count > 0)
                        {
                            TreeNode[] nodes = new TreeNode[count];
                            for (int i = 0; i < count; i++)
                            {
                                nodes[i] = node.Nodes[i];
                            }
                            node.Nodes.Clear();
                            for (int i = count - 1; i >= 0; i--)
                            {
                                node.Nodes.Add(nodes[i]);
                            }
                        }
                    }

                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, TreeNode> item in dict)
                        {
                            TreeNode node = item.Value;
                            // More than one child marks a non-leaf, since the placeholder is
                            // always present.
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

                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        // Only nodes left without a parent are attached directly to root.
                        if (node.Parent == null)
                        {
                            root.Nodes.Add(node);
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                // Errors are logged and rethrown.
                Medical.Common.Util.SystemUtil.LogError(exce, "");
                throw exce;
            }
        }
       
        public static void CreateTreeNew_ExpandNode(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, string type, ref TreeNode root)
        {
            // Follows the same steps as the CreateTreeNew overload above that takes rootId, except
            // that each top-level node has Expand called on it before it is attached to root.
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }
            // whereAndOrderClause must start at where or order by and order each code after its
            // prefixes.
            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                // Without rows, root keeps its existing children.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drs = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int length = drs.Count;
                    string id = "";
                    string displayValue = "";
                    string sort = "";
                    Dictionary<int, TreeNode> dict = new Dictionary<int, TreeNode>();
                    for (int i = 0; i < length; i++)
                    {
                        dr = drs[i];
                        id = Convert.ToString(dr[idField]).Trim();
                        displayValue = Convert.ToString(dr[nameField]).Trim();
                        sort = Convert.ToString(dr[sortField]).Trim();
                        TreeNode node = new TreeNode();
                        node.Text = displayValue;
                        if (showId)
                        {
                            node.Text = displayValue + "_" + id;
                        }
                        node.Name = sort;
                        node.Tag = id;
                        // Placeholder child; it moves to the end of each child list after the
                        // reversal.
                        node.Nodes.Add(new TreeNode());
                        node.Tag += "," + root.Name.ToString();
                        node.StateImageKey = type;
                        dict.Add(i, node);
                    }
                    // Root is cleared only after the query has returned rows.
                    root.Nodes.Clear();
                    // Backward prefix linking, picking the nearest earlier prefix as parent.
                    for (int i = length - 1; i > 0; i--)
                    {
                        TreeNode current = null;
                        dict.TryGetValue(i, out current);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            TreeNode father = null;
                            dict.TryGetValue(j, out father);
                            if (current.Name.StartsWith(father.Name))
                            {
                                father.Nodes.Add(current);
                                break;
                            }
                        }
                    }

                    // Restores query order among siblings, leaving the placeholder last.
                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        int count = node.Nodes.Count;
                        if (count > 0)
                        {
                            TreeNode[] nodes = new TreeNode[count];
                            for (int i = 0; i < count; i++)
                            {
                                nodes[i] = node.Nodes[i];
                            }
                            node.Nodes.Clear();
                            for (int i = count - 1; i >= 0; i--)
                            {
                                node.Nodes.Add(nodes[i]);
                            }
                        }
                    }

                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, TreeNode> item in dict)
                        {
                            TreeNode node = item.Value;
                            // More than one child is needed because the placeholder counts as one.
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

                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        if (node.Parent == null)
                        {
                            // Expand is called only on top-level nodes and before they join root's
                            // collection; nested nodes are not expanded here.
                            node.Expand();
                            root.Nodes.Add(node);
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                // Errors are logged and rethrown.
                Medical.Common.Util.SystemUtil.LogError(exce, "");
                throw exce;
            }
        }

        /// <summary>
        /// 创建树型控件新方法，自动创建
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="idField">存储的Id字段</param>
        /// <param name="nameField">存储的Name字段</param>
        /// <param name="sortField">排序字段</param>
        /// <param name="whereAndOrderClause">Sql条件语句（从where开始）</param>
        /// <param name="showId">是否显示Id</param>
        /// <param name="notLeafMenu">节点右击菜单对象</param>
        /// <param name="leafMenu">叶节点右击菜单对象</param>
        /// <param name="root">根节点</param>
        public static void CreateTreeNew(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, string type, ref TreeNode root)
        {
            // This variant stores an entity from MedicalRecordTemplateHandler in Tag instead of an
            // id string, adds no placeholder child or state image key, and skips linking for one
            // table.
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }
            // whereAndOrderClause is appended verbatim and must start at where or order by.
            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                // Without rows, root keeps its existing children.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drs = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int length = drs.Count;
                    string id = "";
                    string displayValue = "";
                    string sort = "";
                    Dictionary<int, TreeNode> dict = new Dictionary<int, TreeNode>();
                    for (int i = 0; i < length; i++)
                    {
                        dr = drs[i];
                        id = Convert.ToString(dr[idField]).Trim();
                        displayValue = Convert.ToString(dr[nameField]).Trim();
                        sort = Convert.ToString(dr[sortField]).Trim();
                        TreeNode node = new TreeNode();
                        node.Text = displayValue;
                        if (showId)
                        {
                            node.Text = displayValue + "_" + id;
                        }
                        node.Name = sort;

                        // type picks the lookup: exactly Template, compared case-sensitively,
                        // calls GetZS_BLZCXMEntity, and any other value including null calls
                        // GetZS_PDLB00Entity. A new handler is created and one lookup is made for
                        // each row, so n rows cost n extra calls.
                        if (type == "Template")
                        {
                            node.Tag = new MedicalRecordTemplateHandler().GetZS_BLZCXMEntity(id);
                        }
                        else
                        {
                            node.Tag = new MedicalRecordTemplateHandler().GetZS_PDLB00Entity(id);
                        }
                        dict.Add(i, node);
                    }
                    // Root is cleared only after rows have been read.
                    root.Nodes.Clear();
                    for (int i = length - 1; i > 0; i--)
                    {
                        TreeNode current = null;
                        dict.TryGetValue(i, out current);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            TreeNode father = null;
                            dict.TryGetValue(j, out father);
                            // For table ZS_PDLB00, matched in upper case so zs_pdlb00 counts too,
                            // no parent is ever assigned. Every row then stays at the top level
                            // under root; the loops still run but add nothing.
                            if (tableName.ToUpper() != "ZS_PDLB00")
                            {
                                // The usual prefix test for every other table.
                                if (current.Name.StartsWith(father.Name))
                                {
                                    father.Nodes.Add(current);
                                    break;
                                }
                            }
                        }
                    }

                    // With no placeholder, each list holds only real children, so the reversal
                    // just restores query order.
                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        int count = node.Nodes.Count;
                        if (count > 0)
                        {
                            TreeNode[] nodes = new TreeNode[count];
                            for (int i = 0; i < count; i++)
                            {
                                nodes[i] = node.Nodes[i];
                            }
                            node.Nodes.Clear();
                            for (int i = count - 1; i >= 0; i--)
                            {
                                node.Nodes.Add(nodes[i]);
                            }
                        }
                    }

                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, TreeNode> item in dict)
                        {
                            TreeNode node = item.Value;
                            // In table ZS_PDLB00 a node whose code is exactly 8 gets no menu
                            // assigned; all other nodes follow the child test below.
                            if (node.Name == "8" && tableName.ToUpper() == "ZS_PDLB00")
                            {
                            }
                            else
                            {
                                // Any real child makes a non-leaf here, since this variant adds no
                                // placeholder.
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
                    }

                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        // Parentless nodes go directly under root; for ZS_PDLB00 that is every
                        // node.
                        if (node.Parent == null)
                        {
                            root.Nodes.Add(node);
                        }
                    }
                }
            }
            catch (Exception exce)
            {
                // Errors, including failures inside the entity lookups, are logged and rethrown.
                Medical.Common.Util.SystemUtil.LogError(exce, "");
                throw exce;
            }
        }

        /// <summary>
        /// 创建树型控件新方法，自动创建      
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="idField">存储的Id字段</param>
        /// <param name="nameField">存储的Name字段</param>
        /// <param name="sortField">排序字段</param>
        /// <param name="whereAndOrderClause">Sql条件语句（从where开始）</param>
        /// <param name="rootId">根Id</param>
        /// <param name="rootName">根名称</param>
        /// <param name="showId">是否显示Id</param>
        /// <param name="notLeafMenu">节点右击菜单对象</param>
        /// <param name="leafMenu">叶节点右击菜单对象</param>
        /// <returns></returns>
        public static TreeNode CreateTreeNew(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, string rootName, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, string type)
        {
            // A new root is created and returned, so there are no earlier children to clear.
            TreeNode root = new TreeNode();
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }
            // whereAndOrderClause is appended verbatim and must start at where or order by.
            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                // There is no row check here: an empty result returns a root with no children, and
                // a null DataSet throws inside the try and ends in the catch.
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                DataRowCollection drs = ds.Tables[0].Rows;
                DataRow dr = null;
                int length = drs.Count;
                string id = "";
                string displayValue = "";
                string sort = "";
                Dictionary<int, TreeNode> dict = new Dictionary<int, TreeNode>();
                for (int i = 0; i < length; i++)
                {
                    dr = drs[i];
                    id = Convert.ToString(dr[idField]).Trim();
                    displayValue = Convert.ToString(dr[nameField]).Trim();
                    sort = Convert.ToString(dr[sortField]).Trim();
                    TreeNode node = new TreeNode();
                    node.Text = displayValue;
                    if (showId)
                    {
                        node.Text = displayValue + "_" + id;
                    }
                    node.Name = sort;
                    node.StateImageKey = type;
                    // Tag holds the bare id without a root name, and no placeholder child is
                    // added.
                    node.Tag = id;
                    dict.Add(i, node);
                }
                // Backward prefix linking: each row after row 0 looks back for the nearest earlier
                // row whose code is a prefix of its own.
                for (int i = length - 1; i > 0; i--)
                {
                    TreeNode current = null;
                    dict.TryGetValue(i, out current);
                    for (int j = i - 1; j >= 0; j--)
                    {
                        TreeNode father = null;
                        dict.TryGetValue(j, out father);
                        if (current.Name.StartsWith(father.Name))
                        {
                            // Only nodes that find a parent have their state image set again here;
                            // top-level nodes keep only the key given at creation.
                            current.StateImageIndex = 0;
                            current.StateImageKey = type;
                            father.Nodes.Add(current);
                            break;
                        }
                    }
                }

                // Children were added in reverse; re-adding them backwards restores query order.
                foreach (KeyValuePair<int, TreeNode> item in dict)
                {
                    TreeNode node = item.Value;
                    int count = node.Nodes.Count;
                    if (count > 0)
                    {
                        TreeNode[] nodes = new TreeNode[count];
                        for (int i = 0; i < count; i++)
                        {
                            nodes[i] = node.Nodes[i];
                        }
                        node.Nodes.Clear();
                        for (int i = count - 1; i >= 0; i--)
                        {
                            node.Nodes.Add(nodes[i]);
                        }
                    }
                }

                if (notLeafMenu != null || leafMenu != null)
                {
                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        // Any real child makes a non-leaf, since there is no placeholder.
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

                // Root's Text and Tag are set only when both rootId and rootName are non-empty;
                // otherwise they stay unset on the returned root.
                if (rootId != null && rootId != "" && rootName != null && rootName != "")
                {
                    root.Text = rootName;
                    root.Tag = rootId;
                }


                foreach (KeyValuePair<int, TreeNode> item in dict)
                {
                    TreeNode node = item.Value;
                    // Parentless nodes, always including row 0, become the root's top-level
                    // children.
                    if (node.Parent == null)
                    {
                        root.Nodes.Add(node);
                    }
                }
                return root;
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown.
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 创建病历结构树
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="idField">存储的Id字段</param>
        /// <param name="nameField">存储的Name字段</param>
        /// <param name="sortField">排序字段</param>
        /// <param name="whereAndOrderClause">Sql条件语句（从where开始）</param>
        /// <param name="rootId">根Id</param>
        /// <param name="rootName">根名称</param>
        /// <param name="showId">是否显示Id</param>
        /// <param name="notLeafMenu">节点右击菜单对象</param>
        /// <param name="leafMenu">叶节点右击菜单对象</param>
        /// <returns></returns>
        public static TreeNode CreateTreeNew(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, string rootId, string rootName, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu)
        {
            // Follows the same flow as the overload above, but Tag holds the entity returned by
            // GetZS_DZBLBMEntity and no state image key is set at creation.
            TreeNode root = new TreeNode();
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = null;
            sbSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sbSql.Append(",").Append(sortField);
            }
            // whereAndOrderClause is appended verbatim; its ordering must put each code after its
            // prefixes.
            sbSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                // There is no row check: an empty result returns an empty root, and a null DataSet
                // throws into the catch.
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());
                DataRowCollection drs = ds.Tables[0].Rows;
                DataRow dr = null;
                int length = drs.Count;
                string id = "";
                string displayValue = "";
                string sort = "";
                Dictionary<int, TreeNode> dict = new Dictionary<int, TreeNode>();
                for (int i = 0; i < length; i++)
                {
                    dr = drs[i];
                    id = Convert.ToString(dr[idField]).Trim();
                    displayValue = Convert.ToString(dr[nameField]).Trim();
                    sort = Convert.ToString(dr[sortField]).Trim();
                    TreeNode node = new TreeNode();
                    node.Text = displayValue;
                    if (showId)
                    {
                        node.Text = displayValue + "_" + id;
                    }
                    node.Name = sort;

                    // A new handler is created and one lookup is made for each row.
                    node.Tag =  new MedicalRecordTemplateHandler().GetZS_DZBLBMEntity(id);
                    
                    dict.Add(i, node);
                }
                for (int i = length - 1; i > 0; i--)
                {
                    TreeNode current = null;
                    dict.TryGetValue(i, out current);
                    for (int j = i - 1; j >= 0; j--)
                    {
                        TreeNode father = null;
                        dict.TryGetValue(j, out father);

                        // The prefix test is the same as in the other builders; equal codes and an
                        // empty code also match.
                        if (current.Name.StartsWith(father.Name))
                        {
                            // Only an attached node whose Tag has exactly the runtime type
                            // MedicalRecordTemplateEntity, not a subclass, gets state image index
                            // 0. A null Tag throws here and ends in the catch, and top-level nodes
                            // never reach this check.
                            if (current.Tag.GetType() == typeof(Medical.Entity.Resident.MedicalRecordTemplateEntity))
                            {
                                current.StateImageIndex = 0;
                            }
                            father.Nodes.Add(current);
                            break;
                        }
                    }
                }

                // Restores query order among each node's children after the backward linking.
                foreach (KeyValuePair<int, TreeNode> item in dict)
                {
                    TreeNode node = item.Value;
                    int count = node.Nodes.Count;
                    if (count > 0)
                    {
                        TreeNode[] nodes = new TreeNode[count];
                        for (int i = 0; i < count; i++)
                        {
                            nodes[i] = node.Nodes[i];
                        }
                        node.Nodes.Clear();
                        for (int i = count - 1; i >= 0; i--)
                        {
                            node.Nodes.Add(nodes[i]);
                        }
                    }
                }

                if (notLeafMenu != null || leafMenu != null)
                {
                    foreach (KeyValuePair<int, TreeNode> item in dict)
                    {
                        TreeNode node = item.Value;
                        // Any real child makes a non-leaf; there is no placeholder in this
                        // variant.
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

                // Root's Text and Tag are filled only when both rootId and rootName are non-empty.
                if (rootId != null && rootId != "" && rootName != null && rootName != "")
                {
                    root.Text = rootName;
                    root.Tag = rootId;
                }


                foreach (KeyValuePair<int, TreeNode> item in dict)
                {
                    TreeNode node = item.Value;
                    // Only parentless nodes are attached directly to the returned root.
                    if (node.Parent == null)
                    {
                        root.Nodes.Add(node);
                    }
                }
                return root;
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown.
                Medical.Common.Util.SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
