/*
 * Builds tree views from Oracle query rows. The two GetSegmentTreeNode overloads fill a WinForms
 * TreeNode or a DevComponents AdvTree Node with template categories and templates, chosen by
 * category-code filters. CreateAdvTreeNew and CreateTreeNew build AdvTree nodes from the id, name
 * and sort columns of any table. Each method runs one query through
 * OracleDataAccess.ExecuteDataSet, makes one node per row in row order, and nests each node under
 * the nearest earlier node whose Name is a string prefix of its own. It then restores child order,
 * picks a context menu by whether the node has children, and attaches parentless nodes to the
 * root. Failures are logged with SystemUtil.LogError and rethrown.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Text;
using DevComponents.AdvTree;
using System.Windows.Forms;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    public partial class CommonHandler
    {
        /// <summary>
        /// Refills the WinForms root with one level of the template tree. Type 2 loads the direct
        /// subcategories of category code mblbbh plus the templates of category mblbid. Any other
        /// Type loads the five-character top-level categories and their templates. idField and
        /// sortField must be non-null because Replace is called on them. mblbbh and mblbid may be
        /// null. When the query returns no rows, root is left exactly as it was.
        /// </summary>
        public static void GetSegmentTreeNode(string mbgs00, Int32 Type, string mblbid, string mblbbh, string idField, string sortField, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, bool isSHZT, ref TreeNode root)
        {
            StringBuilder sqlWhereClause = new StringBuilder(); //where 子句
            DataSet ds = null;

            // Doubling single quotes keeps these values inside the Oracle string literals they are
            // concatenated into. mbgs00 is not escaped, because it is only appended when it equals
            // "1".
            idField = idField.Replace("'", "''");
            sortField = sortField.Replace("'", "''");
            if (mblbbh != null) mblbbh = mblbbh.Replace("'", "''");
            if (mblbid != null) mblbid = mblbid.Replace("'", "''");

            // The inner query "ab" is a UNION. Its first branch gives one row per template whose
            // sfyx00 is '1', marked lb0000 '1'. The outer decode picks the template id and name,
            // falling back to the category id and name only when mbid00 is null.
            sqlWhereClause.Append(@"select decode(ab.mbid00, null, ab.mblbid, ab.mbid00) id0000, decode(ab.mbmc00, null, ab.mblbmc, ab.mbmc00) mc0000,
       ab.lb0000, ab.mblbbh,  ab.pdlb00,  ab.dzblbh from (select a.mbid00,
               a.mbmc00,
               b.mblbid,
               b.mblbmc,
               b.mblbbh,
               b.dzblbh,
               b.sfgml0,
               b.pdlb00,
               '1' lb0000,mbgs00,shzt00
          from zs_pdmb00 a, zs_pdmblb b
         where a.mblbid = b.mblbid and a.sfyx00 = '1'");

            // When both idField and sortField are blank, only rows with a null DZBLBH and a null
            // pdlb00 qualify. Otherwise both columns must equal the given values.
            if (idField.Trim().Length == 0 && sortField.Trim().Length == 0)
            {
                sqlWhereClause.Append(" and b.DZBLBH is null and b.pdlb00 is null and b.sfgml0='1'  ");
            }
            else
            {
                sqlWhereClause.Append(" and b.DZBLBH = '" + idField + "' and b.pdlb00 = '" + sortField + "' and b.sfgml0='1' ");
            }
            if (Type == 2)
            {
                // In LIKE, each '_' matches exactly one character, so this selects codes exactly
                // five characters longer than mblbbh that begin with it. For example, "00101"
                // matches "0010100001". A null mblbbh concatenates as an empty string and so
                // matches any five-character code.
                sqlWhereClause.Append(" and b.mblbbh like '" + mblbbh + "_____' ");
            }
            else
            {
                sqlWhereClause.Append("and length(b.mblbbh)=5");

            }

            // The second branch lists the categories themselves with a null mbid00, marked lb0000
            // '2'. Their name and id therefore come from mblblmc and mblbid.
            sqlWhereClause.Append(@" union select null mbid00,  '' mbmc00,  mblbid, mblbmc,  mblbbh, dzblbh, sfgml0, pdlb00, '2' lb0000,mbgs00,'' shzt00
          from zs_pdmblb   where 1=1 ");


            if (idField.Trim().Length == 0 && sortField.Trim().Length == 0)
            {
                sqlWhereClause.Append(" and DZBLBH is null and pdlb00 is null  ");
            }
            else
            {
                sqlWhereClause.Append(" and DZBLBH = '" + idField + "'  and pdlb00 =  '" + sortField + "' ");
            }
            if (Type == 2)
            {
                // This keeps only direct subcategories of mblbbh and excludes the category itself.
                sqlWhereClause.Append(" and mblbbh like '" + mblbbh + "_____' and mblbbh <>  '" + mblbbh + "' ");
            }
            else
            {
                sqlWhereClause.Append("and length(mblbbh)=5");
                // In SQL, AND binds tighter than OR. With idField "0" and sortField "8", any
                // zs_pdmblb row with a null dzblbh therefore also enters this branch, whatever the
                // earlier conditions say.
                if (idField.Trim() == "0" && sortField.Trim() == "8")
                {
                    sqlWhereClause.Append("  or  dzblbh is null  ");
                }
                else if (idField.Trim() != "0" && sortField.Trim() == "8")
                {
                    // With sortField "8" and any other idField, this adds categories whose mblbid
                    // belongs to a zs_pdmblb row whose symbks matches a yysjbm in ZS_BLBMDY. That
                    // ZS_BLBMDY row must be linked through dzbmid to a zs_dzblbm row with bh0000
                    // equal to idField and with null dzblbh and pdlb00. The four closing
                    // parentheses balance the four opened here.
                    sqlWhereClause.Append("or ( ");
                    sqlWhereClause.Append(" mblbid in (select mblbid from sd_zs.zs_pdmblb t  where t.symbks in (select yysjbm from ZS_BLBMDY a  where exists (select 1 from sd_zs.zs_dzblbm t where t.bh0000 = '" + idField + "'  and a.dzbmid = t.bmid00  and t.dzblbh is null and t.pdlb00 is null))))");
                }
            }
            // The third branch, used only for Type 2, adds the templates filed directly under
            // category mblbid, so they appear next to the subcategories.
            if (Type == 2)
            {
                sqlWhereClause.Append(@"  union select a.mbid00,a.mbmc00,b.mblbid,b.mblbmc,b.mblbbh,b.dzblbh,b.sfgml0,b.pdlb00,'1' lb0000,mbgs00,shzt00
          from zs_pdmb00 a, zs_pdmblb b where a.mblbid = b.mblbid and a.sfyx00='1' and a.mblbid = '" + mblbid + "' ");
            }


            // Template rows always pass this outer filter. Category rows survive only when sfgml0
            // is '0'.
            sqlWhereClause.Append(" ) ab where (ab.mbid00 is not null OR ab.sfgml0 = '0')  ");
            if (mbgs00 == "1") {
                sqlWhereClause.Append(" and mbgs00='"+mbgs00+"' ");
            }
            // This drops template rows (lb0000 other than '2') whose category is one of the direct
            // subcategories matched above. The unqualified mblbid inside the subquery refers to
            // zs_pdmblb. Templates from the third branch remain, because their category is mblbid
            // itself.
            if (Type == 2)
            {
                sqlWhereClause.Append(" and not exists (select *  from zs_pdmblb  where 1=1  ");
                if (idField.Trim().Length == 0 && sortField.Trim().Length == 0)
                {
                    sqlWhereClause.Append(" and DZBLBH is null and pdlb00 is null  ");
                }
                else
                {
                    sqlWhereClause.Append("  and DZBLBH =  '" + idField + "' and pdlb00 =  '" + sortField + "' ");

                }
                sqlWhereClause.Append(" and mblbbh like  '" + mblbbh + "_____'  and mblbbh <>  '" + mblbbh + "'  and ab.mblbid = mblbid and ab.lb0000 <> '2')");
            }
            else
            {
                // Oracle converts the '5' literal to a number for this comparison, so the outer
                // rows are limited to five-character codes.
                sqlWhereClause.Append("and  length(mblbbh) = '5'");
            }
            // When isSHZT is set, only rows with shzt00 '1' or '2', or with no shzt00, are kept.
            // Category rows carry an empty shzt00, which Oracle treats as null, so they always
            // pass.
            if (isSHZT) {
                sqlWhereClause.Append("and (ab.shzt00 in ('1','2') or ab.shzt00 is null)");
            }
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlWhereClause.ToString());
                // A null DataSet or an empty first table skips all of the tree work. root.Nodes is
                // cleared only when rows arrive.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection rows = ds.Tables[0].Rows;
                    DataRow row = null;
                    int count = rows.Count;
                    string tempId = "";
                    string tempName = "";
                    string tempSortId = "";
                    // Nodes are keyed by row index so that the nesting pass can look back at
                    // earlier rows in query order.
                    Dictionary<int, TreeNode> allNodes = new Dictionary<int, TreeNode>();
                    for (int j = 0; j < count; j++)
                    {
                        row = rows[j];
                        tempId = Convert.ToString(row["mblbbh"]).Trim();
                        tempName = Convert.ToString(row["mc0000"]).Trim();
                        // Name is set from id0000, so the prefix nesting below compares template
                        // or category ids, not codes.
                        tempSortId = Convert.ToString(row["id0000"]).Trim();
                        TreeNode node = new TreeNode();
                        node.Text = tempName;
                        node.Name = tempSortId;
                        node.Tag = tempId;
                        // A lb0000 value other than "1" means a category row from the second
                        // branch.
                        if (Convert.ToString(row["lb0000"]).Trim() != "1")
                        {


                            // The empty child gives a category a Nodes count above zero. The menu
                            // pass below therefore treats it as a non-leaf even before its
                            // contents are loaded.
                            node.Nodes.Add(new TreeNode());
                            // A category Tag becomes "code,pdlb00,DZBLBH". For example,
                            // "0010100001,8,0" has two fields that are empty when the columns are
                            // null.
                            node.Tag = node.Tag + "," + row["pdlb00"].ToString().Trim() + "," + row["DZBLBH"].ToString().Trim();
                        }
                        else
                        {
                            // For a template, the Tag holds the template object, loaded by its
                            // numeric id. id0000 must therefore convert to Int32 here.
                            node.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["id0000"]), MedicalRecordTemplateType.创建模板);
                            // CheckState "2" maps to state image 1, "1" to image 2, and any other
                            // value to image 0. Each comparison loads the template again.
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["id0000"]), MedicalRecordTemplateType.创建模板).CheckState == "2")
                            {
                                node.StateImageIndex = 1;
                            }
                            else if(new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["id0000"]), MedicalRecordTemplateType.创建模板).CheckState == "1")
                            {
                                node.StateImageIndex = 2;
                            }
                            else {
                                node.StateImageIndex = 0;
                            }
                            
                            node.ContextMenuStrip = notLeafMenu;
                        }
                        allNodes.Add(j, node);
                    }
                    // The old children are removed only now, after all new nodes are built, so a
                    // query that returns no rows leaves the old tree in place.
                    root.Nodes.Clear();

                    // Each node from the last row back to row 1 is attached under the nearest
                    // earlier row whose Name is a prefix of its own. Row 0 never gets a parent.
                    // Parents must therefore come before their children in row order, and an empty
                    // Name is a prefix of every later Name.
                    for (int j = count - 1; j > 0; j--)
                    {
                        TreeNode temp = null;
                        allNodes.TryGetValue(j, out temp);
                        for (int k = j - 1; k >= 0; k--)
                        {
                            TreeNode tnode = null;
                            allNodes.TryGetValue(k, out tnode);
                            if (temp.Name.StartsWith(tnode.Name))
                            {
                                tnode.Nodes.Add(temp);
                                break;
                            }
                        }
                    }
                    // Children were added from the last row backwards, so reversing each child
                    // list restores row order. A category with a placeholder and children from
                    // rows 3, 5 and 7 holds [placeholder, 7, 5, 3] and ends as [3, 5, 7,
                    // placeholder].
                    foreach (KeyValuePair<int, TreeNode> kp in allNodes)
                    {
                        TreeNode tempNode = kp.Value;
                        int childNodeCount = tempNode.Nodes.Count;
                        if (childNodeCount > 0)
                        {
                            TreeNode[] tns = new TreeNode[childNodeCount];
                            for (int j = 0; j < childNodeCount; j++)
                            {
                                tns[j] = tempNode.Nodes[j];
                            }
                            tempNode.Nodes.Clear();
                            for (int j = childNodeCount - 1; j >= 0; j--)
                            {
                                tempNode.Nodes.Add(tns[j]);
                            }
                        }
                    }
                    // If either menu is given, every node is reassigned. Categories always have a
                    // child and get notLeafMenu. Templates without children get leafMenu,
                    // replacing the menu set when they were built.
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, TreeNode> kp in allNodes)
                        {
                            TreeNode tempNode = kp.Value;
                            if (tempNode.Nodes.Count > 0)
                            {
                                tempNode.ContextMenuStrip = notLeafMenu;
                            }
                            else
                            {
                                tempNode.ContextMenuStrip = leafMenu;
                            }
                        }
                    }
                    // Only nodes left without a parent by the nesting pass go directly under root,
                    // in row order.
                    foreach (KeyValuePair<int, TreeNode> kp in allNodes)
                    {
                        TreeNode tempNode = kp.Value;
                        if (tempNode.Parent == null)
                        {
                            root.Nodes.Add(tempNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged first and then thrown again, so callers still see the
                // failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// This is the same query and tree building as the TreeNode overload, but it fills an
        /// AdvTree Node. Template nodes instead get a visible check box and the ImageKey "0", with
        /// no check-state images.
        /// </summary>
        public static void GetSegmentTreeNode(string mbgs00, Int32 Type, string mblbid, string mblbbh, string idField, string sortField, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, bool isSHZT, ref Node root)
        {
            StringBuilder sqlWhereClause = new StringBuilder(); //where 子句
            DataSet ds = null;

            idField = idField.Replace("'", "''");
            sortField = sortField.Replace("'", "''");
            if (mblbbh != null) mblbbh = mblbbh.Replace("'", "''");
            if (mblbid != null) mblbid = mblbid.Replace("'", "''");

            sqlWhereClause.Append(@"select decode(ab.mbid00, null, ab.mblbid, ab.mbid00) id0000, decode(ab.mbmc00, null, ab.mblbmc, ab.mbmc00) mc0000,
       ab.lb0000, ab.mblbbh,  ab.pdlb00,  ab.dzblbh from (select a.mbid00,
               a.mbmc00,
               b.mblbid,
               b.mblbmc,
               b.mblbbh,
               b.dzblbh,
               b.sfgml0,
               b.pdlb00,
               '1' lb0000,mbgs00,shzt00
          from zs_pdmb00 a, zs_pdmblb b
         where a.mblbid = b.mblbid and a.sfyx00 = '1'");

            if (idField.Trim().Length == 0 && sortField.Trim().Length == 0)
            {
                sqlWhereClause.Append(" and b.DZBLBH is null and b.pdlb00 is null and b.sfgml0='1'  ");
            }
            else
            {
                sqlWhereClause.Append(" and b.DZBLBH = '" + idField + "' and b.pdlb00 = '" + sortField + "' and b.sfgml0='1' ");
            }
            if (Type == 2)
            {
                sqlWhereClause.Append(" and b.mblbbh like '" + mblbbh + "_____' ");
            }
            else
            {
                sqlWhereClause.Append("and length(b.mblbbh)=5");

            }

            sqlWhereClause.Append(@" union select null mbid00,  '' mbmc00,  mblbid, mblbmc,  mblbbh, dzblbh, sfgml0, pdlb00, '2' lb0000,mbgs00,''shzt00
          from zs_pdmblb   where 1=1 ");


            if (idField.Trim().Length == 0 && sortField.Trim().Length == 0)
            {
                sqlWhereClause.Append(" and DZBLBH is null and pdlb00 is null  ");
            }
            else
            {
                sqlWhereClause.Append(" and DZBLBH = '" + idField + "'  and pdlb00 =  '" + sortField + "' ");
            }
            if (Type == 2)
            {
                sqlWhereClause.Append(" and mblbbh like '" + mblbbh + "_____' and mblbbh <>  '" + mblbbh + "' ");
            }
            else
            {
                sqlWhereClause.Append("and length(mblbbh)=5");
                if (idField.Trim() == "0" && sortField.Trim() == "8")
                {
                    sqlWhereClause.Append("  or  dzblbh is null  ");
                }
                else if (idField.Trim() != "0" && sortField.Trim() == "8")
                {
                    sqlWhereClause.Append("or ( ");
                    sqlWhereClause.Append(" mblbid in (select mblbid from sd_zs.zs_pdmblb t  where t.symbks in (select yysjbm from ZS_BLBMDY a  where exists (select 1 from sd_zs.zs_dzblbm t where t.bh0000 = '" + idField + "'  and a.dzbmid = t.bmid00  and t.dzblbh is null and t.pdlb00 is null))))");
                }
            }
            if (Type == 2)
            {
                sqlWhereClause.Append(@"  union select a.mbid00,a.mbmc00,b.mblbid,b.mblbmc,b.mblbbh,b.dzblbh,b.sfgml0,b.pdlb00,'1' lb0000,mbgs00,shzt00
          from zs_pdmb00 a, zs_pdmblb b where a.mblbid = b.mblbid and a.sfyx00='1' and a.mblbid = '" + mblbid + "' ");
            }


            sqlWhereClause.Append(" ) ab where (ab.mbid00 is not null OR ab.sfgml0 = '0')  ");
            if (mbgs00 == "1")
            {
                sqlWhereClause.Append(" and mbgs00='" + mbgs00 + "' ");
            }
            if (Type == 2)
            {
                sqlWhereClause.Append(" and not exists (select *  from zs_pdmblb  where 1=1  ");
                if (idField.Trim().Length == 0 && sortField.Trim().Length == 0)
                {
                    sqlWhereClause.Append(" and DZBLBH is null and pdlb00 is null  ");
                }
                else
                {
                    sqlWhereClause.Append("  and DZBLBH =  '" + idField + "' and pdlb00 =  '" + sortField + "' ");

                }
                sqlWhereClause.Append(" and mblbbh like  '" + mblbbh + "_____'  and mblbbh <>  '" + mblbbh + "'  and ab.mblbid = mblbid and ab.lb0000 <> '2')");
            }
            else
            {
                sqlWhereClause.Append("and  length(mblbbh) = '5'");
            }
            if (isSHZT)
            {
                sqlWhereClause.Append("and (ab.shzt00 in ('1','2') or ab.shzt00 is null)");
            }
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlWhereClause.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection rows = ds.Tables[0].Rows;
                    DataRow row = null;
                    int count = rows.Count;
                    string tempId = "";
                    string tempName = "";
                    string tempSortId = "";
                    Dictionary<int, Node> allNodes = new Dictionary<int, Node>();
                    for (int j = 0; j < count; j++)
                    {
                        row = rows[j];
                        tempId = Convert.ToString(row["mblbbh"]).Trim();
                        tempName = Convert.ToString(row["mc0000"]).Trim();
                        tempSortId = Convert.ToString(row["id0000"]).Trim();
                        Node node = new Node();
                        node.Text = tempName;
                        node.Name = tempSortId;
                        node.Tag = tempId;
                        // Category rows again get an empty placeholder child and a
                        // "code,pdlb00,DZBLBH" Tag, so they count as non-leaves in the menu pass.
                        if (Convert.ToString(row["lb0000"]).Trim() != "1")
                        {
                            node.Nodes.Add(new Node());
                            node.Tag = node.Tag + "," + row["pdlb00"].ToString().Trim() + "," + row["DZBLBH"].ToString().Trim();
                        }
                        else
                        {
                            // The template object is loaded once and stored as the Tag of the leaf
                            // node.
                            node.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["id0000"]), MedicalRecordTemplateType.创建模板);
                            node.CheckBoxVisible = true;
                            node.ImageKey = "0";
                            node.ContextMenu = notLeafMenu;
                        }
                        allNodes.Add(j, node);
                    }
                    // As in the TreeNode overload, root is cleared only when the query returned
                    // rows.
                    root.Nodes.Clear();
                    // Each node is nested under the nearest earlier row whose Name is a prefix of
                    // its own. This relies on every parent row preceding its children.
                    for (int j = count - 1; j > 0; j--)
                    {
                        Node temp = null;
                        allNodes.TryGetValue(j, out temp);
                        for (int k = j - 1; k >= 0; k--)
                        {
                            Node tnode = null;
                            allNodes.TryGetValue(k, out tnode);
                            if (temp.Name.StartsWith(tnode.Name))
                            {
                                tnode.Nodes.Add(temp);
                                break;
                            }
                        }
                    }
                    // This undoes the reversed insertion order from the nesting loop, so children
                    // follow row order.
                    foreach (KeyValuePair<int, Node> kp in allNodes)
                    {
                        Node tempNode = kp.Value;
                        int childNodeCount = tempNode.Nodes.Count;
                        if (childNodeCount > 0)
                        {
                            Node[] tns = new Node[childNodeCount];
                            for (int j = 0; j < childNodeCount; j++)
                            {
                                tns[j] = tempNode.Nodes[j];
                            }
                            tempNode.Nodes.Clear();
                            for (int j = childNodeCount - 1; j >= 0; j--)
                            {
                                tempNode.Nodes.Add(tns[j]);
                            }
                        }
                    }
                    // When at least one menu is given, it is chosen by child count, so a
                    // template's initial notLeafMenu is replaced by leafMenu.
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, Node> kp in allNodes)
                        {
                            Node tempNode = kp.Value;
                            if (tempNode.Nodes.Count > 0)
                            {
                                tempNode.ContextMenu = notLeafMenu;
                            }
                            else
                            {
                                tempNode.ContextMenu = leafMenu;
                            }
                        }
                    }
                    // Remaining parentless nodes become the top level under root.
                    foreach (KeyValuePair<int, Node> kp in allNodes)
                    {
                        Node tempNode = kp.Value;
                        if (tempNode.Parent == null)
                        {
                            root.Nodes.Add(tempNode);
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
        /// Builds and returns a new AdvTree root from one table. The tableName and
        /// whereAndOrderClause text go directly into the SQL. The clause's ordering must put each
        /// parent row, by sort value, before its children.
        /// </summary>
        public static Node CreateAdvTreeNew(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, String rootId, String rootName, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu)
        {
            Node root = new Node();
            StringBuilder sqlWhereClause = new StringBuilder(); //where 子句

            sqlWhereClause.Append("select ").Append(idField).Append(",").Append(nameField);
            // sortField is selected only when it differs from idField. When they are the same,
            // row[sortField] reads the id column.
            if (sortField != idField)
            {
                sqlWhereClause.Append(",").Append(sortField);
            }
            sqlWhereClause.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);

            try
            {
                // The DataSet is not checked for null here. With zero rows, the loops do nothing
                // and the root is returned without children.
                DataSet ds = OracleDataAccess.ExecuteDataSet(sqlWhereClause.ToString());
                DataRowCollection rows = ds.Tables[0].Rows;
                DataRow row = null;
                int count = rows.Count;
                string tempId = "";
                string tempName = "";
                string tempSortId = "";
                Dictionary<int, Node> allNodes = new Dictionary<int, Node>();
                for (int j = 0; j < count; j++)
                {
                    row = rows[j];
                    tempId = Convert.ToString(row[idField]).Trim();
                    tempName = Convert.ToString(row[nameField]).Trim();
                    // The sort value becomes the node Name, and nesting follows it. For example,
                    // "01", "0101", "0102", "02" put 0101 and 0102 under 01 and leave 02 at the
                    // top. A null column converts to an empty string.
                    tempSortId = Convert.ToString(row[sortField]).Trim();
                    Node node = new Node();
                    node.Text = tempName;
                    if (showId)
                    {
                        // With showId, a row named "Ward" with id "12" is shown as "Ward_12". The
                        // Tag keeps only the id.
                        node.Text = tempName + "_" + tempId;
                    }
                    node.Name = tempSortId;
                    node.Tag = tempId;
                    allNodes.Add(j, node);
                }
                // For j = 2 ("0102"), "0101" is not a prefix, so the search continues to "01",
                // which is. For j = 3 ("02"), no earlier Name is a prefix, so that node stays
                // parentless.
                for (int j = count - 1; j > 0; j--)
                {
                    Node temp = null;
                    allNodes.TryGetValue(j, out temp);
                    for (int k = j - 1; k >= 0; k--)
                    {
                        Node tnode = null;
                        allNodes.TryGetValue(k, out tnode);
                        if (temp.Name.StartsWith(tnode.Name))
                        {
                            tnode.Nodes.Add(temp);
                            break;
                        }
                    }
                }
                // In the example, 01 first holds [0102, 0101], and this pass turns it into [0101,
                // 0102].
                foreach (KeyValuePair<int, Node> kp in allNodes)
                {
                    Node tempNode = kp.Value;
                    int childNodeCount = tempNode.Nodes.Count;
                    if (childNodeCount > 0)
                    {
                        Node[] tns = new Node[childNodeCount];
                        for (int j = 0; j < childNodeCount; j++)
                        {
                            tns[j] = tempNode.Nodes[j];
                        }
                        tempNode.Nodes.Clear();
                        for (int j = childNodeCount - 1; j >= 0; j--)
                        {
                            tempNode.Nodes.Add(tns[j]);
                        }
                    }
                }
                // Menus are only assigned when one is given. Nodes with children get notLeafMenu,
                // and the others get leafMenu.
                if (notLeafMenu != null || leafMenu != null)
                {
                    foreach (KeyValuePair<int, Node> kp in allNodes)
                    {
                        Node tempNode = kp.Value;
                        if (tempNode.Nodes.Count > 0)
                        {
                            tempNode.ContextMenu = notLeafMenu;
                        }
                        else
                        {
                            tempNode.ContextMenu = leafMenu;
                        }
                    }
                }
                // The root Text and Tag are set only when both rootId and rootName are non-empty.
                // Otherwise the root keeps its defaults.
                if (rootId != null && rootId != "" && rootName != null && rootName != "")
                {
                    root.Text = rootName;
                    root.Tag = rootId;
                }
                // Nodes that found no earlier prefix match become the root's direct children, in
                // row order.
                foreach (KeyValuePair<int, Node> kp in allNodes)
                {
                    Node tempNode = kp.Value;
                    if (tempNode.Parent == null)
                    {
                        root.Nodes.Add(tempNode);
                    }
                }
                return root;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Fills an existing AdvTree root from one table, as CreateAdvTreeNew does. Each node's Tag
        /// also carries the root's Name, and every node gets the same ImageKey. root.Nodes is
        /// cleared and refilled only when the query returns rows.
        /// </summary>
        public static void CreateTreeNew(string tableName, string idField, string nameField, string sortField, string whereAndOrderClause, String rootId, bool showId, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, string type, ref Node root)
        {
            StringBuilder sqlWhereClause = new StringBuilder(); //where 子句
            DataSet ds = null;

            sqlWhereClause.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                sqlWhereClause.Append(",").Append(sortField);
            }
            sqlWhereClause.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);

            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlWhereClause.ToString());
                // A null DataSet or no rows leaves root and its existing children untouched.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection rows = ds.Tables[0].Rows;
                    DataRow row = null;
                    int count = rows.Count;
                    string tempId = "";
                    string tempName = "";
                    string tempSortId = "";
                    Dictionary<int, Node> allNodes = new Dictionary<int, Node>();
                    for (int j = 0; j < count; j++)
                    {
                        row = rows[j];
                        tempId = Convert.ToString(row[idField]).Trim();
                        tempName = Convert.ToString(row[nameField]).Trim();
                        tempSortId = Convert.ToString(row[sortField]).Trim();
                        Node node = new Node();
                        node.Text = tempName;
                        if (showId)
                        {
                            node.Text = tempName + "_" + tempId;
                        }
                        node.Name = tempSortId;
                        node.Tag = tempId;
                        // The Tag becomes "id,rootName". For example, id "12" under a root named
                        // "dept" gives "12,dept", which keeps each node linked to the tree it was
                        // loaded into.
                        node.Tag = node.Tag + ",";
                        node.Tag = node.Tag + root.Name.ToString();
                        // Every node from this call gets the same ImageKey, taken from the type
                        // argument.
                        node.ImageKey = type;
                        allNodes.Add(j, node);
                    }
                    // Clearing happens after all nodes are built, so the old children stay in
                    // place only when the query returned nothing.
                    root.Nodes.Clear();
                    // Nesting again relies on parents appearing earlier in the row order than
                    // their children.
                    for (int j = count - 1; j > 0; j--)
                    {
                        Node temp = null;
                        allNodes.TryGetValue(j, out temp);
                        for (int k = j - 1; k >= 0; k--)
                        {
                            Node tnode = null;
                            allNodes.TryGetValue(k, out tnode);
                            if (temp.Name.StartsWith(tnode.Name))
                            {
                                tnode.Nodes.Add(temp);
                                break;
                            }
                        }
                    }
                    // Children are re-added in reverse, so their order matches the query order.
                    foreach (KeyValuePair<int, Node> kp in allNodes)
                    {
                        Node tempNode = kp.Value;
                        int childNodeCount = tempNode.Nodes.Count;
                        if (childNodeCount > 0)
                        {
                            Node[] tns = new Node[childNodeCount];
                            for (int j = 0; j < childNodeCount; j++)
                            {
                                tns[j] = tempNode.Nodes[j];
                            }
                            tempNode.Nodes.Clear();
                            for (int j = childNodeCount - 1; j >= 0; j--)
                            {
                                tempNode.Nodes.Add(tns[j]);
                            }
                        }
                    }
                    // A menu is assigned only if at least one is given, chosen by whether the node
                    // ended up with children.
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, Node> kp in allNodes)
                        {
                            Node tempNode = kp.Value;
                            if (tempNode.Nodes.Count > 0)
                            {
                                tempNode.ContextMenu = notLeafMenu;
                            }
                            else
                            {
                                tempNode.ContextMenu = leafMenu;
                            }
                        }
                    }
                    // Parentless nodes are added to the caller's root, which the caller sees
                    // through the ref parameter.
                    foreach (KeyValuePair<int, Node> kp in allNodes)
                    {
                        Node tempNode = kp.Value;
                        if (tempNode.Parent == null)
                        {
                            root.Nodes.Add(tempNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, and root may already have been cleared by
                // then.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
