/*
 * Builds template and segment trees for WinForms TreeView and DevComponents AdvTree controls from
 * rows of V_ALLTEMPLATEVIEW and v_allsegmentview. Each public overload builds a SQL string from
 * its filters, runs it with OracleDataAccess.ExecuteDataSet and makes one node per row: categories
 * get an empty placeholder child, and templates look up their entity through
 * MedicalRecordTemplateHandler for the Tag and a review-state image. Nodes are linked under the
 * nearest earlier category whose id is a prefix of theirs, child lists are put back in query
 * order, menus are chosen by whether a node has children, and unlinked nodes go under the caller's
 * root. The root passed by ref is changed in place and never replaced, and exceptions are logged
 * and raised again.
 */
using System.Collections.Generic;
using Medical.Entity.Resident;
using System;
 using System.Data;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Data.OracleClient;
using System.Text;
using DevComponents.AdvTree;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 描述:通用的静态方法类
    /// </summary>
    public partial class CommonHandler
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside its SQL literal. Null becomes an
            // empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 获得模板树
        /// </summary>
        public static void GetTemplateTreeNodeChild(string mbgs00, string mblbid, string MBLBBH, System.Windows.Forms.ContextMenuStrip notLeafMenu, System.Windows.Forms.ContextMenuStrip leafMenu, bool isSHZT, ref System.Windows.Forms.TreeNode root, bool dzblbhIsNull)
        {
            StringBuilder strSQL = new StringBuilder();
            DataSet ds = null;
            // "where 1=1" lets every later filter start with "and". Fields are embedded as
            // literals after EscapeSqlValue.
            strSQL.Append("select * from V_ALLTEMPLATEVIEW t where 1=1 ");
            // With dzblbhIsNull true, the DZBLBH column is not checked at all. Only the false
            // branch adds the rule that excludes blank or '0' values.
            if (dzblbhIsNull)
            {
                // Rows come from two sources: rows of category mblbid other than the category row
                // itself, and subcategories one level below MBLBBH.
                strSQL.Append(" and ((t.mblbid='" + EscapeSqlValue(mblbid) + "' and t.id0000<>'" + EscapeSqlValue(mblbid) + "') ");
                // The five underscores match exactly five more characters. So MBLBBH "00001"
                // matches "0000100002" but not "00001" or "000010000200003". Only the next level
                // of the code is returned.
                strSQL.Append("  or (t.MBLBBH like '" + EscapeSqlValue(MBLBBH) + "_____' and t.LB0000='2')) ");
            }
            else
            {
                // This variant also drops rows whose trimmed DZBLBH is '0' or blank, on both sides
                // of the OR.
                strSQL.Append(" and ((t.mblbid='" + EscapeSqlValue(mblbid) + "' and t.id0000<>'" + EscapeSqlValue(mblbid) + "' and TRIM(DZBLBH) <> '0' AND TRIM(DZBLBH) IS NOT NULL ) ");
                strSQL.Append("  or (t.MBLBBH like '" + EscapeSqlValue(MBLBBH) + "_____' and t.LB0000='2' and TRIM(DZBLBH) <> '0'  AND TRIM(DZBLBH) IS NOT NULL)) ");
            }
            // An empty mbgs00 means no format filter.
            if (mbgs00 != "")
            {
                // A null mbgs00 is not equal to "", so it still adds this clause, and
                // EscapeSqlValue turns it into an empty literal.
                strSQL.Append("and mbgs00='" + EscapeSqlValue(mbgs00) + "'");
            }
            // When both apply, this clause is appended after the mbgs00 clause, and both are ANDed
            // onto the category condition built above.
            if (isSHZT)
            {
                // When review filtering is on, only states '1' and '2' or no state are shown.
                strSQL.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }
            // Everything from running the query to attaching nodes under root sits inside this
            // try, so a failure at any step reaches the same log-and-rethrow handler.
            try
            {
                // Only the first table of the returned DataSet is read below.
                ds = OracleDataAccess.ExecuteDataSet(strSQL.ToString());
                // A null DataSet or zero rows skips all tree work without error, and root stays as
                // the caller passed it.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drc = ds.Tables[0].Rows;
                    DataRow dr = null;
                    // drLength is fixed here and bounds every loop over rows and over dictionary
                    // keys below.
                    int drLength = drc.Count;
                    string mblbbh = "";
                    string mc0000 = "";
                    string id0000 = "";
                    // Nodes are keyed by row index, so the linking pass can reach any earlier row
                    // by its position in the result set. Position, not id0000, decides which rows
                    // may become a parent.
                    Dictionary<int, TreeNode> dic = new Dictionary<int, TreeNode>();
                    //遍历查询的数据节点添加到字典
                    for (int i = 0; i < drLength; i++)
                    {
                        dr = drc[i];
                        // Convert.ToString gives an empty string for DBNull, so a missing mblbbh,
                        // mc0000 or id0000 becomes "" after Trim instead of failing.
                        mblbbh = Convert.ToString(dr["mblbbh"]).Trim();
                        mc0000 = Convert.ToString(dr["mc0000"]).Trim();
                        // id0000 becomes the node Name, which the prefix linking below relies on.
                        // Convert.ToInt32 on it further down throws for non-numeric ids, and that
                        // exception is logged and raised again.
                        id0000 = Convert.ToString(dr["id0000"]).Trim();
                        // Every row gets its own node, even when two rows share an id0000. Nothing
                        // here removes duplicates.
                        TreeNode newTreeNode = new TreeNode();
                        newTreeNode.Text = mc0000;
                        newTreeNode.Name = id0000;
                        // The Tag starts as the trimmed mblbbh string. Category rows keep it, and
                        // a non-entity Tag is what lets a node act as a parent in the linking
                        // pass.
                        newTreeNode.Tag = mblbbh;
                        // Any lb0000 other than "1", including an empty value, is treated as a
                        // category.
                        if (Convert.ToString(dr["lb0000"]).Trim() != "1")
                        {

                            // The empty placeholder gives a category an expand glyph even if no
                            // child row links to it. It is not stored in dic, so it is never
                            // relinked. It also keeps Nodes.Count above zero, so a category always
                            // gets the non-leaf menu later.
                            newTreeNode.Nodes.Add(new TreeNode());
                        }
                        else
                        {
                            // Storing the template entity in Tag marks this node as a template.
                            // The linking step below uses that to keep templates from becoming
                            // parents.
                            newTreeNode.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊病历);
                            // Review state sets the icon: CheckState "2" gives image 1, "1" gives
                            // image 2, and any other value, including none, gives image 0.
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊病历).CheckState == "2")
                            {
                                // Each CheckState test above calls GetMedicalRecordTemplateNew
                                // again with the same id and type instead of reading Tag. So one
                                // template row here can cause up to four lookups, counting the one
                                // for Tag.
                                newTreeNode.StateImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊病历).CheckState == "1")
                            {
                                newTreeNode.StateImageIndex = 2;
                            }
                            else
                            {
                                // A template whose CheckState is neither "2" nor "1" still gets an
                                // explicit image 0, so every template node in this overload has a
                                // state image set.
                                newTreeNode.StateImageIndex = 0;
                            }
                            // This is overwritten by the menu pass below whenever either menu is
                            // non-null. A template has no children there, so it then gets
                            // leafMenu.
                            newTreeNode.ContextMenuStrip = notLeafMenu;
                        }
                        // The key i is unique per row, so Add cannot fail on a duplicate key even
                        // when id0000 values repeat.
                        dic.Add(i, newTreeNode);
                    }
                    // The root is cleared only when rows come back. An empty result leaves the
                    // existing children of root in place.
                    root.Nodes.Clear();
                    // Runs down to i = 1 only, because row 0 has no earlier row to attach to.
                    for (int i = drLength - 1; i > 0; i--)
                    {
                        // Every index from 0 to drLength - 1 was added above, so TryGetValue
                        // always finds a node here.
                        TreeNode node1 = null;
                        dic.TryGetValue(i, out node1);
                        // Scanning j downward from i - 1 makes the nearest earlier qualifying row
                        // the parent. With rows "10", "1001", "100101", row "100101" is tested
                        // against "1001" first and stops there, never reaching "10".
                        for (int j = i - 1; j >= 0; j--)
                        {
                            TreeNode node2 = null;
                            dic.TryGetValue(j, out node2);
                            // Linking rule: a row is attached under the nearest earlier row whose
                            // id0000 is a prefix of its own id0000 and whose Tag is not a template
                            // entity, so only categories can be parents. For example, rows "10",
                            // "1001", "100101" give 100101 under 1001 and 1001 under 10. A parent
                            // must come before its children in the result set. Row 0 is never
                            // attached here, and a row with no matching earlier category stays top
                            // level.
                            if (node1.Name.StartsWith(node2.Name) && node2.Tag.GetType() != typeof(MedicalRecordTemplateEntity))
                            {
                                // Each node1 is handled once, for its own i, and then leaves the
                                // inner loop, so it gets at most one parent. Because i counts
                                // down, a parent's children are appended last row first, after its
                                // placeholder.
                                node2.Nodes.Add(node1);
                                break;
                            }
                        }
                    }

                    //将孩子节点反向
                    foreach (KeyValuePair<int, TreeNode> item in dic)
                    {
                        TreeNode newTreeNode2 = item.Value;
                        // Children were appended from the highest row index down, so each list is
                        // in reverse query order with the category placeholder first. For
                        // placeholder P and child rows 1, 2, 3, the list is P, 3, 2, 1, and the
                        // reversal below gives 1, 2, 3, P, so the placeholder ends up last.
                        int newTreeNode2NodesCount = newTreeNode2.Nodes.Count;
                        if (newTreeNode2NodesCount > 0)
                        {
                            // The children are copied to an array first, because Clear empties the
                            // collection that the re-adding loop would otherwise read from.
                            TreeNode[] tns = new TreeNode[newTreeNode2NodesCount];
                            for (int i = 0; i < newTreeNode2NodesCount; i++)
                            {
                                tns[i] = newTreeNode2.Nodes[i];
                            }
                            // Clear detaches the children from this node. Re-adding them in
                            // reverse order makes this node their parent again.
                            newTreeNode2.Nodes.Clear();
                            for (int i = newTreeNode2NodesCount - 1; i >= 0; i--)
                            {
                                newTreeNode2.Nodes.Add(tns[i]);
                            }
                        }
                    }

                    //子节点非空的都增加非叶右键菜单
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        // This pass sets every node's menu and replaces what the row loop
                        // assigned. If one of the two menus is null, nodes in that group end up
                        // with no menu.
                        foreach (KeyValuePair<int, TreeNode> item in dic)
                        {
                            TreeNode newTreeNode2 = item.Value;
                            // A category always holds at least its placeholder, so it always gets
                            // notLeafMenu here. A node with no children, such as a template that
                            // received none, gets leafMenu.
                            if (newTreeNode2.Nodes.Count > 0)
                            {
                                newTreeNode2.ContextMenuStrip = notLeafMenu;
                            }
                            else
                            {
                                //给树添加右键菜单
                                newTreeNode2.ContextMenuStrip = leafMenu;
                            }
                        }
                    }

                    //将最上层的节点加在树根节点上
                    foreach (KeyValuePair<int, TreeNode> item in dic)
                    {
                        TreeNode newTreeNode2 = item.Value;
                        // Parent is null for row 0 and for any row that found no earlier category
                        // with a matching id prefix. These become the top level.
                        if (newTreeNode2.Parent == null)
                        {
                            // Top-level nodes are added to root in the dictionary's enumeration
                            // order, after root was cleared above.
                            root.Nodes.Add(newTreeNode2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then raised again to the caller. Nothing added to
                // root before the failure is removed.
                SystemUtil.LogError(ex, "");
                // The caught exception object is raised again after logging, so the caller
                // receives the same exception that the failing step threw.
                throw ex;
            }
        }

        /// <summary>
        /// 获得模板树
        /// </summary>
        public static void GetTemplateTreeNodeChild(string mbgs00, string mblbid, string MBLBBH, System.Windows.Forms.ContextMenuStrip notLeafMenu, System.Windows.Forms.ContextMenuStrip leafMenu, bool isSHZT, ref System.Windows.Forms.TreeNode root)
        {
            // This overload takes no DZBLBH flag. Its query matches the unfiltered branch of the
            // first overload, and template entities are fetched in one batch rather than per row.
            StringBuilder strSQL = new StringBuilder();
            DataSet ds = null;
            strSQL.Append("select * from V_ALLTEMPLATEVIEW t where 1=1 ");
            strSQL.Append(" and ((t.mblbid='" + EscapeSqlValue(mblbid) + "' and t.id0000<>'" + EscapeSqlValue(mblbid) + "' ) ");
            strSQL.Append("  or (t.MBLBBH like '" + EscapeSqlValue(MBLBBH) + "_____' and t.LB0000='2')) ");
            // The optional mbgs00 and review-state filters follow the same rules as in the first
            // overload.
            if (mbgs00 != "")
            {
                strSQL.Append("and mbgs00='" + EscapeSqlValue(mbgs00) + "'");
            }
            if (isSHZT)
            {
                strSQL.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(strSQL.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drc = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int drLength = drc.Count;
                    string mblbbh = "";
                    string mc0000 = "";
                    string id0000 = "";
                    // As in the first overload, the dictionary maps row index to node for the
                    // linking pass.
                    Dictionary<int, TreeNode> dic = new Dictionary<int, TreeNode>();
                    // Comma-joined id0000 values for the batch lookup. With rows "5", "7", "9"
                    // this gives "5,7,9".
                    string strWhere = "";
                    // The id list takes every row, categories included, and uses the untrimmed
                    // id0000 text, while the node names below use the trimmed value.
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        strWhere += (strWhere == "" ? row["id0000"].ToString() : "," + row["id0000"].ToString());
                    }
                    // A single call with the comma-joined ids returns the entities for type 门诊病历.
                    // Each template row is matched against this list by Id below.
                    List<MedicalRecordTemplateEntity> enityLst = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(strWhere, MedicalRecordTemplateType.门诊病历);

                    //遍历查询的数据节点添加到字典
                    for (int i = 0; i < drLength; i++)
                    {
                        dr = drc[i];
                        mblbbh = Convert.ToString(dr["mblbbh"]).Trim();
                        mc0000 = Convert.ToString(dr["mc0000"]).Trim();
                        id0000 = Convert.ToString(dr["id0000"]).Trim();
                        TreeNode newTreeNode = new TreeNode();
                        newTreeNode.Text = mc0000;
                        newTreeNode.Name = id0000;
                        newTreeNode.Tag = mblbbh;
                        if (Convert.ToString(dr["lb0000"]).Trim() != "1")
                        {
                            // Category rows are not matched against enityLst, even though their
                            // ids are part of the batch request.
                            newTreeNode.Nodes.Add(new TreeNode());
                        }
                        else
                        {
                            // Entities are matched by Id. If no entity matches a template row, its
                            // Tag stays the mblbbh string and it gets no state image. The linking
                            // step then treats it like a category, so it can become a parent.
                            foreach (MedicalRecordTemplateEntity enity in enityLst)
                            {
                                // The row's id0000 is converted for each entity compared. If the
                                // list is not empty, a non-numeric id throws on the first
                                // comparison and reaches the log-and-rethrow handler.
                                if (enity.Id == Convert.ToInt32(dr["id0000"]))
                                {
                                    // The first entity with a matching Id is used. The break below
                                    // ends the search, so later entities with the same Id are
                                    // ignored.
                                    newTreeNode.Tag = enity;
                                    if (enity.CheckState == "2")
                                    {
                                        newTreeNode.StateImageIndex = 1;
                                    }
                                    else if (enity.CheckState == "1")
                                    {
                                        newTreeNode.StateImageIndex = 2;
                                    }
                                    else
                                    {
                                        // A matched entity with any CheckState other than "1" or
                                        // "2", including null, gets image 0. An unmatched row sets
                                        // no StateImageIndex at all.
                                        newTreeNode.StateImageIndex = 0;
                                    }
                                    break;
                                }
                            }
                            newTreeNode.ContextMenuStrip = notLeafMenu;
                        }
                        dic.Add(i, newTreeNode);
                    }
                    // Clearing happens only after all nodes are built, so an exception in the
                    // batch lookup or the row loop leaves root's previous children untouched.
                    root.Nodes.Clear();
                    // The linking, reversal, menu and root passes from here on match the first
                    // overload step for step.
                    for (int i = drLength - 1; i > 0; i--)
                    {
                        TreeNode node1 = null;
                        dic.TryGetValue(i, out node1);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            TreeNode node2 = null;
                            dic.TryGetValue(j, out node2);
                            if (node1.Name.StartsWith(node2.Name) && node2.Tag.GetType() != typeof(MedicalRecordTemplateEntity))
                            {
                                node2.Nodes.Add(node1);
                                break;
                            }
                        }
                    }

                    //将孩子节点反向
                    foreach (KeyValuePair<int, TreeNode> item in dic)
                    {
                        TreeNode newTreeNode2 = item.Value;
                        int newTreeNode2NodesCount = newTreeNode2.Nodes.Count;
                        if (newTreeNode2NodesCount > 0)
                        {
                            TreeNode[] tns = new TreeNode[newTreeNode2NodesCount];
                            for (int i = 0; i < newTreeNode2NodesCount; i++)
                            {
                                tns[i] = newTreeNode2.Nodes[i];
                            }
                            newTreeNode2.Nodes.Clear();
                            for (int i = newTreeNode2NodesCount - 1; i >= 0; i--)
                            {
                                newTreeNode2.Nodes.Add(tns[i]);
                            }
                        }
                    }

                    //子节点非空的都增加非叶右键菜单
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        // Here too the menu pass decides the final menu. A template left without
                        // children gets leafMenu, and an unmatched template that gained children
                        // gets notLeafMenu.
                        foreach (KeyValuePair<int, TreeNode> item in dic)
                        {
                            TreeNode newTreeNode2 = item.Value;
                            if (newTreeNode2.Nodes.Count > 0)
                            {
                                newTreeNode2.ContextMenuStrip = notLeafMenu;
                            }
                            else
                            {
                                //给树添加右键菜单
                                newTreeNode2.ContextMenuStrip = leafMenu;
                            }
                        }
                    }

                    //将最上层的节点加在树根节点上
                    foreach (KeyValuePair<int, TreeNode> item in dic)
                    {
                        TreeNode newTreeNode2 = item.Value;
                        if (newTreeNode2.Parent == null)
                        {
                            root.Nodes.Add(newTreeNode2);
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

        /// <summary>
        /// AdvTree version of the template tree for one category. It uses ContextMenu instead of
        /// ContextMenuStrip, and ImageIndex instead of StateImageIndex.
        /// </summary>
        public static void GetTemplateTreeNodeChild(string mbgs00, string mblbid, string MBLBBH,string DZBLBH, System.Windows.Forms.ContextMenu notLeafMenu, System.Windows.Forms.ContextMenu leafMenu, bool isSHZT, ref DevComponents.AdvTree.Node root)
        {
            // Builds the same category query as the second overload, except that an optional
            // DZBLBH value narrows the subcategory branch.
            StringBuilder strSQL = new StringBuilder();
            DataSet ds = null;
            strSQL.Append("select * from V_ALLTEMPLATEVIEW t where 1=1 ");
            strSQL.Append(" and ((t.mblbid='" + EscapeSqlValue(mblbid) + "' and t.id0000<>'" + EscapeSqlValue(mblbid) + "') ");
            // This fragment leaves both the subcategory branch and the outer group open. The
            // DZBLBH condition has to be appended before they are closed.
            strSQL.Append("  or (t.MBLBBH like '" + EscapeSqlValue(MBLBBH) + "_____' and t.LB0000='2'  ");
            // The DZBLBH filter is placed inside the second OR branch, so it narrows only the
            // subcategory rows and not the rows of mblbid.
            if (DZBLBH != "") {
                // DZBLBH is compared for equality here. The first overload only requires it to be
                // non-blank and not '0'.
                strSQL.Append("  and t.DZBLBH='" + EscapeSqlValue(DZBLBH) + "'");
            }
            // Closes both the subcategory branch and the outer OR group opened above.
            strSQL.Append(" )) ");
            if (mbgs00 != "")
            {
                strSQL.Append("and mbgs00='" + EscapeSqlValue(mbgs00) + "'");
            }
            if (isSHZT)
            {
                strSQL.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(strSQL.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drc = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int drLength = drc.Count;
                    string mblbbh = "";
                    string mc0000 = "";
                    string id0000 = "";
                    // The per-row build follows the TreeView overloads, using AdvTree Node objects
                    // whose Nodes, Tag and Parent serve the same purposes.
                    Dictionary<int, Node> dic = new Dictionary<int, Node>();
                    //遍历查询的数据节点添加到字典
                    for (int i = 0; i < drLength; i++)
                    {
                        // Column reads and Trim follow the TreeView overloads, so DBNull values
                        // become empty names and texts.
                        dr = drc[i];
                        mblbbh = Convert.ToString(dr["mblbbh"]).Trim();
                        mc0000 = Convert.ToString(dr["mc0000"]).Trim();
                        id0000 = Convert.ToString(dr["id0000"]).Trim();
                        Node newTreeNode = new Node();
                        newTreeNode.Text = mc0000;
                        newTreeNode.Name = id0000;
                        newTreeNode.Tag = mblbbh;
                        if (Convert.ToString(dr["lb0000"]).Trim() != "1")
                        {
                            // The placeholder is an AdvTree Node with no text, doing the same job
                            // as the empty TreeNode in the other overloads.
                            newTreeNode.Nodes.Add(new Node());
                        }
                        else
                        {
                            // Templates here are looked up one row at a time with type 门诊病历, as in
                            // the first overload, and not in a batch.
                            newTreeNode.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊病历);
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊病历).CheckState == "2")
                            {
                                newTreeNode.ImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊病历).CheckState == "1")
                            {
                                newTreeNode.ImageIndex = 2;
                            }
                            else
                            {
                                newTreeNode.ImageIndex = 0;
                            }
                            // Only template nodes get a check box. Categories and placeholders
                            // have none.
                            newTreeNode.CheckBoxVisible = true;
                            newTreeNode.ContextMenu = notLeafMenu;
                        }
                        dic.Add(i, newTreeNode);
                    }
                    // As above, root is cleared only when rows were returned.
                    root.Nodes.Clear();
                    for (int i = drLength - 1; i > 0; i--)
                    {
                        Node node1 = null;
                        dic.TryGetValue(i, out node1);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            Node node2 = null;
                            dic.TryGetValue(j, out node2);
                            // Same prefix-and-category rule as the WinForms version, applied to
                            // AdvTree nodes.
                            if (node1.Name.StartsWith(node2.Name) && node2.Tag.GetType() != typeof(MedicalRecordTemplateEntity))
                            {
                                // node1 moves into node2's Nodes collection. As in the TreeView
                                // version, children arrive last row first and are reversed below.
                                node2.Nodes.Add(node1);
                                break;
                            }
                        }
                    }

                    //将孩子节点反向
                    foreach (KeyValuePair<int, Node> item in dic)
                    {
                        Node newTreeNode2 = item.Value;
                        // The reversal restores query order among each AdvTree node's children and
                        // leaves the placeholder last.
                        int newTreeNode2NodesCount = newTreeNode2.Nodes.Count;
                        if (newTreeNode2NodesCount > 0)
                        {
                            Node[] tns = new Node[newTreeNode2NodesCount];
                            for (int i = 0; i < newTreeNode2NodesCount; i++)
                            {
                                tns[i] = newTreeNode2.Nodes[i];
                            }
                            newTreeNode2.Nodes.Clear();
                            for (int i = newTreeNode2NodesCount - 1; i >= 0; i--)
                            {
                                newTreeNode2.Nodes.Add(tns[i]);
                            }
                        }
                    }

                    //子节点非空的都增加非叶右键菜单
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, Node> item in dic)
                        {
                            Node newTreeNode2 = item.Value;
                            if (newTreeNode2.Nodes.Count > 0)
                            {
                                newTreeNode2.ContextMenu = notLeafMenu;
                            }
                            else
                            {
                                //给树添加右键菜单
                                newTreeNode2.ContextMenu = leafMenu;
                            }
                        }
                    }

                    //将最上层的节点加在树根节点上
                    foreach (KeyValuePair<int, Node> item in dic)
                    {
                        Node newTreeNode2 = item.Value;
                        if (newTreeNode2.Parent == null)
                        {
                            root.Nodes.Add(newTreeNode2);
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

        /// <summary>
        /// 获得分段树
        /// </summary>
        public static void GetSegmentTreeNode(string mbgs00, string PDLB00, string DZBLBH, string MBLBBH, System.Windows.Forms.ContextMenuStrip notLeafMenu, System.Windows.Forms.ContextMenuStrip leafMenu, bool isSHZT, ref System.Windows.Forms.TreeNode root)
        {
            // Builds the segment tree from v_allsegmentview using rows of one PDLB00 and one
            // DZBLBH, one level below MBLBBH, with LB0000 and SFGML0 paired. It then builds nodes
            // the same way as the template overloads.
            StringBuilder strSQL = new StringBuilder();
            DataSet ds = null;
            strSQL.Append("select * from v_allsegmentview t where 1=1 ");
            strSQL.Append(" and  t.PDLB00 = '" + EscapeSqlValue(PDLB00) + "' ");
            // DZBLBH is always compared here, even when empty. Other code paths skip the filter
            // when it is empty.
            strSQL.Append("  and t.DZBLBH = '" + EscapeSqlValue(DZBLBH) + "' ");
            // Pairs type with flag: templates (LB0000 '1') must have SFGML0 '1', and categories
            // (LB0000 '2') must have SFGML0 '0'.
            strSQL.Append("  and ((t.SFGML0='1' and t.LB0000='1' ) or (t.LB0000='2' and t.SFGML0='0'))");
            // Unlike the template queries, there is no mblbid branch, so every returned row comes
            // from the level just below MBLBBH.
            strSQL.Append(" and t.MBLBBH like '" + EscapeSqlValue(MBLBBH) + "_____'");
            if (mbgs00 != "")
            {
                strSQL.Append("and mbgs00='" + EscapeSqlValue(mbgs00) + "'");
            }
            if (isSHZT)
            {
                strSQL.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(strSQL.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drc = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int drLength = drc.Count;
                    string mblbbh = "";
                    string mc0000 = "";
                    string id0000 = "";
                    Dictionary<int, TreeNode> dic = new Dictionary<int, TreeNode>();
                    //遍历查询的数据节点添加到字典
                    for (int i = 0; i < drLength; i++)
                    {
                        dr = drc[i];
                        mblbbh = Convert.ToString(dr["mblbbh"]).Trim();
                        mc0000 = Convert.ToString(dr["mc0000"]).Trim();
                        id0000 = Convert.ToString(dr["id0000"]).Trim();
                        TreeNode newTreeNode = new TreeNode();
                        newTreeNode.Text = mc0000;
                        newTreeNode.Name = id0000;
                        newTreeNode.Tag = mblbbh;
                        if (Convert.ToString(dr["lb0000"]).Trim() != "1")
                        {

                            // Category segment rows get the same placeholder child, so they always
                            // end up with notLeafMenu in the menu pass.
                            newTreeNode.Nodes.Add(new TreeNode());
                        }
                        else
                        {
                            // Templates in the segment tree are resolved with
                            // MedicalRecordTemplateType.门诊医生站. The template trees use 门诊病历.
                            newTreeNode.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊医生站);
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊医生站).CheckState == "2")
                            {
                                newTreeNode.StateImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊医生站).CheckState == "1")
                            {
                                newTreeNode.StateImageIndex = 2;
                            }
                            else
                            {
                                newTreeNode.StateImageIndex = 0;
                            }
                            newTreeNode.ContextMenuStrip = notLeafMenu;
                        }
                        dic.Add(i, newTreeNode);
                    }
                    root.Nodes.Clear();
                    // Linking still uses id0000 prefixes. Segment rows nest only when a category's
                    // id prefixes theirs; otherwise every row goes straight under root.
                    for (int i = drLength - 1; i > 0; i--)
                    {
                        TreeNode node1 = null;
                        dic.TryGetValue(i, out node1);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            TreeNode node2 = null;
                            dic.TryGetValue(j, out node2);
                            if (node1.Name.StartsWith(node2.Name) && node2.Tag.GetType() != typeof(MedicalRecordTemplateEntity))
                            {
                                node2.Nodes.Add(node1);
                                break;
                            }
                        }
                    }

                    //将孩子节点反向
                    foreach (KeyValuePair<int, TreeNode> item in dic)
                    {
                        TreeNode newTreeNode2 = item.Value;
                        int newTreeNode2NodesCount = newTreeNode2.Nodes.Count;
                        if (newTreeNode2NodesCount > 0)
                        {
                            TreeNode[] tns = new TreeNode[newTreeNode2NodesCount];
                            for (int i = 0; i < newTreeNode2NodesCount; i++)
                            {
                                tns[i] = newTreeNode2.Nodes[i];
                            }
                            newTreeNode2.Nodes.Clear();
                            for (int i = newTreeNode2NodesCount - 1; i >= 0; i--)
                            {
                                newTreeNode2.Nodes.Add(tns[i]);
                            }
                        }
                    }

                    //子节点非空的都增加非叶右键菜单
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, TreeNode> item in dic)
                        {
                            TreeNode newTreeNode2 = item.Value;
                            if (newTreeNode2.Nodes.Count > 0)
                            {
                                newTreeNode2.ContextMenuStrip = notLeafMenu;
                            }
                            else
                            {
                                //给树添加右键菜单
                                newTreeNode2.ContextMenuStrip = leafMenu;
                            }
                        }
                    }

                    //将最上层的节点加在树根节点上
                    foreach (KeyValuePair<int, TreeNode> item in dic)
                    {
                        TreeNode newTreeNode2 = item.Value;
                        if (newTreeNode2.Parent == null)
                        {
                            root.Nodes.Add(newTreeNode2);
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

        /// <summary>
        /// 获得分段树
        /// </summary>
        public static void GetSegmentTreeNode(string mbgs00, string PDLB00, string DZBLBH, string MBLBBH, System.Windows.Forms.ContextMenu notLeafMenu, System.Windows.Forms.ContextMenu leafMenu, bool isSHZT, ref Node root)
        {
            // This is the AdvTree counterpart of the segment tree. Unlike the TreeView overload,
            // it skips the DZBLBH filter when DZBLBH is empty, has a separate branch for PDLB00
            // "8", can add a system-parameter filter, and adds a "无模板" node when nothing matches.
            StringBuilder strSQL = new StringBuilder();
            DataSet ds = null;
            strSQL.Append("select * from v_allsegmentview t where 1=1 ");
            // PDLB00 "8" selects a different row set: categories with no PDLB00, and no SFGML0
            // pairing.
            if (PDLB00 != "8")
            {
                strSQL.Append(" and  t.PDLB00 = '" + EscapeSqlValue(PDLB00) + "' ");
                if (DZBLBH != "")
                {
                    strSQL.Append(" and t.DZBLBH = '" + EscapeSqlValue(DZBLBH) + "' ");
                }
                // The LB0000 and SFGML0 pairing is the same as in the TreeView segment query.
                strSQL.Append("  and ((t.SFGML0='1' and t.LB0000='1' ) or (t.LB0000='2' and t.SFGML0='0'))");
                strSQL.Append(" and t.MBLBBH like '" + EscapeSqlValue(MBLBBH) + "_____'");
                // When system parameter ZS_SFSHMBPD is "Y", only rows with SHZT00 '1' are kept.
                // This is on top of the isSHZT filter below.
                if (Util.SystemUtil.GetSystemParameter("ZS_SFSHMBPD", "N") == "Y") strSQL.Append(" and t.SHZT00 = '1' ");
            }
            else
            {
                if (DZBLBH != "")
                {
                    strSQL.Append("  and t.DZBLBH = '" + EscapeSqlValue(DZBLBH) + "' ");
                }
                // Only categories (LB0000 '2') one level below MBLBBH with an empty PDLB00 are
                // returned in this branch.
                strSQL.Append(" and t.LB0000='2' and PDLB00 is null  and t.MBLBBH like '" + EscapeSqlValue(MBLBBH) + "_____'");
                // The system parameter is read again in this branch, so both branches add the same
                // SHZT00 '1' restriction when it is "Y".
                if (Util.SystemUtil.GetSystemParameter("ZS_SFSHMBPD", "N") == "Y") strSQL.Append(" and t.SHZT00 = '1' ");
            }
            // These two filters apply after either PDLB00 branch.
            if (mbgs00 != "")
            {
                strSQL.Append("and mbgs00='" + EscapeSqlValue(mbgs00) + "'");
            }
            if (isSHZT)
            {
                // isSHZT can combine with the ZS_SFSHMBPD restriction. When both apply, shzt00 in
                // ('1','2') or null, ANDed with SHZT00 = '1', leaves only rows with state '1'.
                strSQL.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }
            // The GetSystemParameter calls above run before this try, so an exception from them
            // reaches the caller without being logged here.
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(strSQL.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drc = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int drLength = drc.Count;
                    string mblbbh = "";
                    string mc0000 = "";
                    string id0000 = "";
                    Dictionary<int, Node> dic = new Dictionary<int, Node>();
                    //遍历查询的数据节点添加到字典
                    for (int i = 0; i < drLength; i++)
                    {
                        dr = drc[i];
                        mblbbh = Convert.ToString(dr["mblbbh"]).Trim();
                        mc0000 = Convert.ToString(dr["mc0000"]).Trim();
                        id0000 = Convert.ToString(dr["id0000"]).Trim();
                        Node newTreeNode = new Node();
                        newTreeNode.Text = mc0000;
                        newTreeNode.Name = id0000;
                        newTreeNode.Tag = mblbbh;
                        if (Convert.ToString(dr["lb0000"]).Trim() != "1")
                        {
                            newTreeNode.Nodes.Add(new Node());
                        }
                        else
                        {
                            // Segment templates use type 门诊医生站 here, as in the TreeView segment
                            // overload, and each CheckState test below fetches the entity again.
                            newTreeNode.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊医生站);
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊医生站).CheckState == "2")
                            {
                                newTreeNode.ImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.门诊医生站).CheckState == "1")
                            {
                                newTreeNode.ImageIndex = 2;
                            }
                            else
                            {
                                newTreeNode.ImageIndex = 0;
                            }
                            // Check boxes are shown on template nodes only.
                            newTreeNode.CheckBoxVisible = true;
                            newTreeNode.ContextMenu = notLeafMenu;
                        }
                        dic.Add(i, newTreeNode);
                    }
                    root.Nodes.Clear();
                    for (int i = drLength - 1; i > 0; i--)
                    {
                        Node node1 = null;
                        // The linking pass and the passes after it are the same as in the AdvTree
                        // template overload.
                        dic.TryGetValue(i, out node1);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            Node node2 = null;
                            dic.TryGetValue(j, out node2);
                            if (node1.Name.StartsWith(node2.Name) && node2.Tag.GetType() != typeof(MedicalRecordTemplateEntity))
                            {
                                node2.Nodes.Add(node1);
                                break;
                            }
                        }
                    }

                    //将孩子节点反向
                    foreach (KeyValuePair<int, Node> item in dic)
                    {
                        Node newTreeNode2 = item.Value;
                        int newTreeNode2NodesCount = newTreeNode2.Nodes.Count;
                        if (newTreeNode2NodesCount > 0)
                        {
                            Node[] tns = new Node[newTreeNode2NodesCount];
                            for (int i = 0; i < newTreeNode2NodesCount; i++)
                            {
                                tns[i] = newTreeNode2.Nodes[i];
                            }
                            newTreeNode2.Nodes.Clear();
                            for (int i = newTreeNode2NodesCount - 1; i >= 0; i--)
                            {
                                newTreeNode2.Nodes.Add(tns[i]);
                            }
                        }
                    }

                    //子节点非空的都增加非叶右键菜单
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, Node> item in dic)
                        {
                            Node newTreeNode2 = item.Value;
                            if (newTreeNode2.Nodes.Count > 0)
                            {
                                newTreeNode2.ContextMenu = notLeafMenu;
                            }
                            else
                            {
                                //给树添加右键菜单
                                newTreeNode2.ContextMenu = leafMenu;
                            }
                        }
                    }

                    //将最上层的节点加在树根节点上
                    foreach (KeyValuePair<int, Node> item in dic)
                    {
                        Node newTreeNode2 = item.Value;
                        if (newTreeNode2.Parent == null)
                        {
                            // Top-level nodes are added only on the non-empty path. The else
                            // branch below adds a single node instead.
                            root.Nodes.Add(newTreeNode2);
                        }
                    }
                }
                else
                {
                    // With no rows, root is not cleared. The "无模板" node is added after whatever
                    // children root already has, so repeated empty calls each add another such
                    // node.
                    Node newtn = new Node();
                    newtn.Text = "无模板";
                    // The placeholder node has no Tag and no menu.
                    root.Nodes.Add(newtn);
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
