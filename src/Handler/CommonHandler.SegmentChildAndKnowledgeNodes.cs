/*
 * Builds template and knowledge-base trees for the WinForms TreeView and the DevComponents AdvTree
 * from Oracle queries. Each method assembles a SQL string from its arguments and runs it through
 * OracleDataAccess.ExecuteDataSet. It makes one node per result row in a dictionary keyed by row
 * index, links later rows under earlier ones, reverses each child list and adds the unlinked nodes
 * to the caller's root. In the three template methods, group rows get an empty placeholder child,
 * and template rows get a template entity from MedicalRecordTemplateHandler as Tag plus a status
 * image. Those methods then pick context menus by whether a node has children. The methods share
 * no state; each clears root only when its query returns rows, and each logs and rethrows any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Medical.Common.Data;
using System.Data;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Medical.Common.Util;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    public partial class CommonHandler
    {
        #region 查找随机模版树，根据模版组合类型获取模版树子节点
        /// <summary>
        /// 根据模版组合查询模版树子节点并放入字典
        /// </summary>
        /// <param name="mbgs00">树类型</param>
        /// <param name="mblbid">模板组合ID</param>
        /// <param name="MBLBBH">模板组合编号</param>       
        /// <param name="notLeafMenu">非叶子节点右键菜单</param>
        /// <param name="leafMenu">叶子节点右键菜单</param>
        /// <param name="isSHZT">是否只显示保存过的</param>       
        /// <param name="root">树根节点</param>   

        public static void GetSegmentTreeNodeChild(string mbgs00, string mblbid, string MBLBBH, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, bool isSHZT, ref TreeNode root)
        {

            StringBuilder sbSql = new StringBuilder();//构建sql语句
            DataSet ds = null;

            sbSql.Append("select * from v_allsegmentview t where 1=1 ");
            // Selects two kinds of rows: rows whose mblbid is the given id, except the row whose
            // own id0000 is that id, and group rows (LB0000 '2') whose number is MBLBBH plus
            // exactly five characters, since each '_' matches one character.
            sbSql.Append(" and ((t.mblbid='" + EscapeSqlLiteral(mblbid) + "' and t.id0000<>'" + EscapeSqlLiteral(mblbid) + "') ");
            // The scalar subquery yields the DZBLBH of the row whose mbid00 equals mblbid; if no
            // row matches it yields NULL and no group rows qualify, and if several match Oracle
            // raises an error that is logged and rethrown below.
            sbSql.Append("  or (t.MBLBBH like '" + EscapeSqlLiteral(MBLBBH) + "_____' and t.LB0000='2' and DZBLBH=(select t.DZBLBH from v_allsegmentview t where t.mbid00='" + EscapeSqlLiteral(mblbid) + "'))) ");//查找子模版及子模版组合

            // Passing "" skips the tree-type filter.
            if (mbgs00 != "")
            {
                sbSql.Append("and mbgs00='" + EscapeSqlLiteral(mbgs00) + "' ");
            }
            // With isSHZT set, only rows whose shzt00 is '1', '2' or empty remain.
            if (isSHZT)
            {
                sbSql.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }

            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());//执行sql语句
                // Nothing below runs when no rows come back, so in that case root keeps its
                // previous children.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection DRC = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int ncount = DRC.Count;
                    string childMBLBBH = "";
                    string childMC0000 = "";
                    string childID0000 = "";


                    // Every row gets an entry keyed by its row index 0..ncount-1, so the
                    // TryGetValue lookups below always find a node.
                    Dictionary<int, System.Windows.Forms.TreeNode> dict = new Dictionary<int, System.Windows.Forms.TreeNode>();
                    for (int i = 0; i < ncount; i++)
                    {
                        dr = DRC[i];
                        childMBLBBH = System.Convert.ToString(dr["mblbbh"]).Trim();
                        childMC0000 = System.Convert.ToString(dr["mc0000"]).Trim();
                        childID0000 = System.Convert.ToString(dr["id0000"]).Trim();

                        TreeNode childNode = new TreeNode();
                        childNode.Text = childMC0000;
                        childNode.Name = childID0000;
                        childNode.Tag = childMBLBBH;

                        if (System.Convert.ToString(dr["lb0000"]).Trim() != "1")//是否是模板
                        {
                            // The empty placeholder child makes a group node expandable and counts
                            // as a child in the menu pass below; the reversal pass later moves it
                            // after the real children.
                            childNode.Nodes.Add(new TreeNode());
                        }
                        else
                        {
                            // A template row replaces the number in Tag with the template entity,
                            // which keeps it out of the prefix linking. The entity is fetched
                            // again for each CheckState test: '2' gives state image 1, '1' gives
                            // 2, anything else 0.
                            childNode.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.MedicalRecordTemplate);
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.MedicalRecordTemplate).CheckState == "2")
                            {
                                childNode.StateImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.MedicalRecordTemplate).CheckState == "1")
                            {
                                childNode.StateImageIndex = 2;
                            }
                            else
                            {
                                childNode.StateImageIndex = 0;
                            }
                            // When either menu is non-null the menu pass below overwrites this,
                            // and since a template has no children it then gets leafMenu.
                            childNode.ContextMenuStrip = notLeafMenu;
                        }

                        dict.Add(i, childNode);
                    }
                    // Clearing happens only after the query returned rows; an exception from here
                    // on leaves root partly rebuilt.
                    root.Nodes.Clear();
                    // Walks rows from last to first and attaches each one under the nearest
                    // earlier group row whose number (mblbbh, kept in Tag) is a shorter prefix of
                    // its own, so parents must come
                    // before their children in the result set. Row 0 is never attached and always
                    // ends up at the top. A row that finds no such earlier row stays unparented
                    // and is added to root later.
                    for (int i = ncount - 1; i > 0; i--)
                    {
                        TreeNode tempNode = null;
                        dict.TryGetValue(i, out tempNode);
                        for (int n = i - 1; n >= 0; n--)
                        {
                            TreeNode parentNode = null;
                            dict.TryGetValue(n, out parentNode);
                      
                            // A template node's Tag is a MedicalRecordTemplateEntity rather than a
                            // group number, so templates are never linked, and only group rows can
                            // take children. Group numbers grow by five characters per level.
                            string tempBH = tempNode.Tag as string;
                            string parentBH = parentNode.Tag as string;
                            // Example: rows 0 '00001', 1 '0000100002', 2 '000010000200003'. Row 2
                            // scans back and first meets row 1, a shorter prefix, so it goes under
                            // row 1, and row 1 goes under row 0. Numbers of equal length never
                            // link.
                            if (tempBH != null && parentBH != null && tempBH.Length > parentBH.Length && tempBH.StartsWith(parentBH))
                            {
                                parentNode.Nodes.Add(tempNode);
                                break;
                            }

                        }
                    }
                    // Children were attached last row first, so each child list is reversed to
                    // restore row order. Example: group row 0 with rows 1 and 2 under it holds
                    // [placeholder, r2, r1] and becomes [r1, r2, placeholder].
                    foreach (KeyValuePair<Int32, TreeNode> kvp in dict)
                    {
                        TreeNode node = kvp.Value;
                        int childCount = node.Nodes.Count;

                        if (childCount > 0)
                        {
                            TreeNode[] nodes = new TreeNode[childCount];

                            for (int j = 0; j < childCount; j++)
                            {
                                nodes[j] = node.Nodes[j];
                            }
                            node.Nodes.Clear();
                            for (int j = childCount - 1; j >= 0; j--)
                            {
                                node.Nodes.Add(nodes[j]);
                            }

                        }
                    }
                    // Any node with a child, the placeholder included, gets notLeafMenu, so every
                    // group counts as non-leaf even when empty; nodes without children get
                    // leafMenu. With both menus null this pass is skipped.
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<Int32, TreeNode> kvp in dict)
                        {
                            TreeNode node = kvp.Value;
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

                    // Only nodes not linked under another dictionary node go to root; nested ones
                    // come along with their parents. Placeholders are not in the dictionary and
                    // stay where they are.
                    foreach (KeyValuePair<Int32, TreeNode> kvp in dict)
                    {
                        TreeNode node = kvp.Value;
                        if (node.Parent == null)
                        {
                            root.Nodes.Add(node);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown to the caller.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        #endregion



        #region 查找随机模版树，根据模版组合类型获取模版树子节点

        /// <summary>
        /// 根据模版组合查询模版树子节点并放入字典
        /// </summary>
        /// <param name="mbgs00">树类型</param>
        /// <param name="mblbid">模板组合ID</param>
        /// <param name="MBLBBH">模板组合编号</param>
        /// <param name="DZBLBH">单病历编号</param>
        /// <param name="notLeafMenu">非叶子节点右键菜单</param>
        /// <param name="leafMenu">叶子节点右键菜单</param>
        /// <param name="isSHZT">是否只显示保存过的</param>
        /// <param name="root">树根节点</param>      

        public static void GetSegmentTreeNodeChild(string mbgs00, string mblbid, string MBLBBH, string DZBLBH, ContextMenu notLeafMenu, ContextMenu leafMenu, bool isSHZT, ref Node root)
        {

            StringBuilder sbSql = new StringBuilder();//构建sql语句
            DataSet ds = null;

            sbSql.Append("select * from v_allsegmentview t where 1=1 ");
            sbSql.Append(" and ((t.mblbid='" + EscapeSqlLiteral(mblbid) + "' and t.id0000<>'" + EscapeSqlLiteral(mblbid) + "') ");
            sbSql.Append("  or (t.MBLBBH like '" + EscapeSqlLiteral(MBLBBH) + "_____' and t.LB0000='2' ");
            // Unlike the TreeNode overload, the group rows' DZBLBH comes from the argument. With
            // "" no DZBLBH test is made, so groups of any DZBLBH under that number prefix match.
            if (DZBLBH != "")
            {
                sbSql.Append("  and t.DZBLBH='" + EscapeSqlLiteral(DZBLBH) + "'");
            }
            // Closes the group-row branch and the outer OR group, so the optional DZBLBH test
            // applies only to group rows.
            sbSql.Append(" )) ");

            if (mbgs00 != "")
            {
                sbSql.Append("and mbgs00='" + EscapeSqlLiteral(mbgs00) + "'");
            }
            if (isSHZT)
            {
                sbSql.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }

            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());//执行sql语句
                // As in the other overload, an empty result leaves root unchanged.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection DRC = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int ncount = DRC.Count;
                    string childMBLBBH = "";
                    string childMC0000 = "";
                    string childID0000 = "";


                    Dictionary<int, Node> dict = new Dictionary<int, Node>();
                    for (int i = 0; i < ncount; i++)
                    {
                        dr = DRC[i];
                        childMBLBBH = System.Convert.ToString(dr["mblbbh"]).Trim();
                        childMC0000 = System.Convert.ToString(dr["mc0000"]).Trim();
                        childID0000 = System.Convert.ToString(dr["id0000"]).Trim();

                        Node childNode = new Node();
                        childNode.Text = childMC0000;
                        childNode.Name = childID0000;
                        childNode.Tag = childMBLBBH;

                        if (System.Convert.ToString(dr["lb0000"]).Trim() != "1")//是否是模板
                        {
                            // The placeholder keeps a group node expandable and non-leaf for the
                            // menu pass.
                            childNode.Nodes.Add(new Node());
                        }
                        else
                        {
                            childNode.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.MedicalRecordTemplate);
                            // AdvTree nodes use ImageIndex rather than StateImageIndex, with the
                            // same mapping: CheckState '2' gives 1, '1' gives 2, anything else 0.
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.MedicalRecordTemplate).CheckState == "2")
                            {
                                childNode.ImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.MedicalRecordTemplate).CheckState == "1")
                            {
                                childNode.ImageIndex = 2;
                            }
                            else
                            {
                                childNode.ImageIndex = 0;
                            }
                            // Only template nodes show a check box.
                            childNode.CheckBoxVisible = true;
                            childNode.ContextMenu = notLeafMenu;

                        }

                        dict.Add(i, childNode);
                    }
                    root.Nodes.Clear();
                    // The same linking by group number as in the TreeNode overload, with DotNetBar
                    // Node: a parent must precede its child in row order, and template nodes are
                    // never linked.
                    for (int i = ncount - 1; i > 0; i--)
                    {
                        Node tempNode = null;
                        dict.TryGetValue(i, out tempNode);
                        for (int n = i - 1; n >= 0; n--)
                        {
                            Node parentNode = null;
                            dict.TryGetValue(n, out parentNode);
                            string tempBH = tempNode.Tag as string;
                            string parentBH = parentNode.Tag as string;
                            if (tempBH != null && parentBH != null && tempBH.Length > parentBH.Length && tempBH.StartsWith(parentBH))
                            {
                                parentNode.Nodes.Add(tempNode);
                                break;
                            }

                        }
                    }
                    // Restores the row order of children and moves each placeholder last, as in
                    // the TreeNode overload.
                    foreach (KeyValuePair<Int32, Node> kvp in dict)
                    {
                        Node node = kvp.Value;
                        int childCount = node.Nodes.Count;

                        if (childCount > 0)
                        {
                            Node[] nodes = new Node[childCount];

                            for (int j = 0; j < childCount; j++)
                            {
                                nodes[j] = node.Nodes[j];
                            }
                            node.Nodes.Clear();
                            for (int j = childCount - 1; j >= 0; j--)
                            {
                                node.Nodes.Add(nodes[j]);
                            }

                        }
                    }
                    // Nodes with any child, placeholder included, get notLeafMenu and the rest get
                    // leafMenu, replacing the menu set on templates above.
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<Int32, Node> kvp in dict)
                        {
                            Node node = kvp.Value;
                            if (node.Nodes.Count > 0)
                            {
                                node.ContextMenu = notLeafMenu;
                            }
                            else
                            {
                                node.ContextMenu = leafMenu;
                            }
                        }
                    }

                    // Unlinked nodes become root's children.
                    foreach (KeyValuePair<Int32, Node> kvp in dict)
                    {
                        Node node = kvp.Value;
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
                // Logged, then rethrown to the caller.
                throw ex;
            }
        }
        #endregion



        #region 查找随机模块树，根据模版类型获取模板模块

        /// <summary>
        /// 根据模版组合查询模版树
        /// </summary>       
        /// <param name="Type">模板类型</param>
        /// <param name="mblbid">组合ID</param>
        /// <param name="mblbbh">模板编号</param>
        /// <param name="idField">标准病种ID</param>
        /// <param name="sortField">路径</param>      
        /// <param name="notLeafMenu">非叶子节点右键菜单</param>
        /// <param name="leafMenu">叶子节点右键菜单</param>
        /// <param name="isSHZT">是否只显示保存过的</param>       
        /// <param name="root">树根节点</param>       

        public static void GetTemplateTreeNode(string mbgs00, int Type, string mblbid, string mblbbh, string idField, string sortField, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, bool isSHZT, ref TreeNode root)
        {

            StringBuilder sbSql = new StringBuilder();//构建sql语句
            DataSet ds = null;
            // The inner query ab unions template rows (lb0000 '1', from ZS_BLMB01 joined to their
            // group in zs_blmblb01, sfyx00 '1') with group rows (lb0000 '2', mbid00 null). The
            // outer decode takes the template id and name when mbid00 is set and the group's
            // otherwise.
            sbSql.Append("select decode(ab.mbid00, null, ab.mblbid, ab.mbid00) id0000, decode(ab.mbmc00, null, ab.mblbmc, ab.mbmc00) mc0000,\r\n       ab.lb0000, ab.mblbbh,  ab.blxz00,  ab.dzblbh from (select a.mbid00,\r\n               a.mbmc00,\r\n               b.mblbid,\r\n               b.mblbmc,\r\n               b.mblbbh,\r\n               b.dzblbh,\r\n               b.sfgml0,\r\n               b.blxz00,\r\n               '1' lb0000,b.mbgs00,shzt00\r\n          from ZS_BLMB01 a, zs_blmblb01 b\r\n         where a.mblbid = b.mblbid and a.sfyx00='1'");


            // Scope rule: idField blank or "0" with a blank sortField selects rows with no DZBLBH
            // and no blxz00; any other pair must match both exactly. Trim is called on idField and
            // sortField, so neither may be null. Example: idField "0" with sortField "z" takes the
            // exact-match branch.
            if ((idField.Trim().Length == 0 || idField == "0") && sortField.Trim().Length == 0)
            {
                sbSql.Append(" and b.DZBLBH is null and b.blxz00 is null and b.sfgml0='1'  ");
            }
            else
            {

                sbSql.Append(" and b.DZBLBH = '" + EscapeSqlLiteral(idField) + "' and b.blxz00 = '" + EscapeSqlLiteral(sortField) + "' and b.sfgml0='1' ");
            }

            // Type 2 lists the contents of group mblbbh, one level (five characters) below it; any
            // other Type lists the five-character top-level numbers.
            if (Type == 2)
            {
                sbSql.Append(" and b.mblbbh like '" + EscapeSqlLiteral(mblbbh) + "_____' ");
            }
            else
            {
                sbSql.Append("and length(b.mblbbh)=5");
            }

            // Second union arm: group rows under the same scope rule as the template arm, but
            // without the sfgml0 test.
            sbSql.Append(" union select null mbid00,  '' mbmc00,  mblbid, mblbmc,  mblbbh, dzblbh, sfgml0, blxz00, '2' lb0000,mbgs00,'' shzt00\r\n          from zs_blmblb01   where 1=1 ");

            if ((idField.Trim().Length == 0 || idField == "0") && sortField.Trim().Length == 0)
            {
                sbSql.Append(" and DZBLBH is null and blxz00 is null  ");
            }
            else
            {
                sbSql.Append(" and DZBLBH = '" + EscapeSqlLiteral(idField) + "'  and blxz00 =  '" + EscapeSqlLiteral(sortField) + "' ");
            }

            if (Type == 2)
            {
                sbSql.Append(" and mblbbh like '" + EscapeSqlLiteral(mblbbh) + "_____' and mblbbh <>  '" + EscapeSqlLiteral(mblbbh) + "' ");
            }
            else
            {

                //顶级模板显示第一层文件夹
                sbSql.Append("and length(mblbbh)=5");
                //查找同一部门、最低等级的模板组
                if (idField.Trim() == "0" && sortField.Trim() == "z")
                {
                    // These OR branches follow the AND conditions, and AND binds tighter in SQL.
                    // So each stands against the whole preceding where clause of this arm: for
                    // idField "0" and sortField "z", every group with null dzblbh joins at any
                    // depth, and the outer length filter then keeps only five-character numbers.
                    sbSql.Append("  or ( dzblbh is null  ) ");
                }
                else if (idField.Trim() != "0" && sortField.Trim() == "z")
                {
                    // For any other idField with sortField "z", adds groups whose symbks is a
                    // department code that ZS_BLBMDY maps to the zs_dzblbm entry numbered idField
                    // with no dzblbh and no blxz00, again as a standalone OR.
                    sbSql.Append(" or (  mblbid in (select mblbid from sd_zs.zs_blmblb01 t  where t.symbks in (select yysjbm from ZS_BLBMDY a  where exists (select 1 from sd_zs.zs_dzblbm t where t.bh0000 = '" + EscapeSqlLiteral(idField) + "' and a.dzbmid = t.bmid00  and t.dzblbh is null and t.blxz00 is null))))");
                }
            }


            if (Type == 2)
            {
                //单病种查找该路径下第一层模版及模版组合信息
                sbSql.Append("  union select a.mbid00,a.mbmc00,b.mblbid,b.mblbmc,b.mblbbh,b.dzblbh,b.sfgml0,b.blxz00,'1' lb0000,b.mbgs00,shzt00\r\n          from ZS_BLMB01 a, zs_blmblb01 b where a.mblbid = b.mblbid and a.sfyx00='1' and a.mblbid = '" + EscapeSqlLiteral(mblbid) + "' ");
            }
            // Template rows always pass this filter because mbid00 is set; group rows pass only
            // when sfgml0 is '0'.
            sbSql.Append(" ) ab where (ab.mbid00 is not null OR ab.sfgml0 = '0')  ");//查询第一级模板组中的模板及所有子模板组
            // The tree-type filter applies unless mbgs00 is "2", idField is "0", or idField is
            // non-empty but all whitespace. The last test is true for "" and for any idField with
            // visible characters. Example: mbgs00 "1" with idField "" adds mbgs00='1'.
            if (mbgs00 != "2" && idField != "0" && (idField.Trim().Length != 0 || idField == ""))
            {
                sbSql.Append(" and mbgs00='" + EscapeSqlLiteral(mbgs00) + "' ");
            }
            if (Type == 2)
            {
                // Drops a template row when its group is a direct subgroup of mblbbh in the same
                // scope, so templates inside child groups are not listed. Group rows always pass,
                // because the subquery requires ab.lb0000 <> '2'.
                sbSql.Append(" and not exists (select *  from zs_blmblb01  where 1=1  ");
                if ((idField.Trim().Length == 0 || idField == "0") && sortField.Trim().Length == 0)
                {
                    sbSql.Append(" and DZBLBH is null and blxz00 is null  ");
                }
                else
                {
                    sbSql.Append("  and DZBLBH =  '" + EscapeSqlLiteral(idField) + "' and blxz00 =  '" + EscapeSqlLiteral(sortField) + "' ");
                }
                sbSql.Append(" and mblbbh like  '" + EscapeSqlLiteral(mblbbh) + "_____'  and mblbbh <>  '" + EscapeSqlLiteral(mblbbh) + "'  and ab.mblbid = mblbid and ab.lb0000 <> '2')");
            }
            else
            {
                // Non-Type-2 calls keep only top-level rows; Oracle converts the string '5' to a
                // number for this comparison.
                sbSql.Append("and  length(mblbbh) = '5'");
            }
            if (isSHZT)
            {
                // Group rows carry shzt00 '', which Oracle treats as NULL, so they always pass
                // this filter.
                sbSql.Append("and (ab.shzt00 in ('1','2') or ab.shzt00 is null)");
            }
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());//执行sql语句
                // An empty result leaves root untouched.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection DRC = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int ncount = DRC.Count;
                    string childMBLBBH = "";
                    string childMC0000 = "";
                    string childID0000 = "";


                    Dictionary<int, System.Windows.Forms.TreeNode> dict = new Dictionary<int, System.Windows.Forms.TreeNode>();
                    for (int i = 0; i < ncount; i++)
                    {
                        dr = DRC[i];
                        childMBLBBH = System.Convert.ToString(dr["mblbbh"]).Trim();
                        childMC0000 = System.Convert.ToString(dr["mc0000"]).Trim();
                        childID0000 = System.Convert.ToString(dr["id0000"]).Trim();

                        TreeNode childNode = new TreeNode();
                        childNode.Text = childMC0000;
                        childNode.Name = childID0000;
                        childNode.Tag = childMBLBBH;

                        if (System.Convert.ToString(dr["lb0000"]).Trim() != "1")//是否是模块组合
                        {
                            childNode.Nodes.Add(new TreeNode());
                            // A group's Tag becomes 'mblbbh,blxz00,DZBLBH', using idField when the
                            // row has no DZBLBH. Example: mblbbh '00001', blxz00 'z', empty DZBLBH
                            // and idField "0" give '00001,z,0'.
                            childNode.Tag = childNode.Tag + "," + dr["blxz00"].ToString().Trim();
                            if (dr["DZBLBH"].ToString().Trim() != "")
                            {
                                childNode.Tag = childNode.Tag + "," + dr["DZBLBH"].ToString().Trim();
                            }
                            else
                            {
                                childNode.Tag = childNode.Tag + "," + idField;
                            }
                        }
                        else
                        {
                            // Template rows take a BLSJTemplate entity as Tag, with the same
                            // CheckState-to-state-image mapping as the segment tree.
                            childNode.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.BLSJTemplate);
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.BLSJTemplate).CheckState == "2")
                            {
                                childNode.StateImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.BLSJTemplate).CheckState == "1")
                            {
                                childNode.StateImageIndex = 2;
                            }
                            else
                            {
                                childNode.StateImageIndex = 0;
                            }
                            childNode.ContextMenuStrip = notLeafMenu;
                        }

                        dict.Add(i, childNode);
                    }
                    root.Nodes.Clear();
                    for (int i = ncount - 1; i > 0; i--)
                    {
                        TreeNode tempNode = null;
                        dict.TryGetValue(i, out tempNode);
                        for (int n = i - 1; n >= 0; n--)
                        {
                            TreeNode parentNode = null;
                            dict.TryGetValue(n, out parentNode);

                            // Unlike the segment methods, this links by Name (id0000) prefix, not
                            // by group number: the nearest earlier non-template row whose id is a
                            // prefix of, or equal to, this row's id becomes its parent. Example:
                            // id '105' after group rows '1' and '10' goes under '10'.
                            if (tempNode.Name.StartsWith(parentNode.Name) && parentNode.Tag.GetType() != typeof(MedicalRecordTemplateEntity))
                            {
                                parentNode.Nodes.Add(tempNode);
                                break;
                            }

                        }
                    }
                    // Puts children back into row order and moves each placeholder last.
                    foreach (KeyValuePair<Int32, TreeNode> kvp in dict)
                    {
                        TreeNode node = kvp.Value;
                        int childCount = node.Nodes.Count;

                        if (childCount > 0)
                        {
                            TreeNode[] nodes = new TreeNode[childCount];

                            for (int j = 0; j < childCount; j++)
                            {
                                nodes[j] = node.Nodes[j];
                            }
                            node.Nodes.Clear();

                            for (int j = childCount - 1; j >= 0; j--)
                            {
                                node.Nodes.Add(nodes[j]);
                            }

                        }
                    }
                    // Nodes with any child, placeholder included, get notLeafMenu; the others,
                    // templates among them, get leafMenu.
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<Int32, TreeNode> kvp in dict)
                        {
                            TreeNode node = kvp.Value;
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

                    // Unlinked nodes become root's children.
                    foreach (KeyValuePair<Int32, TreeNode> kvp in dict)
                    {
                        TreeNode node = kvp.Value;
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
                // Logged, then rethrown to the caller.
                throw ex;
            }
        }
        #endregion




        #region 查询知识库树

        /// <summary>
        /// 查询知识库树
        /// </summary>       
        /// <param name="DepId">部门ID</param>
        /// <param name="lbgs00">类型 0：科室，1：个人</param>     
        /// <param name="root">树根节点</param>      

        public static void GetZSKTreeNode(int DepId, string lbgs00, string zsklb0, ref TreeNode root)
        {
            StringBuilder sbSql = null;//构建sql语句
            DataSet ds = null;
            // The code "99" selects the logged-in user's own entries; any other zsklb0 selects
            // entries of that category visible to department DepId.
            if (zsklb0 != "99")
            {
                sbSql = new StringBuilder();
                // EXISTS requires a department code mapped to DepId through ZS_BLBMDY and
                // ZS_DZBLBM. A category with DZBLBH '0' matches whenever DepId has any mapping;
                // any other category must equal one of those codes.
                sbSql.Append("SELECT A.LBID00,A.MC0000,A.ID0000,A.ZSKWB0, B.LBGS00, B.DZBLBH,B.ZSKLB0 FROM ZS_ZSK000 A, ZS_ZSKFL0 B WHERE A.LBID00 = B.LBID00 " +
                "AND EXISTS (SELECT C.BH0000 " +
                "FROM ZS_DZBLBM C,  ZS_BLBMDY T " +
                "WHERE T.YYSJBM =  '" + DepId +
                "'   AND C.BMID00 = T.DZBMID " +
                "AND (B.DZBLBH=C.BH0000 OR B.DZBLBH='0'))  AND B.ZSKLB0='" + EscapeSqlLiteral(zsklb0) + "'");
                // Only "0" or "1" narrows by LBGS00; any other value, "" included, keeps both
                // kinds.
                if (lbgs00 == "0" || lbgs00 == "1")
                {
                    sbSql.Append(" AND B.LBGS00='" + lbgs00 + "' ");
                }
            }
            else
            {
                sbSql = new StringBuilder();
                // This branch filters by the logged-in user's id in ysbh00 with lbgs00 fixed to
                // '0', instead of by DepId.
                sbSql.Append(@"select a.*, b.lbgs00, b.dzblbh, b.zsklb0,b.ysbh00,b.ksbh00
                                      from zs_zsk000 a, zs_zskfl0 b
                                     where a.lbid00 = b.lbid00
                                    and b.lbgs00='0' and b.ysbh00='" + SystemUtil.LoginUser.UserId + "'");
            }

            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSql.ToString());//执行sql语句
                // An empty result leaves root untouched.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection DRC = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int ncount = DRC.Count;
                    string childMBLBBH = "";
                    string childMC0000 = "";
                    string childID0000 = "";

                    Dictionary<int, System.Windows.Forms.TreeNode> dict = new Dictionary<int, System.Windows.Forms.TreeNode>();
                    for (int i = 0; i < ncount; i++)
                    {
                        dr = DRC[i];
                        childMBLBBH = System.Convert.ToString(dr["LBID00"]).Trim();
                        childMC0000 = System.Convert.ToString(dr["mc0000"]).Trim();
                        childID0000 = System.Convert.ToString(dr["id0000"]).Trim();

                        TreeNode childNode = new TreeNode();
                        childNode.Text = childMC0000;
                        childNode.Name = childID0000;

                        // ID0000 and LBID00 must be non-null numbers, since Convert.ToInt32 throws
                        // on DBNull; a null ZSKWB0 is kept as null.
                        KnowledgeEntity knowledge = new KnowledgeEntity();
                        knowledge.Id0000 = Convert.ToInt32(dr["ID0000"]);
                        knowledge.Mc0000 = Convert.ToString(dr["MC0000"]).Trim();
                        knowledge.Lbid00 = Convert.ToInt32(dr["LBID00"]);
                        if (dr["ZSKWB0"] == System.DBNull.Value)
                        {
                            knowledge.ZSKWB0 = null;
                        }
                        else
                        {
                            knowledge.ZSKWB0 = dr["ZSKWB0"].ToString();
                        }

                        childNode.Tag = knowledge;
                        childNode.StateImageIndex = 0;

                        dict.Add(i, childNode);
                    }
                    root.Nodes.Clear();
                    for (int i = ncount - 1; i > 0; i--)
                    {
                        TreeNode tempNode = null;
                        dict.TryGetValue(i, out tempNode);
                        for (int n = i - 1; n >= 0; n--)
                        {
                            TreeNode parentNode = null;
                            dict.TryGetValue(n, out parentNode);
                            // Ids come from a sequence, so a prefix (1 and 12) means no kinship,
                            // and like a template an entry cannot be a parent: every entry goes
                            // to root. No context menus are set here.
                            if (tempNode.Name.StartsWith(parentNode.Name) && parentNode.Tag.GetType() != typeof(KnowledgeEntity))
                            {
                                parentNode.Nodes.Add(tempNode);
                                break;
                            }

                        }
                    }
                    foreach (KeyValuePair<Int32, TreeNode> kvp in dict)
                    {
                        TreeNode node = kvp.Value;
                        int childCount = node.Nodes.Count;

                        if (childCount > 0)
                        {
                            TreeNode[] nodes = new TreeNode[childCount];

                            for (int j = 0; j < childCount; j++)
                            {
                                nodes[j] = node.Nodes[j];
                            }
                            node.Nodes.Clear();
                            for (int j = childCount - 1; j >= 0; j--)
                            {
                                node.Nodes.Add(nodes[j]);
                            }

                        }
                    }
                    foreach (KeyValuePair<Int32, TreeNode> kvp in dict)
                    {
                        TreeNode node = kvp.Value;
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
                // Logged, then rethrown to the caller.
                throw ex;
            }
        }
        #endregion

    }
}
