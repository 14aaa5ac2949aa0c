/*
 * Loads template trees, table-backed models, doctor signature images and remote responses for the
 * handler, mostly by assembling SQL text and running it through OracleDataAccess. The two tree
 * builders follow the same pattern: one node per result row, stored by row index, then child lists
 * reversed, context menus chosen by whether a node has children, and parentless nodes hung under
 * the caller's root. The generic Insert, GetModel, Update and GetModelList helpers take the table
 * name from the last dot-separated segment of a type name and map public properties to columns of
 * the same name. GetCAImageToBase64 builds on GetCAImage. Most failures are logged through
 * SystemUtil or LogHelper and then rethrown to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using System.Net;
using System.Web.Services.Description;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using Microsoft.CSharp;

namespace Medical.Common.Handler
{
    public partial class CommonHandler
    {
        //模板和模板类别
        public static void GetTemplateTreeNode(string mbgs00, int Type, string mblbid, string mblbbh, string idField, string sortField, ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu,bool isSHZT,ref Node root)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            // The inner query unions category-joined templates (lb0000 '1'), categories themselves
            // (lb0000 '2') and, for Type 2, the templates of category :mblbid; the outer decode
            // then yields mbid00/mbmc00 for template rows and mblbid/mblbmc for category rows as
            // id0000/mc0000.
            strSql.Append(@"select decode(ab.mbid00, null, ab.mblbid, ab.mbid00) id0000, decode(ab.mbmc00, null, ab.mblbmc, ab.mbmc00) mc0000,
       ab.lb0000, ab.mblbbh,  ab.blxz00,  ab.dzblbh from (select a.mbid00,
               a.mbmc00,
               b.mblbid,
               b.mblbmc,
               b.mblbbh,
               b.dzblbh,
               b.sfgml0,
               b.blxz00,
               '1' lb0000,b.mbgs00,shzt00
          from ZS_BLMB01 a, zs_blmblb01 b
         where a.mblbid = b.mblbid ");
            // idField and sortField must not be null because Trim is called on them. When idField
            // is blank or "0" and sortField is blank, only categories without DZBLBH and blxz00
            // qualify; otherwise :sortfield is always bound and :idfield only when idField is
            // non-empty.
            if ((idField.Trim().Length == 0 || idField == "0") && (sortField.Trim().Length == 0))
            {
                strSql.Append(" and b.DZBLBH is null and b.blxz00 is null and b.sfgml0='1'  ");
            }
            else
            {
                if (idField.Length != 0)
                {
                    strSql.Append(" and b.DZBLBH = :idfield ");
                }
                strSql.Append("  and b.blxz00 = :sortfield and b.sfgml0='1' ");
            }
            // Type 2 reads one level below mblbbh: five single-character wildcards follow the
            // code, so "00102" matches only ten-character codes such as "0010200001". Any other
            // Type keeps only five-character top-level codes.
            if (Type == 2)
            {
                strSql.Append(" and b.mblbbh like :mblbbh || '_____' ");
            }
            else
            {
                strSql.Append("and length(b.mblbbh)=5");
            }
            strSql.Append(@" union select null mbid00,  '' mbmc00,  mblbid, mblbmc,  mblbbh, dzblbh, sfgml0, blxz00, '2' lb0000,mbgs00,''shzt00
          from zs_blmblb01   where 1=1 ");
            if ((idField.Trim().Length == 0 || idField == "0") && (sortField.Trim().Length == 0))
            {
                strSql.Append(" and DZBLBH is null and blxz00 is null  ");
            }
            else
            {
                if (idField.Length != 0)
                {
                    strSql.Append(" and DZBLBH = :idfield ");
                }
                strSql.Append("  and blxz00 =  :sortfield ");
            }
            if (Type == 2)
            {
                // Together the two conditions pick only the direct child categories of mblbbh,
                // never the category itself.
                strSql.Append(" and mblbbh like :mblbbh || '_____' and mblbbh <>  :mblbbh ");
            }
            else
            {
                strSql.Append("and length(mblbbh)=5");
                // Because AND binds tighter than OR in SQL, each OR branch added here returns its
                // rows even when they fail the earlier conditions of this union arm. sortField "z"
                // with idField "0" adds every category with no dzblbh; with another non-blank
                // idField it adds categories whose symbks maps through ZS_BLBMDY to the zs_dzblbm
                // department whose bh0000 equals idField.
                if (idField.Trim() == "0" && sortField.Trim() == "z")
                {
                    strSql.Append("  or ( dzblbh is null  ) ");
                }
                else if(idField.Trim() != "0" && sortField.Trim() == "z" && idField.Trim() != "")
                {
                    strSql.Append(" or (  mblbid in (select mblbid from sd_zs.zs_blmblb01 t  where t.symbks in (select yysjbm from ZS_BLBMDY a  where exists (select 1 from sd_zs.zs_dzblbm t where t.bh0000 = :idfield and a.dzbmid = t.bmid00  and t.dzblbh is null and t.blxz00 is null))))");
                }
            }
            if (Type == 2)
            {
                // This third arm exists only for Type 2 and lists the templates filed directly
                // under category :mblbid.
                strSql.Append(@"  union select a.mbid00,a.mbmc00,b.mblbid,b.mblbmc,b.mblbbh,b.dzblbh,b.sfgml0,b.blxz00,'1' lb0000,b.mbgs00,shzt00
          from ZS_BLMB01 a, zs_blmblb01 b where a.mblbid = b.mblbid  and a.mblbid = :mblbid ");
            }
            // Template rows always pass here because mbid00 is set; category rows pass only when
            // their sfgml0 is '0'.
            strSql.Append(" ) ab where (ab.mbid00 is not null OR ab.sfgml0 = '0')  ");
            // mbgs00 is overridden with "1" for any idField except "0" and whitespace-only
            // strings: "" gives true through the second test, while "  " gives false because it
            // trims to empty but is not equal to "".
            if (idField != "0" && (idField.Trim().Length != 0 || idField == ""))
            {
                mbgs00 = "1";
            }
            strSql.Append(" and mbgs00=:mbgs00 ");
            // The correlated NOT EXISTS affects only template rows, since ab.lb0000 <> '2' is
            // false for category rows. It drops a template when its own category is a direct child
            // of mblbbh that meets the same idField and sortField filters.
            if (Type == 2)
            {
                strSql.Append(" and not exists (select *  from zs_blmblb01  where 1=1  ");
                if ((idField.Trim().Length == 0 || idField == "0") && (sortField.Trim().Length == 0))
                {
                    strSql.Append(" and DZBLBH is null and blxz00 is null  ");
                }
                else
                {
                    if (idField.Length != 0)
                    {
                        strSql.Append("  and DZBLBH =  :idfield");
                    }
                    strSql.Append("  and blxz00 =  :sortfield ");
                }
                strSql.Append(" and mblbbh like  :mblbbh || '_____'  and mblbbh <>  :mblbbh  and ab.mblbid = mblbid and ab.lb0000 <> '2')");
            }
            else
            {
                // Outside Type 2, the outer query repeats the five-character length filter,
                // comparing against the text '5', which Oracle converts to a number.
                strSql.Append("and  length(mblbbh) = '5'");
            }
            // With isSHZT set, rows keep only shzt00 values '1' or '2', or a null shzt00.
            if (isSHZT)
            {
                strSql.Append("and (ab.shzt00 in ('1','2') or ab.shzt00 is null)");
            }
            try
            {
                string sqlText = strSql.ToString();
                List<OracleParameter> parameters = new List<OracleParameter>();
                // A parameter is added only when its placeholder occurs in the assembled text,
                // because which placeholders appear depends on the branches above. A placeholder
                // used several times is still bound once. :mbgs00 is always present, so it is
                // added unconditionally.
                if (sqlText.Contains(":idfield")) parameters.Add(new OracleParameter(":idfield", (object)idField ?? DBNull.Value));
                if (sqlText.Contains(":sortfield")) parameters.Add(new OracleParameter(":sortfield", (object)sortField ?? DBNull.Value));
                if (sqlText.Contains(":mblbbh")) parameters.Add(new OracleParameter(":mblbbh", (object)mblbbh ?? DBNull.Value));
                if (sqlText.Contains(":mblbid")) parameters.Add(new OracleParameter(":mblbid", (object)mblbid ?? DBNull.Value));
                parameters.Add(new OracleParameter(":mbgs00", (object)mbgs00 ?? DBNull.Value));
                ds = OracleDataAccess.ExecuteDataSet(sqlText, parameters.ToArray());
                // The first table of the data set is read directly. When no rows come back, root
                // is left exactly as it was and is not cleared.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection rows = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int len = rows.Count;
                    string id = "";
                    string name = "";
                    string sort = "";
                    Dictionary<int, Node> dictNode = new Dictionary<int, Node>();
                    Node nn = null;
                    for (int i = 0; i < len; i++)
                    {
                        dr = rows[i];
                        // Each node starts with Text = mc0000, Name = id0000 and Tag = mblbbh. The
                        // hierarchy pass below matches nodes by Name prefix.
                        id = Convert.ToString(dr["mblbbh"]).Trim();
                        name = Convert.ToString(dr["mc0000"]).Trim();
                        sort = Convert.ToString(dr["id0000"]).Trim();
                        nn = new Node();
                        nn.Text = name;
                        nn.Name = sort;
                        nn.Tag = id;
                        // A category node gets an empty placeholder child so it shows as
                        // expandable. Its Tag becomes "mblbbh,blxz00,DZBLBH", and idField stands
                        // in for DZBLBH when that column is empty, for example "00102,A,15".
                        if (Convert.ToString(dr["lb0000"]).Trim() != "1")
                        {
                            nn.Nodes.Add(new Node());
                            nn.Tag = nn.Tag + "," + dr["blxz00"].ToString().Trim();
                            if (dr["DZBLBH"].ToString().Trim() != "")
                            {
                                nn.Tag = nn.Tag + "," + dr["DZBLBH"].ToString().Trim();
                            }
                            else
                            {
                                nn.Tag = nn.Tag + "," + idField;
                            }
                        }
                        else
                        {
                            // A template node's string Tag is replaced by the loaded template
                            // entity. The hierarchy pass uses this entity type to refuse templates
                            // as parents.
                            nn.Tag = new MedicalRecordTemplateHandler().GetMedicalRecordTemplateNew(Convert.ToInt32(dr["id0000"]), MedicalRecordTemplateType.病历模板);
                            nn.CheckBoxVisible = true;
                            nn.ImageKey = "0";
                            nn.ContextMenu = notLeafMenu;
                        }
                        dictNode.Add(i, nn);
                    }

                    //构建节点层级关系
                    root.Nodes.Clear();
                    // Rows are walked from last to first. Each row is attached under the nearest
                    // earlier row whose Name is a prefix of its own and whose Tag is not a
                    // template entity. For example, "125" at index 3 goes under "12" at index 0 if
                    // no row in between qualifies. Row 0 and rows with no match stay parentless.
                    for (int i = len - 1; i > 0; i--)
                    {
                        Node curNode = null;
                        dictNode.TryGetValue(i, out curNode);
                        for (int j = i - 1; j >= 0; j--)
                        {
                            Node dirNode = null;
                            dictNode.TryGetValue(j, out dirNode);
                            if (curNode.Name.StartsWith(dirNode.Name) && dirNode.Tag.GetType() != typeof(MedicalRecordTemplateEntity))
                            {
                                dirNode.Nodes.Add(curNode);
                                break;
                            }
                        }
                    }
                    //按升序排列(权限的列表)
                    foreach (KeyValuePair<int, Node> item in dictNode)
                    {
                        nn = item.Value;
                        int nodecount = nn.Nodes.Count;
                        if (nodecount > 0)
                        {
                            Node[] Nodes = new Node[nodecount];
                            for (int i = 0; i < nodecount; i++)
                            {
                                Nodes[i] = nn.Nodes[i];
                            }
                            nn.Nodes.Clear();
                            for (int i = nodecount - 1; i >= 0; i--)
                            {
                                nn.Nodes.Add(Nodes[i]);
                            }
                        }
                    }

                    //关联右键
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, Node> item in dictNode)
                        {
                            nn = item.Value;
                            if (nn.Nodes.Count > 0)
                            {
                                nn.ContextMenu = notLeafMenu;
                            }
                            else
                            {
                                nn.ContextMenu = leafMenu;
                            }
                        }
                    }

                    // Only nodes left without a parent by the prefix pass are added under root, in
                    // row order.
                    foreach (KeyValuePair<int, Node> item in dictNode)
                    {
                        nn = item.Value;
                        if (nn.Parent == null)
                        {
                            root.Nodes.Add(nn);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message, and the same exception object is
                // thrown again to the caller.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 创建末级树-添加到ROOT,新的快速树节点
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="idField">Id字段名</param>
        /// <param name="nameField">名称字段名</param>
        /// <param name="whereAndOrderClause">where 及 order by 子句</param>
        /// <param name="rootId">根节点Id</param>
        /// <param name="showId">True显示为:名称_Id  ;False显示为:名称</param>
        /// <param name="root">根节点(TreeView根节点或父节点)</param>
        public static void CreateLastNodeNew(string tableName, string idField, string nameField,string sortField, string whereAndOrderClause, string rootId, bool showId
            , ContextMenuStrip notLeafMenu, ContextMenuStrip leafMenu,string type, ref TreeNode root)
        {
            StringBuilder strSql = new StringBuilder();
            DataSet ds = null;
            // The select list and the clause are concatenated straight from the arguments.
            // sortField is added as a separate column only when it differs from idField, so
            // dr[sortField] below can always be read.
            strSql.Append("select ").Append(idField).Append(",").Append(nameField);
            if (sortField != idField)
            {
                strSql.Append(",").Append(sortField);
            }
            strSql.Append(" from ").Append(tableName).Append(" ").Append(whereAndOrderClause);
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(strSql.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection rows = ds.Tables[0].Rows;
                    DataRow dr = null;
                    int len = rows.Count;
                    string id = "";
                    string name = "";
                    string sort = "";
                    Dictionary<int, TreeNode> dictNode = new Dictionary<int, TreeNode>();
                    TreeNode nn = null;
                    for (int i = 0; i < len; i++)
                    {
                        dr = rows[i];
                        id = Convert.ToString(dr[idField]).Trim();
                        name = Convert.ToString(dr[nameField]).Trim();
                        sort = Convert.ToString(dr[sortField]).Trim();
                        nn = new TreeNode();
                        nn.Text = name;
                        // With showId set, a row named "Ward" with id 12 shows as "Ward_12".
                        if (showId)
                        {
                            nn.Text = name + "_" + id;
                        }
                        nn.StateImageIndex = 0;
                        nn.SelectedImageIndex = 1;
                        // Name holds the sort value, and Tag keeps the whole DataRow so callers
                        // can read any selected column.
                        nn.Name =sort;
                        nn.Tag = dr;
                        dictNode.Add(i, nn);
                    }

                    //按升序排列(权限的列表)
                    foreach (KeyValuePair<int, TreeNode> item in dictNode)
                    {
                        nn = item.Value;
                        int nodecount = nn.Nodes.Count;
                        if (nodecount > 0)
                        {
                            TreeNode[] Nodes = new TreeNode[nodecount];
                            for (int i = 0; i < nodecount; i++)
                            {
                                Nodes[i] = nn.Nodes[i];
                            }
                            nn.Nodes.Clear();
                            for (int i = nodecount - 1; i >= 0; i--)
                            {
                                nn.Nodes.Add(Nodes[i]);
                            }
                        }
                    }

                    //关联右键
                    if (notLeafMenu != null || leafMenu != null)
                    {
                        foreach (KeyValuePair<int, TreeNode> item in dictNode)
                        {
                            nn = item.Value;
                            if (nn.Nodes.Count > 0)
                            {
                                nn.ContextMenuStrip = notLeafMenu;
                            }
                            else
                            {
                                nn.ContextMenuStrip = leafMenu;
                            }
                        }
                    }

                    // None of these nodes has a parent, so all are appended to root in query order
                    // after whatever root already holds, because root is not cleared.
                    foreach (KeyValuePair<int, TreeNode> item in dictNode)
                    {
                        nn = item.Value;
                        if (nn.Parent == null)
                        {
                            root.Nodes.Add(nn);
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
        /// 插入表语句，表名取与类名一致但忽略大小写
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="model">值</param>
        /// <returns>执行影响行数</returns>
        public static bool Insert<T>(T model) where T : new()
        {
            // The table name comes from model.ToString(). For a type that does not override
            // ToString, "Medical.Entity.X.ZS_ABC" gives "ZS_ABC"; an override changes the target
            // table.
            string[] name = model.ToString().Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string tableName = name[name.Length - 1];
            List<OracleParameter> oracleParameters = new List<OracleParameter>();
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            bool first = true;

            foreach (var item in model.GetType().GetProperties())
            {
                var value = item.GetValue(model, null);
                // Null properties are left out, so those columns take their database defaults.
                // Non-nullable value-type properties are never null and are always written, even
                // when they hold 0 or a default date. If every property is null, the column and
                // value lists are both empty.
                if (value != null)
                {
                    // Column names are upper-cased and quoted, while parameter names keep the
                    // property's own casing.
                    columns.Append((first ? "" : ", ") + "\"" + item.Name.ToUpper() + "\"");
                    values.Append((first ? "" : ", ") + ":" + item.Name);
                    oracleParameters.Add(new OracleParameter(":" + item.Name, value));
                    if (first) first = false;
                }
            }
            return OracleDataAccess.ExecuteNoneQuery("insert into " + tableName + "(" + columns.ToString() + ") values (" + values.ToString() + ")"
                , oracleParameters.ToArray()) > 0;
        }

        /// <summary>
        /// 从表中取数据，表名取与类名一致但忽略大小写
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="whereCondition">where条件</param>
        /// <param name="whereParas">where参数(若有)</param>
        /// <returns>取到的一条数据，若没有则为null，为防错误一般取where之后的表主键</returns>
        public static T GetModel<T>(string whereCondition, params OracleParameter[] whereParas) where T : new()
        {
            string[] name = typeof(T).ToString().Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string tableName = name[name.Length - 1];
            // "where " is prefixed only when the condition is non-empty and, after trimming and
            // lower-casing, does not already begin with "where ". So "id=:id" becomes "where
            // id=:id and rownum = 1", and an empty condition becomes " where rownum = 1".
            string where = (!(!string.IsNullOrEmpty(whereCondition) && whereCondition.Trim().ToLower().IndexOf("where ") != 0) ? "" : "where ");
            string rownumCondition = (string.IsNullOrEmpty(whereCondition) ? " where rownum = 1" : " and rownum = 1");
            var dr = OracleDataAccess.ExecuteDataSet("select * from " + tableName + " " + where + whereCondition + rownumCondition, whereParas).Tables[0];
            if (dr == null || dr.Rows.Count == 0) return default(T);
            foreach (DataRow item in dr.Rows)
            {
                // default(T) is null for reference types, so a new instance is created through
                // Activator. Every public property needs a column of the same name, or the row
                // indexer throws.
                T model = default(T) != null ? default(T) : (T)Activator.CreateInstance(typeof(T));
                PropertyInfo[] props = model.GetType().GetProperties();
                foreach (var prop in props)
                {
                    var tempType = prop.PropertyType;
                    // Nullable<X> properties are converted to X, because Convert.ChangeType cannot
                    // target a Nullable type. A DBNull column leaves the property at its default.
                    if (tempType.IsGenericType && tempType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        tempType = tempType.GetGenericArguments()[0];
                    }
                    if (item[prop.Name] != DBNull.Value)
                        prop.SetValue(model, Convert.ChangeType(item[prop.Name], tempType), null);
                }
                // Only the first row is mapped and returned; the rownum filter already limits the
                // query to one row.
                return model;
            }
            return default(T);
        }

        /// <summary>
        /// 更新表，表名取与类名一致但忽略大小写
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="model">值</param>
        /// <param name="whereCondition">where条件</param>
        /// <param name="whereParas">where参数(若有)</param>
        /// <returns>执行影响行数</returns>
        public static bool Update<T>(T model, string whereCondition, params OracleParameter[] whereParas) where T : new()
        {
            string[] name = model.ToString().Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string tableName = name[name.Length - 1];
            // Unlike GetModel, this test checks only for null. A null condition adds no where
            // clause and so updates every row, while "" adds "where " with nothing after it.
            string where = (!(whereCondition != null && whereCondition.Trim().ToLower().IndexOf("where ") != 0) ? "" : "where ");
            List<OracleParameter> oracleParameters = new List<OracleParameter>();
            StringBuilder setValue = new StringBuilder();
            bool first = true;
            foreach (var item in model.GetType().GetProperties())
            {
                var value = item.GetValue(model, null);
                if (value != null)
                {
                    // A DateTime property holding DateTime.MinValue is written as the database
                    // sysdate, with no parameter. For example, an unset date field becomes "COL" =
                    // sysdate.
                    if (value.GetType() == typeof(DateTime) && (DateTime)value == DateTime.MinValue)
                    {
                        setValue.Append((first ? "" : ", ") + "\"" + item.Name.ToUpper() + "\" = sysdate");
                    }
                    else
                    {
                        setValue.Append((first ? "" : ", ") + "\"" + item.Name.ToUpper() + "\" = :" + item.Name);
                        oracleParameters.Add(new OracleParameter(":" + item.Name, value));
                    }
                    if (first) first = false;
                }
            }
            // The where parameters are appended after the set parameters. Their names must differ
            // from the ":"+property names already in the list.
            if (whereParas != null)
            {
                foreach (OracleParameter item in whereParas)
                {
                    oracleParameters.Add(item);
                }
            }

            return OracleDataAccess.ExecuteNoneQuery("update " + tableName + " set " + setValue.ToString() + " "
                + where + whereCondition, oracleParameters.ToArray()) > 0;
        }

        /// <summary>
        /// 从表中取数据列表，表名取与类名一致但忽略大小写
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="whereCondition">where条件</param>
        /// <param name="whereParas">where参数(若有)</param>
        /// <returns>取到的数列表，若没有则为null</returns>
        public static IList<T> GetModelList<T>(string whereCondition, params OracleParameter[] whereParas) where T : new()
        {
            string[] name = typeof(T).ToString().Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string tableName = name[name.Length - 1];
            string where = (!(!string.IsNullOrEmpty(whereCondition) && whereCondition.Trim().ToLower().IndexOf("where ") != 0) ? "" : "where ");
            var dt = OracleDataAccess.ExecuteDataSet("select * from " + tableName + " " + where + whereCondition, whereParas).Tables[0];
            // With no rows this returns null rather than an empty list, so callers must check for
            // null.
            if (dt == null || dt.Rows.Count == 0) return null;
            IList<T> model = new List<T>();
            foreach (DataRow item in dt.Rows)
            {
                // The mapping per row matches GetModel, but no rownum limit is applied, so every
                // matching row is returned.
                T dr = default(T) != null ? default(T) : (T)Activator.CreateInstance(typeof(T));
                PropertyInfo[] props = dr.GetType().GetProperties();
                foreach (var prop in props)
                {
                    var tempType = prop.PropertyType;
                    if (tempType.IsGenericType && tempType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        tempType = tempType.GetGenericArguments()[0];
                    }
                    if (item[prop.Name] != DBNull.Value)
                        prop.SetValue(dr, Convert.ChangeType(item[prop.Name], tempType), null);
                }
                model.Add(dr);
            }
            return model;
        }
        /// <summary>
        /// 将DataTable相应的实体类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static ArrayList ToArrayList<T>(DataTable dataTable)
        {
            Type tType = typeof(T);
            ArrayList arrayList = new ArrayList();
            PropertyInfo[] fields = tType.GetProperties();
            foreach (DataRow configRow in dataTable.Rows)
            {
                T model = (T)Activator.CreateInstance(typeof(T));

                foreach (PropertyInfo field in fields)
                {
                    if (field.PropertyType.IsGenericType && field.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        // For Nullable properties the cell text is converted through
                        // NullableConverter; a DBNull cell gives "" from ToString.
                        NullableConverter tempType = new NullableConverter(field.PropertyType);
                        object valye = tempType.ConvertFromString(configRow[field.Name].ToString());
                        field.SetValue(model, valye, null);
                    }
                    else
                        field.SetValue(model, string.IsNullOrEmpty(configRow[field.Name].ToString()) ? null : Convert.ChangeType(
                            configRow[field.Name], field.PropertyType), null);
                }
                arrayList.Add(model);
            }
            return arrayList;
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="whereCondition">条件不要写where</param>
        public static string Delete(string tableName, string whereCondition)
        {
            try
            {
                // The condition is appended after "where 1=1 and", so it must be a non-empty
                // expression without a leading "where".
                string sql = "Delete from " + tableName + " where 1=1 and  " + whereCondition;
                int result = OracleDataAccess.ExecuteNoneQuery(sql);
                // The affected-row count is not checked, so the same success text is returned even
                // when no row was deleted.
                return "删除成功!";
            }
            catch (System.Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取医生签名图片
        /// </summary>
        /// <param name="ygbh00"></param>
        /// <returns></returns>
        public static Bitmap GetCAImage(string ygbh00)
        {
            string sql = "select YGBH00,IMG000 from ZS_YSTPQM t where t.ygbh00=:ygbh00";
            // A null employee number is bound as DBNull.
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql, new OracleParameter[] { new OracleParameter(":ygbh00", (object)ygbh00 ?? DBNull.Value) }).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                MemoryStream ms = new MemoryStream();
                byte[] img = null;

                // Only the first matching row is used. A DBNull IMG000 would fail this byte[]
                // cast.
                img = (byte[])dt.Rows[0]["IMG000"];


                // The stream stays open because GDI+ needs the source stream for the whole
                // lifetime of an Image created by Image.FromStream.
                MemoryStream stream = new MemoryStream(img);
                Bitmap bmp = (Bitmap)Image.FromStream(stream);
                return bmp;
            }
            return null;
        }

        /// <summary>
        /// 医生签名图片转BASE64
        /// </summary>
        /// <param name="ygbh00"></param>
        /// <returns></returns>
        public static string GetCAImageToBase64(string ygbh00)
        {
            string base64 = "";
            Bitmap bmp = GetCAImage(ygbh00);
            if (bmp != null)
            {
                MemoryStream ms = new MemoryStream();
                // The signature is re-encoded as JPEG whatever format it was stored in. When no
                // row exists, the method returns "".
                bmp.Save(ms, ImageFormat.Jpeg);//注意，此句最佳
                byte[] bytes = new byte[ms.Length];
                // Save leaves the stream position at the end, so it is reset before the bytes are
                // read back.
                ms.Position = 0;
                ms.Read(bytes, 0, (int)ms.Length);
                ms.Close();
                bmp.Dispose();
                base64 = Convert.ToBase64String(bytes);
            }
            return base64;
        }

        #region HTTP POST请求
        /// <summary>
        /// 标准HTTP POST请求数据，根据Content-Type参数，返回不同的数据格式。
        /// </summary>
        /// <param name="url">请求URL地址</param>
        /// <param name="contentType">文档类型，application/x-www-form-urlencoded(表单数据)、 application/json(JSON字符串)</param>
        /// <param name="postData">请求数据</param>
        /// <returns>字符串格式数据</returns>
        public static string CommonPost(string url, string contentType, string postData)
        {
            // The URL and the full request body are written to the info log before sending.
            LogHelper.Info("请求链接: " + url);
            LogHelper.Info("请求内容: " + postData);
            string retString = string.Empty;
            try
            {
                //创建请求  
                System.Net.WebRequest request = System.Net.WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = contentType;

                //编码格式设置
                string charset = "UTF-8";

                //设置发送数据
                byte[] postBytes = System.Text.Encoding.GetEncoding(charset).GetBytes(postData);
                // Content length is taken from the UTF-8 byte count, not the character count, so
                // multi-byte text is sent whole.
                request.ContentLength = postBytes.Length;
                using (System.IO.Stream writer = request.GetRequestStream())
                {
                    writer.Write(postBytes, 0, postBytes.Length);
                }

                //获取响应  
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    if (response != null)
                    {
                        using (System.IO.Stream readStream = response.GetResponseStream())
                        {
                            // The response body is always decoded as UTF-8, whatever charset the
                            // server declares.
                            System.IO.StreamReader sr = new System.IO.StreamReader(readStream, System.Text.Encoding.GetEncoding(charset));
                            retString = sr.ReadToEnd();
                            LogHelper.Info("返回内容: " + retString);
                        }
                    }
                }

                return retString;
            }
            catch (Exception ex)
            {
                LogHelper.Info(ex.ToString());
                // A non-success HTTP status makes GetResponse throw WebException, which is logged
                // here and rethrown like any other failure.
                throw ex;
            }
           
        }
        #endregion

        /// <summary>
        /// 获取日期控件的日期限制
        /// </summary>
        /// <param name="CurrentSick"></param>
        /// <param name="dtpGDateTime"></param>
        /// <returns></returns>
        public static string GetLimitSZSJ(InpatientEntity CurrentSick, DateTime dtpGDateTime)
        {
            // The admission check is skipped entirely, returning "", when system parameter
            // ZS_YZGLSJTSZJCSKZ is "y" in any case; the default "N" keeps it on.
            if (Common.Util.SystemUtil.GetSystemParameter("ZS_YZGLSJTSZJCSKZ", "N").ToLower() != "y")
            {
                string patientDate = "select sjryrq,sjrysj from zy_brxxb0 where zyid00=:zyid00";
                string sjryrq = "";
                string sjrysj = "";
                DataTable ryrqs = OracleDataAccess.ExecuteDataSet(patientDate, new OracleParameter[] { new OracleParameter(":zyid00", Convert.ToString(CurrentSick.InHospitalId)) }).Tables[0];
                if (ryrqs != null && ryrqs.Rows.Count > 0)
                {
                    // Column 1 (sjrysj) is stored in sjryrq and column 0 (sjryrq) in sjrysj, so
                    // GetDateTime below receives the sjryrq column first and the sjrysj column
                    // second. Without a row, both are "".
                    sjryrq = ryrqs.Rows[0][1].ToString();
                    sjrysj = ryrqs.Rows[0][0].ToString();
                }


                bool ishasqx = false;
                //有权录入诊治日期在以前的
                if (CurrentSick.ZRZYBZ == "1")
                {
                    // The permission lookup filters only on QXBH00 'ZRZY00' and the QXMC00
                    // patterns, and runs only for patients whose ZRZYBZ is "1".
                    string sqlquanxian = "select 1 from ZS_TYQXZD where QXBH00='ZRZY00' and (QXMC00 like '%长嘱权限%' or QXMC00 like '%临嘱权限%')";
                    DataTable dtquanxian = OracleDataAccess.ExecuteDataSet(sqlquanxian).Tables[0];
                    if (dtquanxian != null && dtquanxian.Rows.Count > 0)
                    {
                        ishasqx = true;
                    }
                }
                if (!ishasqx)
                {
                    // Without the permission, a chosen time earlier than the admission date and
                    // time returns the refusal message. Otherwise the method falls through to "".
                    if (dtpGDateTime < GetDateTime(sjrysj, sjryrq))
                    {
                        return "医嘱时间不允许早于病人收治入院时间!";
                    }
                }
            }
            return "";
        }
    }
}
