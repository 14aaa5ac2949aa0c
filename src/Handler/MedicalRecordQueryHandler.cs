/*
 * Reads query-building metadata from Oracle through OracleDataAccess and maps the rows into entity
 * lists. It reads three sources: a field dictionary, a per-template node table and a shared node
 * table. The per-template nodes are assembled in memory into a tree, while the shared nodes are
 * returned either as one flat list or one level at a time by parent id. The class holds no state,
 * so its methods can be called in any order.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;

using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Entity.Common;
using Medical.Entity.Resident;
namespace Medical.Common.Handler
{
    /// <summary>
    /// Each method builds its SQL text, runs it with OracleDataAccess.ExecuteDataSet, and copies
    /// the columns of every row into a new entity.
    /// </summary>
    public class MedicalRecordQueryHandler
    {
        /// <summary>
        /// 获取查询节点字典表
        /// </summary>
        /// <returns></returns>
        public List<TableFieldEntity> GetPatientBasicInfoFieldList(string strWhere)
        {
            string strSQL = "";
            DataSet dsTemp = null;
            List<TableFieldEntity> dataFieldList = new List<TableFieldEntity>();
            try
            {
                // The two extra columns come from the database function sf_get_getpywb, called on
                // ZDZWMC with the arguments '1' and '2'; their results are stored as PYSM00 and
                // WBSM00.
                strSQL = "select ZDMC00,ZDZWMC,SSBMC0,SSBZWM,BZ0000,sf_get_getpywb(zdzwmc,'1') PYSM00,sf_get_getpywb(zdzwmc,'2') WBSM00 from BM_BRXXJG";
                // strWhere is appended right after the table name, so it must start with a space
                // and its own clause. An empty string returns every row, and a null also leaves
                // the SQL unchanged, because concatenating null adds nothing.
                if (strWhere != "")
                {
                    strSQL = strSQL + strWhere;
                }
                dsTemp = OracleDataAccess.ExecuteDataSet(strSQL);
                TableFieldEntity tableFieldEntity;
                foreach (DataRow drTemp in dsTemp.Tables[0].Rows)
                {
                    tableFieldEntity = new TableFieldEntity();
                    // Every text value is trimmed before it is stored.
                    tableFieldEntity.FieldName = Convert.ToString(drTemp["ZDMC00"]).Trim();
                    tableFieldEntity.FieldName_Chinese = Convert.ToString(drTemp["ZDZWMC"]).Trim();
                    tableFieldEntity.TableName = Convert.ToString(drTemp["SSBMC0"]).Trim();
                    tableFieldEntity.TableName_Chinese = Convert.ToString(drTemp["SSBZWM"]).Trim();
                    tableFieldEntity.Remark = Convert.ToString(drTemp["BZ0000"]).Trim();
                    tableFieldEntity.PYSM00 = Convert.ToString(drTemp["PYSM00"]).Trim();
                    tableFieldEntity.WBSM00 = Convert.ToString(drTemp["WBSM00"]).Trim();

                    dataFieldList.Add(tableFieldEntity);
                }
            }
            catch (Exception e)
            {
                // The error is logged first and then thrown again, so callers still see the
                // failure.
                SystemUtil.LogError(e, "");
                throw e;
            }
            return dataFieldList;
        }

        /// <summary>
        /// 获取查询节点层次列表
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public List<MedicalRecordNodeEntity> GetQueryNodeList(int templateId)
        {
            string strSQL = "";
            DataSet dsTemp = null;
            List<MedicalRecordNodeEntity> medicalRecordNodeList = new List<MedicalRecordNodeEntity>();
            List<MedicalRecordNodeEntity> resultNodeList = new List<MedicalRecordNodeEntity>();
            try
            {

                // Only the nodes of the given template are loaded; the tree is linked in memory
                // afterwards.
                strSQL = "select ID0000,MBID00,JDMC00,JDSXMC,JDSXZ0,SFYZ00,FJDID0 from ZS_BLJSJD where MBID00=" + templateId;
                dsTemp = OracleDataAccess.ExecuteDataSet(strSQL);
                MedicalRecordNodeEntity medicalRecordNode;
                foreach (DataRow drTemp in dsTemp.Tables[0].Rows)
                {
                    medicalRecordNode = new MedicalRecordNodeEntity();
                    medicalRecordNode.SubNodeList = new List<MedicalRecordNodeEntity>();
                    medicalRecordNode.Id = Convert.ToInt32(drTemp["ID0000"]);
                    medicalRecordNode.TemplateId = Convert.ToInt32(drTemp["MBID00"]);
                    medicalRecordNode.NodeName = Convert.ToString(drTemp["JDMC00"]).Trim();
                    medicalRecordNode.AttributeName = Convert.ToString(drTemp["JDSXMC"]).Trim();
                    medicalRecordNode.AttributeValue = Convert.ToString(drTemp["JDSXZ0"]).Trim();
                    medicalRecordNode.Leaf = Convert.ToString(drTemp["SFYZ00"]).Trim();
                    medicalRecordNode.ParentNodeId = Convert.ToInt32(drTemp["FJDID0"]);
                    medicalRecordNodeList.Add(medicalRecordNode);
                }

                // Linking waits until every row has been turned into an entity, because a child
                // row can come before its parent. Each node is checked against all the others, so
                // the work grows with the square of the node count.
                for (int i = 0; i < medicalRecordNodeList.Count; i++)
                {
                    medicalRecordNode = medicalRecordNodeList[i];
                    for (int j = 0; j < medicalRecordNodeList.Count; j++)
                    {
                        MedicalRecordNodeEntity medicalRecordNodeTemp = medicalRecordNodeList[j];
                        // Example: A(Id 1, parent 0), B(Id 2, parent 1) and C(Id 3, parent 2) give
                        // A.SubNodeList = [B] and B.SubNodeList = [C].
                        if (medicalRecordNodeTemp.ParentNodeId == medicalRecordNode.Id)
                        {
                            medicalRecordNode.SubNodeList.Add(medicalRecordNodeTemp);
                        }
                    }
                }

                // Only nodes with ParentNodeId 0 are returned as roots; in the example above the
                // result is [A]. A node whose parent id is neither 0 nor found in the set is
                // reachable from no root.
                foreach (MedicalRecordNodeEntity medicalRecordNodeTemp in medicalRecordNodeList)
                {
                    if (medicalRecordNodeTemp.ParentNodeId == 0)
                    {
                        resultNodeList.Add(medicalRecordNodeTemp);
                    }
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return resultNodeList;
        }

        public ZS_GGJSJD GetMinId0000()
        {
            ZS_GGJSJD zs =  new ZS_GGJSJD();
            // The ordering runs inside the subquery so that ROWNUM=1 is applied after sorting and
            // picks the row with the smallest ID0000. Applied directly, Oracle would filter before
            // sorting.
            DataTable dtXml = OracleDataAccess.ExecuteDataSet("select * from (select * from sd_zs.zs_ggjsjd t order by t.id0000 asc) where ROWNum=1").Tables[0];
            // If no row is found, a new entity with default field values is returned instead of
            // null.
            if (dtXml != null && dtXml.Rows.Count > 0)
            {
                foreach (DataRow dr in dtXml.Rows)
                {
                    zs.ID0000 = int.Parse(dr["ID0000"].ToString());
                    zs.FJDID0 = int.Parse(dr["FJDID0"].ToString());
                    zs.JDLX00 = dr["JDLX00"].ToString();
                    zs.JDMC00 = dr["JDMC00"].ToString();
                    zs.SFYZ00 = dr["SFYZ00"].ToString();
                }
            }
            return zs;
        }

        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="id0000"></param>
        /// <returns></returns>
        public List<ZS_GGJSJD> GetTree(string id0000)
        {
            List<ZS_GGJSJD> ggjsjdlist = new List<ZS_GGJSJD>();
            // Single quotes in the id are doubled so that they stay inside the string literal, and
            // a null id is treated as an empty string. Only the direct children are returned; to
            // expand a subtree, the caller must call this again for each child.
            StringBuilder sbInfoSQL = new StringBuilder(@"select t.* from sd_zs.zs_ggjsjd t where t.fjdid0='" + (id0000 ?? "").Replace("'", "''") + "'");
            DataTable dtInfo = OracleDataAccess.ExecuteDataSet(sbInfoSQL.ToString()).Tables[0];
            if (dtInfo != null && dtInfo.Rows.Count > 0)
            {
                ZS_GGJSJD zs;
                foreach (DataRow dr in dtInfo.Rows)
                {
                    zs = new ZS_GGJSJD();
                    zs.ID0000 = int.Parse(dr["ID0000"].ToString());
                    zs.FJDID0 = int.Parse(dr["FJDID0"].ToString());
                    zs.JDLX00 = dr["JDLX00"].ToString();
                    zs.JDMC00 = dr["JDMC00"].ToString();
                    zs.SFYZ00 = dr["SFYZ00"].ToString();
                    ggjsjdlist.Add(zs);
                }
            }
            return ggjsjdlist;
        }
        /// <summary>
        /// 获取公共节点字典数据
        /// </summary>
        /// <returns></returns>
        public List<ZS_GGJSJD> GetGGJSJD()
        {
            List<ZS_GGJSJD> ggjsjdlist = new List<ZS_GGJSJD>();
            // No filter is used, so the whole shared node table comes back as one flat list, with
            // the parent links left in FJDID0.
            StringBuilder sbInfoSQL = new StringBuilder(@"select t.* from sd_zs.zs_ggjsjd t ");
            DataTable dtInfo = OracleDataAccess.ExecuteDataSet(sbInfoSQL.ToString()).Tables[0];
            // When the table is empty, the list is returned empty rather than null.
            if (dtInfo != null && dtInfo.Rows.Count > 0)
            {
                ZS_GGJSJD zs;
                foreach (DataRow dr in dtInfo.Rows)
                {
                    zs = new ZS_GGJSJD();
                    zs.ID0000 = int.Parse(dr["ID0000"].ToString());
                    zs.FJDID0 = int.Parse(dr["FJDID0"].ToString());
                    zs.JDLX00 = dr["JDLX00"].ToString();
                    zs.JDMC00 = dr["JDMC00"].ToString();
                    zs.SFYZ00 = dr["SFYZ00"].ToString();
                    ggjsjdlist.Add(zs);
                }
            }
            return ggjsjdlist;
        }
    }
}
