/*
 * Moves a template or document one place up or down among its siblings in a WinForms tree, then
 * swaps the PLXH00 sort numbers of the two affected database rows. Tree_MoveNode drives this:
 * Tree_MoveNodeOnly reorders the nodes and the moved node is reselected. The node's Tag type,
 * together with the template type, then picks the table that ExchangeSequenceNumber updates. The
 * tree changes before the database does, and the tree change stays even when the swap fails or no
 * table applies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Entity.Resident;

namespace Medical.Common
{
    /// <summary>
    /// 文档/模板移动处理
    /// </summary>
    public class TemplateMoveHandler
    {
        #region 文档/模板移动

        /// <summary>
        /// 移动节点ONLY
        /// </summary>
        /// <param name="des">目的地.</param>
        /// <param name="sour">资源目录.</param>
        /// <param name="treeNode">要移动的节点</param>
        /// <returns></returns>
        public  bool Tree_MoveNodeOnly(int des, int sour, TreeNode treeNode)
        {
            // A destination equal to the source counts as a downward move.
            int flag = (des - sour) < 0 ? -1 : 1;

            if (flag == 1)
            {
                if (sour == treeNode.Nodes.Count - 1)
                {
                    MessageBox.Show("当前节点已经是最后节点，不能向下移动");
                    return false;
                }

                // Downward, a clone is inserted after the destination, then the original, still at
                // sour, is removed. With A,B,C, sour 0 and des 1: A,B,A',C becomes B,A',C. The
                // node left in the tree is a clone, not the original object.
                treeNode.Nodes.Insert(des + 1, (TreeNode)treeNode.Nodes[sour].Clone());
                treeNode.Nodes.Remove(treeNode.Nodes[sour]);
            }
            else
            {
                if (sour == 0)
                {
                    MessageBox.Show("当前节点已经是第一个节点，不能向上移动");
                    return false;
                }

                // Upward, the clone goes in at des, which pushes the original to sour+1 before it
                // is removed. With A,B,C, sour 2 and des 1: A,C',B,C becomes A,C',B.
                treeNode.Nodes.Insert(des, (TreeNode)treeNode.Nodes[sour].Clone());
                treeNode.Nodes.Remove(treeNode.Nodes[sour + 1]);
            }

            return true;

        }

        /// <summary>
        /// 重写序号
        /// </summary>
        /// <param name="table_name">表名称</param>
        /// <param name="sqls">要执行的sql</param>
        /// <returns></returns>
        private bool UpdateSequenceNumber(string table_name, string[] sqls)
        {
            // All SET clauses run as one anonymous PL/SQL block. A trailing semicolon on each
            // clause is trimmed so every statement ends with exactly one.
            string sql = "begin ";
            foreach (string s in sqls)
            {
                sql += @"update " + table_name + " set " + s.TrimEnd(';') + ";";
            }
            sql += " end;";

            return OracleDataAccess.ExecuteNoneQuery(sql) > 0 ? true : false;
        }

        /// <summary>
        /// 变化,指定的模板/文档位置PLXH00，向上或向下
        /// </summary>
        /// <param name="type">资源种类（文档/模板；个人/系统）</param>
        /// <param name="primarykey">对应种类表的Primary</param>
        /// <returns></returns>
        public bool ExchangeSequenceNumber(int type, string[] primarykey)
        {
            // Both keys must parse as long before they are placed into the SQL text.
            if (primarykey == null || primarykey.Length != 2)return false;

            long id;
            foreach (string k in primarykey)
            {
                if (!long.TryParse(k, out id)) return false;
            }

            string sql = string.Empty;
            string tName = string.Empty;
            string keyName = string.Empty;
            // Types 0 to 3 map to ZS_PDMBLB, ZS_BLMBLB01, ZS_PDMB00 and ZS_BLMB01; any other type
            // is refused.
            switch (type)
            {
                case 0:///个人模板
                    tName = "ZS_PDMBLB";
                    keyName = "MBLBID";
                    break;
                case 1://个人文档
                    tName = "ZS_BLMBLB01";
                    keyName = "MBLBID";
                    break;
                case 2://模板
                    tName = "ZS_PDMB00";
                    keyName = "MBID00";
                    break;
                case 3://文档
                    tName = "ZS_BLMB01";
                    keyName = "MBID00";
                    break;
                default:return false;
            }

            // Both PLXH00 values are read into variables before either update, so each row
            // receives the other's original number.
            sql       = @"declare
                                a_plxh00 number(5);
                                b_plxh00 number(5);
                            begin 
                                select a.plxh00 into a_plxh00 from " + tName + " a where " + keyName + " = " + primarykey[0] + @"; select a.plxh00 into b_plxh00 from " + tName + " a where " + keyName + " = " + primarykey[1] + ";update " + tName + " set plxh00 = b_plxh00 where " + keyName + " = " + primarykey[0] + ";update " + tName + " set plxh00 = a_plxh00 where " + keyName + " = " + primarykey[1] + "; end;";
            // The verbatim string contains CRLF line breaks, which are stripped before the block
            // is sent.
            int cnt = OracleDataAccess.ExecuteNoneQuery(sql.Replace("\r\n", ""));
            if (cnt > 0) return true;
            else return false;
        }

        /// <summary>
        /// 树形向上/向下移动
        /// </summary>
        /// <param name="direction">方向</param>
        /// <param name="trvTemplate">树图VIOW</param>
        /// <param name="_type">资源文档种类</param>
        /// <returns>成功和失败</returns>
        public bool Tree_MoveNode(int direction, ref TreeView trvTemplate, object _type)
        {
            // Requires a selected node with a Tag. direction is added to the node's index, so 1
            // moves down and -1 moves up.
            if (trvTemplate.SelectedNode == null || trvTemplate.SelectedNode.Tag == null) return false;
            int sour = trvTemplate.SelectedNode.Index;
            bool flag = false;

            TreeNode parent = trvTemplate.SelectedNode.Parent;
            if (Tree_MoveNodeOnly(sour + direction, sour, parent))
            {
                // After the move, the node at sour is the former neighbour, so the key pair is the
                // moved node first and that neighbour second.
                trvTemplate.SelectedNode = parent.Nodes[sour + direction];
               
                // String Tags use the passed-in _type and map to types 0 or 1; entity Tags use the
                // entity's own Type and map to 2 or 3. Any other template type leaves flag false.
                if (trvTemplate.SelectedNode.Tag.GetType() == typeof(string))
                {
                    MedicalRecordTemplateType type = (MedicalRecordTemplateType)_type;
                    string[] key = new string[2] { trvTemplate.SelectedNode.Tag.ToString(), trvTemplate.SelectedNode.Parent.Nodes[sour].Tag.ToString() };

                    if (type == MedicalRecordTemplateType.个人模板)
                    {
                        flag = ExchangeSequenceNumber(0, key);
                    }
                    else if (type == MedicalRecordTemplateType.个人文档)
                    {
                        flag = ExchangeSequenceNumber(1, key);
                    }
                }
                else if (trvTemplate.SelectedNode.Tag.GetType() == typeof(MedicalRecordTemplateEntity))
                {
                    MedicalRecordTemplateEntity poMBEntity = (MedicalRecordTemplateEntity)trvTemplate.SelectedNode.Tag;
                    string[] key = new string[2] { poMBEntity.Id.ToString(), ((MedicalRecordTemplateEntity)trvTemplate.SelectedNode.Parent.Nodes[sour].Tag).Id.ToString() };

                    if (poMBEntity.Type == MedicalRecordTemplateType.个人模板)
                    {
                        flag = ExchangeSequenceNumber(2, key);
                    }
                    else if (poMBEntity.Type == MedicalRecordTemplateType.个人文档)
                    {
                        flag = ExchangeSequenceNumber(3, key);
                    }
                }
                return flag;
            }
            return false;
        }
        #endregion
    }
}
