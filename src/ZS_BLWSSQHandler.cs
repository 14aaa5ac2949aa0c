/*
 * Reads and writes rows of the Oracle table ZS_BLWSSQ, each keyed by ID0000 and tied to a document
 * id (WSID00) and a user number (SQYSBH), and updates one column of ZS_BLWS00. The insert and the
 * ZS_BLWS00 update use bound parameters, while the lookups and the delete build SQL text and run
 * it through OracleDataAccess. GetZS_BLWSSQDataSet and UpdateZS_BLWSSQEntity share the oda and
 * sqlStr fields: the query fills the adapter and keeps its SELECT, and the update reuses both to
 * write the returned DataTable back, so the query must run first on the same instance. Every
 * method logs failures with SystemUtil.LogError, and all rethrow except GetZS_BLWSSQEntity, which
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;
using Medical.Common.Util;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Medical.Common.Data;
using Medical.Entity.Resident;

namespace Medical.Common
{
    public class ZS_BLWSSQHandler
    {

        /// <summary>
        /// Replaced through the ref argument in GetZS_BLWSSQDataSet and reused by
        /// UpdateZS_BLWSSQEntity, which ties those two calls to one handler instance.
        /// </summary>
        private DataAdapter oda = new OracleDataAdapter();
        /// <summary>
        /// Holds the last SELECT built by GetZS_BLWSSQDataSet, and is empty until that method runs.
        /// </summary>
        private string sqlStr = "";

        /// <summary>
        /// 增加病历文书授权
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int AddZS_BLWSSQEntity(ZS_BLWSSQEntity entity)
        {
            try
            {
                int ID0000 = 0;

                StringBuilder sql = new StringBuilder();
                sql.Append("insert into ZS_BLWSSQ(");
                sql.Append("ID0000,ZYID00,WSLX00,WSID00,SQYSZ0,SQYSBH,SQLX00,SQCZY0,SQRQ00,SQSJ00,SFYX00)");
                sql.Append(" values (");
                sql.Append(":ID0000,:ZYID00,:WSLX00,:WSID00,:SQYSZ0,:SQYSBH,:SQLX00,:SQCZY0,:SQRQ00,:SQSJ00,:SFYX00)");

                // The key comes from the sequence SQ_ZS_BLWSSQ_ID0000, so entity.ID0000 is
                // ignored. The new id is not handed back, because the method returns
                // ExecuteNoneQuery's result.
                ID0000 = CommonHandler.NextSequenceNumber("SQ_ZS_BLWSSQ_ID0000");
                #region 生成参数

                // Each parameter name matches one placeholder in the VALUES list, and every value
                // is taken straight from the entity.
                DbParameter[] paras = new OracleParameter[] {
                    new OracleParameter(":ID0000",ID0000),
                    new OracleParameter(":ZYID00",entity.ZYID00),
                    new OracleParameter(":WSLX00",entity.WSLX00),
                    new OracleParameter(":WSID00",entity.WSID00),
                    new OracleParameter(":SQYSZ0",entity.SQYSZ0),
                    new OracleParameter(":SQYSBH",entity.SQYSBH),
                    new OracleParameter(":SQLX00",entity.SQLX00),
                    new OracleParameter(":SQCZY0",entity.SQCZY0),
                    new OracleParameter(":SQRQ00",entity.SQRQ00),
                    new OracleParameter(":SQSJ00",entity.SQSJ00),
                    new OracleParameter(":SFYX00",entity.SFYX00)
                };

                #endregion
                return OracleDataAccess.ExecuteNoneQuery(sql.ToString(), paras);

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// 修改病历文书授权
        /// </summary>
        /// <param name="dt"></param>
        public void UpdateZS_BLWSSQEntity(DataTable dt)
        {
            // Resets the select text to the query that produced dt, so Update writes the table's
            // added, changed and deleted rows against the same source. Calling this before
            // GetZS_BLWSSQDataSet leaves sqlStr empty.
            try
            {
                ((OracleDataAdapter)oda).SelectCommand.CommandText = sqlStr;
                ((OracleDataAdapter)oda).Update(dt);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }



        /// <summary>
        /// 查询病历文书授权信息
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="inpatient"></param>
        /// <returns></returns>
        public DataTable GetZS_BLWSSQDataSet(MedicalRecordWritEntity entity, InpatientEntity inpatient)
        {
            DataSet dsReturn = new DataSet();
            try
            {
                // Null names become empty, and single quotes are doubled so each name can sit
                // inside a SQL string literal. For example, a'b is written as 'a''b'.
                string writName = (entity.WritName ?? "").Replace("'", "''");
                string patientName = (inpatient.Name ?? "").Replace("'", "''");
                // The document name and patient name are added to every row as constant columns
                // WSMC00 and BRXM00, and WSLXMC is added as an empty column. These display columns
                // are not stored in ZS_BLWSSQ. Rows are filtered by entity.WritId.
                sqlStr = "SELECT ID0000,ZYID00,WSLX00,WSID00,SQYSZ0,SQYSBH,SQLX00,SQCZY0,SQRQ00,SQSJ00,SFYX00" +
                    ",'" + writName + "' WSMC00,'" + patientName + "' BRXM00,'' WSLXMC  FROM ZS_BLWSSQ WHERE WSID00=" + entity.WritId;

                // Fills dsReturn with a table named "blwssq" and passes the adapter back into oda
                // for the later update.
                OracleDataAccess.ExecuteUpdatableDataSet(sqlStr, "blwssq", ref dsReturn, ref oda);

                return dsReturn.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 在文书授权表查询可授权的文档
        /// </summary>
        /// <param name="wriID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public ZS_BLWSSQEntity GetZS_BLWSSQEntity(int wriID, int userID)
        {
            DataSet dsReturn = null;
            ZS_BLWSSQEntity entity = new ZS_BLWSSQEntity();
            try
            {
                // Joins ZS_BLWS00 on WSID00 and keeps only the rows for this document and user.
                // Sorting SQLX00 in descending order puts the highest value first, and only that
                // first row is read below.
                string sql = "SELECT ID0000,A.ZYID00,WSLX00,B.WSID00,SQYSZ0,SQYSBH,SQLX00,SQCZY0,SQRQ00,SQSJ00,SFYX00,ZHZXM0,ZHZDJ0  FROM ZS_BLWSSQ A INNER JOIN ZS_BLWS00 B ON A.WSID00=B.WSID00 WHERE A.WSID00=" + wriID + " AND SQYSBH=" + userID + " order by A.SQLX00 desc";
                dsReturn = OracleDataAccess.ExecuteDataSet(sql);
                // When no row matches, the entity is returned with its default values rather than
                // null. Null means only that an exception occurred.
                if (dsReturn.Tables[0].Rows.Count > 0)
                {
                    DataRow row = dsReturn.Tables[0].Rows[0];
                    // Convert.ToInt32 throws on a DBNull cell, which sends control to the catch
                    // block, where null is returned. Convert.ToString turns a DBNull cell into an
                    // empty string.
                    entity.ID0000 = Convert.ToInt32(row["ID0000"]);
                    entity.ZYID00 = Convert.ToInt32(row["ZYID00"]);
                    entity.SQYSBH = Convert.ToInt32(row["SQYSBH"]);
                    entity.WSLX00 = Convert.ToString(row["WSLX00"]);
                    entity.WSID00 = Convert.ToInt32(row["WSID00"]);
                    entity.SQYSZ0 = Convert.ToInt32(row["SQYSZ0"]);
                    entity.SQLX00 = Convert.ToString(row["SQLX00"]);

                    entity.SFYX00 = Convert.ToString(row["SFYX00"]);
                    entity.SQCZY0 = Convert.ToInt32(row["SQCZY0"]);
                    entity.SQRQ00 = Convert.ToString(row["SQRQ00"]);
                    entity.SQSJ00 = Convert.ToString(row["SQSJ00"]);
                }
               
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                // Unlike the other methods, this one does not rethrow: the error is logged and the
                // caller gets null.
                return null;
            }
            return entity;
        }

        /// <summary>
        /// 查询某医师的取讨论组的文档
        /// </summary>
        /// <param name="sqysbh"></param>
        /// <returns></returns>
        public DataTable GetZS_BLWSSQBySQYSBH(int sqysbh)
        {
            DataSet dsReturn = new DataSet();
            try
            {
                // Joins ZS_YSZ000 where SQYSZ0 equals YSZID0 and drops rows whose SFYX00 is '0' or
                // NULL, because a NULL comparison is not true. DISTINCT then collapses rows that
                // repeat across the selected columns.
                string sql = "SELECT DISTINCT ZYID00,SQYSZ0,SFYX00,SQYSBH,SQCZY0,B.YSZZT0 FROM  ZS_BLWSSQ A INNER JOIN ZS_YSZ000 B ON A.SQYSZ0=B.YSZID0 WHERE SFYX00<>'0' AND SQYSBH=" + sqysbh;
                dsReturn = OracleDataAccess.ExecuteDataSet(sql);
                return dsReturn.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// 判断病历文书授权是否存在
        /// </summary>
        /// <param name="writeID"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool IsZS_BLWSSQExist(int writeID, int userid)
        {
            DataSet dsReturn = new DataSet();
            try
            {
                // Returns true when one or more rows match the user and the document, so duplicate
                // rows still give true.
                string sql = "SELECT ZYID00 FROM ZS_BLWSSQ WHERE SQYSBH=" + userid+" and wsid00="+ writeID;
                dsReturn = OracleDataAccess.ExecuteDataSet(sql);
                if (dsReturn.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }



        /// <summary>
        /// 删除病历文书授权
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteZS_BLWSSQEntity(int id)
        {
            try
            {
                // Deletes by key and returns the affected count, which is 0 when no row has that
                // id.
                string sql = "DELETE ZS_BLWSSQ WHERE ID0000=" + id;
                return OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 将病历文书的创建者编号更新为当前登录用户
        /// </summary>
        /// <param name="WSID00"></param>
        public void UpdateZS_BLWS00_ZHZBH0(string WSID00)
        {
            try
            {
                // Sets ZHZBH0 to SystemUtil.LoginUser.UserId for the given document and binds both
                // values as parameters. The row count from ExecuteNoneQuery is discarded.
                string sql = "update ZS_BLWS00 set ZHZBH0 = :ZHZBH0 where WSID00 = :WSID00";
                List<OracleParameter> oParas = new List<OracleParameter> {
                new OracleParameter(":ZHZBH0", SystemUtil.LoginUser.UserId),
                    new OracleParameter(":WSID00", WSID00)
                };
                OracleDataAccess.ExecuteNoneQuery(sql, oParas.ToArray());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }
    }
}
