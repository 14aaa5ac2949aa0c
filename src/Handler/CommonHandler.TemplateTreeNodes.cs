/*
 * Builds WinForms TreeNode and DevComponents AdvTree Node hierarchies from Oracle query results
 * over Zs_Zsk000/ZS_ZSKFL0 and V_ALLTEMPLATEVIEW. Each public method assembles a SQL string with
 * quote-escaped literals and runs it through OracleDataAccess.ExecuteDataSet. It turns every row
 * into a node and links each node under the nearest earlier row whose Name is a prefix of its own.
 * It then reverses each child list, assigns context menus and attaches parentless nodes to the
 * caller's root. The root's old children are cleared only when the query returns rows, and
 * failures are logged through SystemUtil.LogError and rethrown.
 */
namespace Medical.Common.Handler
{
    using DevComponents.AdvTree;
    using Medical.Common.Data;
    using Medical.Common.Util;
    using Medical.Entity.Resident;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class CommonHandler
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal: it's becomes
        /// it''s. A null input comes back as null, and C# string concatenation then turns it into
        /// an empty literal ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills root from a query whose shape depends on Type: 1, 3, or any other value. lbbh00 is
        /// the code prefix for the LIKE matches, and lbid00 is used only by the last shape. search
        /// and searchMethod add a name filter, and lbgs00 == 1 turns on graying of rows whose
        /// CJRY00 is another user's.
        /// </summary>
        public static void GetTreeNode(int Type, string lbid00, string lbbh00, string idField, string sortField, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, ref TreeNode root, int lbgs00, string search, string searchMethod)
        {
            // i is reused by several loops below, and each loop sets it before use.
            int i;
            int j;
            StringBuilder builder = new StringBuilder();
            DataSet set = null;
            if (Type == 1)
            {
                // Type 1: the inner query unions joined rows (lb0000 '1', Zs_Zsk000 joined to
                // ZS_ZSKFL0) with ZS_ZSKFL0-only rows (lb0000 '2'). decode falls back to LBID00
                // and LBMC00 when id0000 or mc0000 is null, so every output row has an id and a
                // name. Each of the three '_' wildcards matches exactly one character, so prefix
                // "001" matches "001002" but neither "001" nor "0010020".
                builder.Append(" select decode(ab.id0000,null,ab.LBID00,ab.id0000)id0000,decode(ab.mc0000,null,ab.lbmc00,ab.mc0000)mc0000,ab.lb0000,ab.LBBH00,ab.zsklb0,ab.dzblbh,cjry00 from (\r\n                  select a.id0000,\r\n                         a.mc0000,\r\n                         b.LBID00,\r\n                         b.LBMC00,\r\n                         b.LBBH00,b.dzblbh,\r\n                         b.sfgml0,b.zsklb0,'1'lb0000,lbgs00,a.cjry00\r\n                    from Zs_Zsk000 a, ZS_ZSKFL0 b\r\n                   where a.lbid00 = b.lbid00\r\n                   and b.DZBLBH = '" + EscapeSqlLiteral(idField) + "' and b.ZSKLB0 ='" + EscapeSqlLiteral(sortField) + "' and b.lbbh00 like '" + EscapeSqlLiteral(lbbh00) + "___' and  not exists (select e.lbid00 from sd_zs.zs_zskfl0 e where b.lbid00=e.lbid00 and  e.sfgml0='0')");
                // The name filter applies only to the joined arm. A null or empty search adds no
                // condition.
                if (!string.IsNullOrEmpty(search))
                {
                    // searchMethod "0" gives a substring match on mc0000, and any other value,
                    // including null, requires mc0000 to equal search exactly. Either way pysm00
                    // matches if it contains search, compared in upper case on both sides.
                    if ((searchMethod != null) && (searchMethod == "0"))
                    {
                        builder.Append(" and (a.mc0000 like '%" + EscapeSqlLiteral(search) + "%' or upper(a.pysm00) like '%" + EscapeSqlLiteral(search.ToUpper()) + "%')");
                    }
                    else
                    {
                        builder.Append(" and (a.mc0000 = '" + EscapeSqlLiteral(search) + "' or upper(a.pysm00) like '%" + EscapeSqlLiteral(search.ToUpper()) + "%')");
                    }
                }
                // The ZS_ZSKFL0-only arm is left open after the ZSKLB0 literal, so the closing
                // quote and the lbbh00 condition can be appended once idField is settled.
                builder.Append(" union  select null id0000, '' mc0000, LBID00, LBMC00, LBBH00,dzblbh,sfgml0,zsklb0,'2'lb0000,lbgs00,''cjry00  from ZS_ZSKFL0 where DZBLBH = '" + EscapeSqlLiteral(idField) + "'   and ZSKLB0 ='" + EscapeSqlLiteral(sortField));
                // idField has already been used for DZBLBH above, and from here on it only
                // supplies the lbbh00 prefix of the second arm. With idField "0" and lbbh00 "002"
                // the arm gets lbbh00 like '002___'.
                if (idField == "0")
                {
                    idField = lbbh00;
                }
                // The outer filter keeps every joined row (these carry an id0000) and only those
                // ZS_ZSKFL0-only rows whose sfgml0 is '0'. Ordering by LBBH00 places codes that
                // share a prefix next to each other.
                builder.Append("' and lbbh00 like '" + EscapeSqlLiteral(idField) + "___' ) ab where( ab.id0000 is not null OR ab.sfgml0='0')  ORDER BY LBBH00 ASC");
            }
            else if (Type == 3)
            {
                // Type 3 has the same shape as Type 1, but DZBLBH and ZSKLB0 must be null instead
                // of equal to the arguments. So sortField is unused here, and idField matters only
                // as the second arm's prefix.
                builder.Append(" select decode(ab.id0000,null,ab.LBID00,ab.id0000)id0000,decode(ab.mc0000,null,ab.lbmc00,ab.mc0000)mc0000,ab.lb0000,ab.LBBH00,ab.zsklb0,ab.dzblbh,cjry00 from (\r\n                  select a.id0000,\r\n                         a.mc0000,\r\n                         b.LBID00,\r\n                         b.LBMC00,\r\n                         b.LBBH00,b.dzblbh,\r\n                         b.sfgml0,b.zsklb0,'1'lb0000,lbgs00,a.cjry00\r\n                    from Zs_Zsk000 a, ZS_ZSKFL0 b\r\n                   where a.lbid00 = b.lbid00\r\n                   and b.DZBLBH is null and b.ZSKLB0  is null and b.lbbh00 like '" + EscapeSqlLiteral(lbbh00) + "___' and  not exists (select e.lbid00 from sd_zs.zs_zskfl0 e where b.lbid00=e.lbid00 and  e.sfgml0='0') ");
                // Same name filter as Type 1, again on the joined arm only.
                if (!string.IsNullOrEmpty(search))
                {
                    if ((searchMethod != null) && (searchMethod == "0"))
                    {
                        builder.Append(" and (a.mc0000 like '%" + EscapeSqlLiteral(search) + "%' or upper(a.pysm00) like '%" + EscapeSqlLiteral(search.ToUpper()) + "%')");
                    }
                    else
                    {
                        builder.Append(" and (a.mc0000 = '" + EscapeSqlLiteral(search) + "' or upper(a.pysm00) like '%" + EscapeSqlLiteral(search.ToUpper()) + "%')");
                    }
                }
                // Second arm: ZS_ZSKFL0 rows with null DZBLBH and ZSKLB0.
                builder.Append("union  select null id0000, '' mc0000, LBID00, LBMC00, LBBH00,dzblbh,sfgml0,zsklb0,'2'lb0000,lbgs00,''cjry00  from ZS_ZSKFL0 where DZBLBH is null   and ZSKLB0  is null");
                // As in Type 1, idField "0" switches the second arm's prefix to lbbh00; any other
                // idField is used as the prefix itself.
                if (idField == "0")
                {
                    idField = lbbh00;
                }
                builder.Append(" and lbbh00 like '" + EscapeSqlLiteral(idField) + "___' ) ab where( ab.id0000 is not null OR ab.sfgml0='0')  order by LBBH00");
            }
            else
            {
                // Any other Type adds PLXH00 to the output for ordering. The first arm takes
                // joined rows one level below lbbh00, without the sfgml0 NOT EXISTS check used by
                // Types 1 and 3.
                builder.Append(" select decode(ab.id0000,null,ab.LBID00,ab.id0000)id0000,decode(ab.mc0000,null,ab.lbmc00,ab.mc0000)mc0000,ab.lb0000,ab.LBBH00,ab.zsklb0,ab.dzblbh,cjry00,PLXH00 from (\r\n                  select a.id0000,\r\n                         a.mc0000,\r\n                         b.LBID00,\r\n                         b.LBMC00,\r\n                         b.LBBH00,b.dzblbh,\r\n                         b.sfgml0,b.zsklb0,'1'lb0000,lbgs00,a.cjry00,a.PLXH00\r\n                    from Zs_Zsk000 a, ZS_ZSKFL0 b\r\n                   where a.lbid00 = b.lbid00  \r\n                       and b.DZBLBH = '" + EscapeSqlLiteral(idField) + "' and b.ZSKLB0 = '" + EscapeSqlLiteral(sortField) + "'and b.lbbh00 like '" + EscapeSqlLiteral(lbbh00) + "___'");
                // The name filter for the first of the two joined arms.
                if (!string.IsNullOrEmpty(search))
                {
                    if ((searchMethod != null) && (searchMethod == "0"))
                    {
                        builder.Append(" and (a.mc0000 like '%" + EscapeSqlLiteral(search) + "%' or upper(a.pysm00) like '%" + EscapeSqlLiteral(search.ToUpper()) + "%')");
                    }
                    else
                    {
                        builder.Append(" and (a.mc0000 = '" + EscapeSqlLiteral(search) + "' or upper(a.pysm00) like '%" + EscapeSqlLiteral(search.ToUpper()) + "%')");
                    }
                }
                // The second arm lists ZS_ZSKFL0 rows one level below lbbh00, with PLXH00 fixed at
                // 0. The third arm adds joined rows whose lbid00 equals the lbid00 argument, so
                // rows stored directly under that id appear next to the next-level ZS_ZSKFL0 rows.
                builder.Append("union  select null id0000, '' mc0000, LBID00, LBMC00, LBBH00,dzblbh,sfgml0,zsklb0,'2'lb0000, lbgs00,'' cjry00, 0 Plxh00  from ZS_ZSKFL0 where DZBLBH = '" + EscapeSqlLiteral(idField) + "' and ZSKLB0 = '" + EscapeSqlLiteral(sortField) + "'  and lbbh00 like '" + EscapeSqlLiteral(lbbh00) + "___'  and lbbh00<>'" + EscapeSqlLiteral(lbbh00) + "'  union  select a.id0000, a.mc0000, b.LBID00, b.LBMC00, b.LBBH00, b.dzblbh,b.sfgml0, b.zsklb0, '1' lb0000,lbgs00,a.cjry00,a.Plxh00  from Zs_Zsk000 a, ZS_ZSKFL0 b  where a.lbid00 = b.lbid00 and a.lbid00='" + EscapeSqlLiteral(lbid00) + "'");
                // The filter is appended again because each union arm has its own WHERE clause,
                // and the first arm's condition does not carry over to this arm.
                if (!string.IsNullOrEmpty(search))
                {
                    if ((searchMethod != null) && (searchMethod == "0"))
                    {
                        builder.Append(" and (a.mc0000 like '%" + EscapeSqlLiteral(search) + "%' or upper(a.pysm00) like '%" + EscapeSqlLiteral(search.ToUpper()) + "%')");
                    }
                    else
                    {
                        builder.Append(" and (a.mc0000 = '" + EscapeSqlLiteral(search) + "' or upper(a.pysm00) like '%" + EscapeSqlLiteral(search.ToUpper()) + "%')");
                    }
                }
                // The outer NOT EXISTS drops every row with lb0000 other than 2 whose lbid00
                // belongs to one of the next-level ZS_ZSKFL0 rows. Rows nested inside those are
                // therefore left out, and only the next-level rows themselves remain. Results come
                // back in PLXH00 order.
                builder.Append(" ) ab where( ab.id0000 is not null OR ab.sfgml0='0') and not exists ( select* from ZS_ZSKFL0 where DZBLBH = '" + EscapeSqlLiteral(idField) + "' and ZSKLB0 = '" + EscapeSqlLiteral(sortField) + "'  and lbbh00 like '" + EscapeSqlLiteral(lbbh00) + "___'  and lbbh00<>'" + EscapeSqlLiteral(lbbh00) + "' and ab.lbid00=LBID00 and ab.lb0000<>2) ORDER BY PLXH00 ASC");
            }
            try
            {
                // Only the first table is read. A null set or an empty table leaves root
                // untouched, including any children it already had.
                set = OracleDataAccess.ExecuteDataSet(builder.ToString());
                if ((set != null) && (set.Tables[0].Rows.Count > 0))
                {
                    DataRowCollection rows = set.Tables[0].Rows;
                    DataRow row = null;
                    int count = rows.Count;
                    string code = "";
                    string name = "";
                    string key = "";
                    // Nodes are keyed by row position so the linking pass can walk back over
                    // earlier rows by index; the row order therefore decides parentage.
                    Dictionary<int, TreeNode> dictionary = new Dictionary<int, TreeNode>();
                    for (i = 0; i < count; i++)
                    {
                        row = rows[i];
                        // LBBH00 becomes Tag, mc0000 becomes Text and id0000 becomes Name. Name is
                        // the value the prefix linking compares.
                        code = Convert.ToString(row["LBBH00"]).Trim();
                        name = Convert.ToString(row["mc0000"]).Trim();
                        key = Convert.ToString(row["id0000"]).Trim();
                        TreeNode node = new TreeNode();
                        node.Text = name;
                        node.Name = key;
                        node.Tag = code;
                        // Rows with lb0000 other than "1" get a blank child, so they count as
                        // having children even when no row nests under them. The menu pass below
                        // then gives them notLeafMenu. Their Tag becomes "LBBH00,DZBLBH,zsklb0",
                        // for example "001002,5,1".
                        if (Convert.ToString(row["lb0000"]).Trim() != "1")
                        {
                            node.Nodes.Add(new TreeNode());
                            node.Tag = string.Concat(new object[] { node.Tag, ",", row["DZBLBH"].ToString().Trim(), ",", row["zsklb0"].ToString().Trim() });
                        }
                        else
                        {
                            // Joined rows start with state image 0 and notLeafMenu. The menu pass
                            // below replaces that menu when either menu argument is non-null.
                            node.StateImageIndex = 0;
                            node.ContextMenuStrip = notLeafMenu;
                        }
                        // With lbgs00 == 1, a row whose CJRY00 is set and differs from
                        // SystemUtil.LoginUser.UserId is drawn gray with no menu. Rows with an
                        // empty CJRY00 are never grayed, such as the ZS_ZSKFL0-only rows, whose
                        // query supplies ''.
                        if ((row["CJRY00"].ToString().Trim() != "") && (row["CJRY00"].ToString().Trim() != SystemUtil.LoginUser.UserId.ToString()) && (lbgs00 == 1))
                        {
                            node.ForeColor = Color.Gray;
                            node.ContextMenuStrip = null;
                        }
                        dictionary.Add(i, node);
                    }
                    // Root is cleared only here, after the query has returned rows.
                    root.Nodes.Clear();
                    // Each row from the last down to index 1 attaches to the nearest earlier row
                    // whose Name is a prefix of its own. With Names "01", "0101", "0102" in that
                    // order, "0102" skips "0101" and joins "01", and then "0101" joins "01". Row 0
                    // never gets a parent, and a node with an empty Name is a prefix of every
                    // name.
                    i = count - 1;
                    while (i > 0)
                    {
                        TreeNode node2 = null;
                        dictionary.TryGetValue(i, out node2);
                        TreeNode node3 = null;
                        for (j = i - 1; j >= 0; j--)
                        {
                            node3 = null;
                            dictionary.TryGetValue(j, out node3);
                            // The break makes each node take only the closest match, so "010101"
                            // joins "0101" rather than "01" when both come before it.
                            if (node2.Name.StartsWith(node3.Name))
                            {
                                node3.Nodes.Add(node2);
                                break;
                            }
                        }
                        i--;
                    }
                    // The backward walk adds children in reverse row order, so reversing each
                    // child list restores row order. A blank child added first ends up last:
                    // [blank, 0102, 0101] becomes [0101, 0102, blank].
                    foreach (KeyValuePair<int, TreeNode> pair in dictionary)
                    {
                        TreeNode node4 = pair.Value;
                        if (node4.Nodes.Count != 0)
                        {
                            int childCount = node4.Nodes.Count;
                            TreeNode[] nodeArray = new TreeNode[childCount];
                            for (i = 0; i < childCount; i++)
                            {
                                nodeArray[i] = node4.Nodes[i];
                            }
                            node4.Nodes.Clear();
                            for (i = childCount - 1; i >= 0; i--)
                            {
                                node4.Nodes.Add(nodeArray[i]);
                            }
                        }
                    }
                    // Runs only when a menu was supplied. Any node with children gets notLeafMenu;
                    // this includes every lb0000 '2' node through its blank child. A childless
                    // gray node keeps no menu, and every other childless node gets leafMenu.
                    if ((notLeafMenu != null) || (leafMenu != null))
                    {
                        foreach (KeyValuePair<int, TreeNode> pair2 in dictionary)
                        {
                            TreeNode node5 = pair2.Value;
                            if (node5.Nodes.Count > 0)
                            {
                                node5.ContextMenuStrip = notLeafMenu;
                            }
                            else if (node5.ForeColor == Color.Gray)
                            {
                                node5.ContextMenuStrip = null;
                            }
                            else
                            {
                                node5.ContextMenuStrip = leafMenu;
                            }
                        }
                    }
                    // Parentless nodes are added to root in row order. When root.StateImageKey is
                    // "All" and lbgs00 is 1, these top-level nodes lose their menus.
                    foreach (KeyValuePair<int, TreeNode> pair3 in dictionary)
                    {
                        TreeNode node6 = pair3.Value;
                        if (node6.Parent == null)
                        {
                            if ((root.StateImageKey == "All") && (lbgs00 == 1))
                            {
                                node6.ContextMenuStrip = null;
                            }
                            root.Nodes.Add(node6);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures in the query or in tree building are logged and rethrown. Root may
                // already be cleared or partly filled at that point.
                SystemUtil.LogError(exception, "");
                throw exception;
            }
        }

        /// <summary>
        /// Fills a TreeNode root from V_ALLTEMPLATEVIEW. LB0000 "1" rows carry a template object
        /// from MedicalRecordTemplateHandler as Tag and get a state image from its CheckState.
        /// Other rows stay expandable and can parent template nodes.
        /// </summary>
        public static void GetTemplateTreeNode(string mbgs00, string BLXZ00, string DZBLBH, string MBLBBH, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, bool isSHZT, ref TreeNode root)
        {
            int i;
            int j;
            StringBuilder builder = new StringBuilder();
            DataSet set = null;
            // "where 1=1" lets every condition appended below begin with "and".
            builder.Append("select * from V_ALLTEMPLATEVIEW t where 1=1 ");
            // For any BLXZ00 other than "z", rows must match BLXZ00 and DZBLBH and be either
            // LB0000 '1' with SFGML0 '1' or LB0000 '2' with SFGML0 '0'. The five '_' wildcards
            // take MBLBBH values exactly five characters longer than the prefix, so "01" matches
            // "0100003".
            if (BLXZ00 != "z")
            {
                builder.Append(" and  t.BLXZ00 = '" + EscapeSqlLiteral(BLXZ00) + "' ");
                builder.Append("  and t.DZBLBH = '" + EscapeSqlLiteral(DZBLBH) + "' ");
                builder.Append("  and ((t.SFGML0='1' and t.LB0000='1' ) or (t.LB0000='2' and t.SFGML0='0'))");
                builder.Append(" and t.MBLBBH like '" + EscapeSqlLiteral(MBLBBH) + "_____'");
            }
            else
            {
                // In the "z" branch, DZBLBH "0" selects rows whose DZBLBH is null, and any other
                // value is matched exactly.
                if (DZBLBH != "0")
                {
                    builder.Append("  and t.DZBLBH = '" + EscapeSqlLiteral(DZBLBH) + "' ");
                }
                else
                {
                    builder.Append("  and t.DZBLBH is null ");
                }
                // Only LB0000 '2' rows with a null blxz00 qualify in the "z" branch, so no LB0000
                // '1' rows come back from it.
                builder.Append(" and t.LB0000='2' and blxz00 is null  and t.MBLBBH like '" + EscapeSqlLiteral(MBLBBH) + "_____'");
            }
            // An empty mbgs00 adds no filter.
            if (mbgs00 != "")
            {
                builder.Append("and mbgs00='" + EscapeSqlLiteral(mbgs00) + "'");
            }
            // isSHZT keeps only rows whose shzt00 is '1', '2' or null.
            if (isSHZT)
            {
                builder.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }
            try
            {
                set = OracleDataAccess.ExecuteDataSet(builder.ToString());
                // As in GetTreeNode, no rows means root keeps its current children.
                if ((set != null) && (set.Tables[0].Rows.Count > 0))
                {
                    DataRowCollection rows = set.Tables[0].Rows;
                    DataRow row = null;
                    int count = rows.Count;
                    string code = "";
                    string name = "";
                    string key = "";
                    Dictionary<int, TreeNode> dictionary = new Dictionary<int, TreeNode>();
                    for (i = 0; i < count; i++)
                    {
                        row = rows[i];
                        // MBLBBH becomes Tag, MC0000 becomes Text and ID0000 becomes Name; Name is
                        // used for prefix linking.
                        code = Convert.ToString(row["MBLBBH"]).Trim();
                        name = Convert.ToString(row["MC0000"]).Trim();
                        key = Convert.ToString(row["ID0000"]).Trim();
                        TreeNode node = new TreeNode();
                        node.Text = name;
                        node.Name = key;
                        node.Tag = code;
                        // Rows with LB0000 other than "1" keep their MBLBBH string as Tag and get
                        // a blank child so they show as having children.
                        if (Convert.ToString(row["LB0000"]).Trim() != "1")
                        {
                            node.Nodes.Add(new TreeNode());
                        }
                        else
                        {
                            // Tag becomes the object GetMedicalRecordTemplateNew returns for this
                            // row. ID0000 goes through Convert.ToInt32, so it must be numeric
                            // here. Each CheckState test repeats the call: "2" gives state image
                            // 1, "1" gives 2, and anything else gives 0.
                            node.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种);
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种).CheckState == "2")
                            {
                                node.StateImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种).CheckState == "1")
                            {
                                node.StateImageIndex = 2;
                            }
                            else
                            {
                                node.StateImageIndex = 0;
                            }
                            node.ContextMenuStrip = notLeafMenu;
                        }
                        dictionary.Add(i, node);
                    }
                    root.Nodes.Clear();
                    // Same backward prefix linking as GetTreeNode, keyed on ID0000.
                    for (i = count - 1; i > 0; i--)
                    {
                        TreeNode node2 = null;
                        dictionary.TryGetValue(i, out node2);
                        for (j = i - 1; j >= 0; j--)
                        {
                            TreeNode node3 = null;
                            dictionary.TryGetValue(j, out node3);
                            // An earlier node whose Tag is a MedicalRecordTemplateEntity is passed
                            // over and the search goes on to earlier rows, so only string-tagged
                            // nodes take children.
                            if (node2.Name.StartsWith(node3.Name) && (node3.Tag.GetType() != typeof(MedicalRecordTemplateEntity)))
                            {
                                node3.Nodes.Add(node2);
                                break;
                            }
                        }
                    }
                    // Reverses each child list so children sit in row order with the blank child
                    // last.
                    foreach (KeyValuePair<int, TreeNode> pair in dictionary)
                    {
                        TreeNode node4 = pair.Value;
                        if (node4.Nodes.Count != 0)
                        {
                            int childCount = node4.Nodes.Count;
                            TreeNode[] nodeArray = new TreeNode[childCount];
                            for (i = 0; i < childCount; i++)
                            {
                                nodeArray[i] = node4.Nodes[i];
                            }
                            node4.Nodes.Clear();
                            for (i = childCount - 1; i >= 0; i--)
                            {
                                node4.Nodes.Add(nodeArray[i]);
                            }
                        }
                    }
                    // Menu pass as in GetTreeNode but with no gray rule: nodes with children get
                    // notLeafMenu and childless ones get leafMenu.
                    if ((notLeafMenu != null) || (leafMenu != null))
                    {
                        foreach (KeyValuePair<int, TreeNode> pair2 in dictionary)
                        {
                            TreeNode node5 = pair2.Value;
                            if (node5.Nodes.Count > 0)
                            {
                                node5.ContextMenuStrip = notLeafMenu;
                            }
                            else
                            {
                                node5.ContextMenuStrip = leafMenu;
                            }
                        }
                    }
                    // Nodes that found no parent become top-level under root.
                    foreach (KeyValuePair<int, TreeNode> pair3 in dictionary)
                    {
                        TreeNode node6 = pair3.Value;
                        if (node6.Parent == null)
                        {
                            root.Nodes.Add(node6);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Logged and rethrown, so the caller still sees the failure.
                SystemUtil.LogError(exception, "");
                throw exception;
            }
        }

        /// <summary>
        /// Same filters and node building as the TreeNode GetTemplateTreeNode overload, but rows
        /// are sorted by MC0000 and the template object comes from
        /// GetMedicalRecordTemplateNewNoMbnr.
        /// </summary>
        public static void GetTemplateTreeNode_NoMbnr(string mbgs00, string BLXZ00, string DZBLBH, string MBLBBH, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu, bool isSHZT, ref TreeNode root)
        {
            int i;
            int j;
            StringBuilder builder = new StringBuilder();
            DataSet set = null;
            builder.Append("select * from V_ALLTEMPLATEVIEW t where 1=1 ");
            if (BLXZ00 != "z")
            {
                builder.Append(" and  t.BLXZ00 = '" + EscapeSqlLiteral(BLXZ00) + "' ");
                builder.Append("  and t.DZBLBH = '" + EscapeSqlLiteral(DZBLBH) + "' ");
                builder.Append("  and ((t.SFGML0='1' and t.LB0000='1' ) or (t.LB0000='2' and t.SFGML0='0'))");
                builder.Append(" and t.MBLBBH like '" + EscapeSqlLiteral(MBLBBH) + "_____'");
            }
            else
            {
                if (DZBLBH != "0")
                {
                    builder.Append("  and t.DZBLBH = '" + EscapeSqlLiteral(DZBLBH) + "' ");
                }
                else
                {
                    builder.Append("  and t.DZBLBH is null ");
                }
                builder.Append(" and t.LB0000='2' and blxz00 is null  and t.MBLBBH like '" + EscapeSqlLiteral(MBLBBH) + "_____'");
            }
            if (mbgs00 != "")
            {
                builder.Append("and mbgs00='" + EscapeSqlLiteral(mbgs00) + "'");
            }
            if (isSHZT)
            {
                builder.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }
            try
            {
                // Linking only looks at earlier rows, so with this sort a row can attach only to a
                // prefix-matching row whose MC0000 sorts before it.
                builder.Append(" order by MC0000 ");
                set = OracleDataAccess.ExecuteDataSet(builder.ToString());
                // No rows leaves root unchanged.
                if ((set != null) && (set.Tables[0].Rows.Count > 0))
                {
                    DataRowCollection rows = set.Tables[0].Rows;
                    DataRow row = null;
                    int count = rows.Count;
                    string code = "";
                    string name = "";
                    string key = "";
                    Dictionary<int, TreeNode> dictionary = new Dictionary<int, TreeNode>();
                    for (i = 0; i < count; i++)
                    {
                        row = rows[i];
                        code = Convert.ToString(row["MBLBBH"]).Trim();
                        name = Convert.ToString(row["MC0000"]).Trim();
                        key = Convert.ToString(row["ID0000"]).Trim();
                        TreeNode node = new TreeNode();
                        node.Text = name;
                        node.Name = key;
                        node.Tag = code;
                        // Rows with LB0000 other than "1" keep their MBLBBH Tag and get a blank
                        // child.
                        if (Convert.ToString(row["LB0000"]).Trim() != "1")
                        {
                            node.Nodes.Add(new TreeNode());
                        }
                        else
                        {
                            // Tag comes from GetMedicalRecordTemplateNewNoMbnr, and the CheckState
                            // mapping matches GetTemplateTreeNode: "2" gives 1, "1" gives 2,
                            // otherwise 0.
                            node.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNewNoMbnr(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种);
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNewNoMbnr(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种).CheckState == "2")
                            {
                                node.StateImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNewNoMbnr(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种).CheckState == "1")
                            {
                                node.StateImageIndex = 2;
                            }
                            else
                            {
                                node.StateImageIndex = 0;
                            }
                            node.ContextMenuStrip = notLeafMenu;
                        }
                        dictionary.Add(i, node);
                    }
                    root.Nodes.Clear();
                    // Backward prefix linking on ID0000, applied to rows in MC0000 order.
                    for (i = count - 1; i > 0; i--)
                    {
                        TreeNode node2 = null;
                        dictionary.TryGetValue(i, out node2);
                        for (j = i - 1; j >= 0; j--)
                        {
                            TreeNode node3 = null;
                            dictionary.TryGetValue(j, out node3);
                            // Nodes tagged with a MedicalRecordTemplateEntity are never used as
                            // parents.
                            if (node2.Name.StartsWith(node3.Name) && (node3.Tag.GetType() != typeof(MedicalRecordTemplateEntity)))
                            {
                                node3.Nodes.Add(node2);
                                break;
                            }
                        }
                    }
                    // Restores row order among children, with any blank child moving to the end.
                    foreach (KeyValuePair<int, TreeNode> pair in dictionary)
                    {
                        TreeNode node4 = pair.Value;
                        if (node4.Nodes.Count != 0)
                        {
                            int childCount = node4.Nodes.Count;
                            TreeNode[] nodeArray = new TreeNode[childCount];
                            for (i = 0; i < childCount; i++)
                            {
                                nodeArray[i] = node4.Nodes[i];
                            }
                            node4.Nodes.Clear();
                            for (i = childCount - 1; i >= 0; i--)
                            {
                                node4.Nodes.Add(nodeArray[i]);
                            }
                        }
                    }
                    // Menus: nodes with children get notLeafMenu and childless nodes get leafMenu.
                    if ((notLeafMenu != null) || (leafMenu != null))
                    {
                        foreach (KeyValuePair<int, TreeNode> pair2 in dictionary)
                        {
                            TreeNode node5 = pair2.Value;
                            if (node5.Nodes.Count > 0)
                            {
                                node5.ContextMenuStrip = notLeafMenu;
                            }
                            else
                            {
                                node5.ContextMenuStrip = leafMenu;
                            }
                        }
                    }
                    // Parentless nodes go on root in MC0000 order.
                    foreach (KeyValuePair<int, TreeNode> pair3 in dictionary)
                    {
                        TreeNode node6 = pair3.Value;
                        if (node6.Parent == null)
                        {
                            root.Nodes.Add(node6);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Logged and rethrown; root may already be cleared.
                SystemUtil.LogError(exception, "");
                throw exception;
            }
        }

        /// <summary>
        /// AdvTree version of GetTemplateTreeNode: builds DevComponents Node objects and takes
        /// WinForms ContextMenu menus. An empty DZBLBH skips the DZBLBH condition in both branches,
        /// and "0" has no special meaning. Template nodes use ImageIndex and show a check box.
        /// </summary>
        public static void GetTemplateTreeNode(string mbgs00, string BLXZ00, string DZBLBH, string MBLBBH, System.Windows.Forms.ContextMenu notLeafMenu, System.Windows.Forms.ContextMenu leafMenu, bool isSHZT, ref Node root)
        {
            int i;
            int j;
            StringBuilder builder = new StringBuilder();
            DataSet set = null;
            builder.Append("select * from V_ALLTEMPLATEVIEW t where 1=1 ");
            if (BLXZ00 != "z")
            {
                builder.Append(" and  t.BLXZ00 = '" + EscapeSqlLiteral(BLXZ00) + "' ");
                // An empty DZBLBH drops the DZBLBH condition; any other value must match exactly.
                if (DZBLBH != "")
                {
                    builder.Append("  and t.DZBLBH = '" + EscapeSqlLiteral(DZBLBH) + "' ");
                }
                builder.Append("  and ((t.SFGML0='1' and t.LB0000='1' ) or (t.LB0000='2' and t.SFGML0='0'))");
                builder.Append(" and t.MBLBBH like '" + EscapeSqlLiteral(MBLBBH) + "_____'");
            }
            else
            {
                // In the "z" branch there is no null-DZBLBH case; only an empty DZBLBH drops the
                // condition.
                if (DZBLBH != "")
                {
                    builder.Append("  and t.DZBLBH = '" + EscapeSqlLiteral(DZBLBH) + "' ");
                }
                builder.Append(" and t.LB0000='2' and blxz00 is null  and t.MBLBBH like '" + EscapeSqlLiteral(MBLBBH) + "_____'");
            }
            if (mbgs00 != "")
            {
                builder.Append("and mbgs00='" + EscapeSqlLiteral(mbgs00) + "'");
            }
            if (isSHZT)
            {
                builder.Append("and (shzt00 in ('1','2') or shzt00 is null)");
            }
            try
            {
                set = OracleDataAccess.ExecuteDataSet(builder.ToString());
                // No rows leaves root and its existing nodes as they are.
                if ((set != null) && (set.Tables[0].Rows.Count > 0))
                {
                    DataRowCollection rows = set.Tables[0].Rows;
                    DataRow row = null;
                    int count = rows.Count;
                    string code = "";
                    string name = "";
                    string key = "";
                    // Node objects are keyed by row index, as in the TreeNode versions.
                    Dictionary<int, Node> dictionary = new Dictionary<int, Node>();
                    for (i = 0; i < count; i++)
                    {
                        row = rows[i];
                        code = Convert.ToString(row["MBLBBH"]).Trim();
                        name = Convert.ToString(row["MC0000"]).Trim();
                        key = Convert.ToString(row["ID0000"]).Trim();
                        Node node = new Node();
                        node.Text = name;
                        node.Name = key;
                        node.Tag = code;
                        // Rows with LB0000 other than "1" get a blank AdvTree Node so they count
                        // as having children.
                        if (Convert.ToString(row["LB0000"]).Trim() != "1")
                        {
                            node.Nodes.Add(new Node());
                        }
                        else
                        {
                            // Tag becomes the object from GetMedicalRecordTemplateNew, and
                            // CheckState "2", "1" or anything else maps to ImageIndex 1, 2 or 0.
                            node.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种);
                            if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种).CheckState == "2")
                            {
                                node.ImageIndex = 1;
                            }
                            else if (new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(row["ID0000"]), MedicalRecordTemplateType.单一病种).CheckState == "1")
                            {
                                node.ImageIndex = 2;
                            }
                            else
                            {
                                node.ImageIndex = 0;
                            }
                            // Only template nodes get a visible check box.
                            node.CheckBoxVisible = true;
                            node.ContextMenu = notLeafMenu;
                        }
                        dictionary.Add(i, node);
                    }
                    root.Nodes.Clear();
                    // Backward prefix linking on ID0000, starting from the last row.
                    for (i = count - 1; i > 0; i--)
                    {
                        Node node2 = null;
                        dictionary.TryGetValue(i, out node2);
                        for (j = i - 1; j >= 0; j--)
                        {
                            Node node3 = null;
                            dictionary.TryGetValue(j, out node3);
                            // An earlier node tagged with a MedicalRecordTemplateEntity is
                            // skipped, so templates nest only under string-tagged nodes.
                            if (node2.Name.StartsWith(node3.Name) && (node3.Tag.GetType() != typeof(MedicalRecordTemplateEntity)))
                            {
                                node3.Nodes.Add(node2);
                                break;
                            }
                        }
                    }
                    // Reverses each child list so children follow row order with the blank node
                    // last.
                    foreach (KeyValuePair<int, Node> pair in dictionary)
                    {
                        Node node4 = pair.Value;
                        if (node4.Nodes.Count != 0)
                        {
                            int childCount = node4.Nodes.Count;
                            Node[] nodeArray = new Node[childCount];
                            for (i = 0; i < childCount; i++)
                            {
                                nodeArray[i] = node4.Nodes[i];
                            }
                            node4.Nodes.Clear();
                            for (i = childCount - 1; i >= 0; i--)
                            {
                                node4.Nodes.Add(nodeArray[i]);
                            }
                        }
                    }
                    // Nodes with children get notLeafMenu and childless nodes get leafMenu, set
                    // through the AdvTree ContextMenu property.
                    if ((notLeafMenu != null) || (leafMenu != null))
                    {
                        foreach (KeyValuePair<int, Node> pair2 in dictionary)
                        {
                            Node node5 = pair2.Value;
                            if (node5.Nodes.Count > 0)
                            {
                                node5.ContextMenu = notLeafMenu;
                            }
                            else
                            {
                                node5.ContextMenu = leafMenu;
                            }
                        }
                    }
                    // Parentless nodes are added to the AdvTree root in row order.
                    foreach (KeyValuePair<int, Node> pair3 in dictionary)
                    {
                        Node node6 = pair3.Value;
                        if (node6.Parent == null)
                        {
                            root.Nodes.Add(node6);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Logged and rethrown to the caller.
                SystemUtil.LogError(exception, "");
                throw exception;
            }
        }
    }
}
