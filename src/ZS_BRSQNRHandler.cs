/*
 * Stores and reads ZS_BRSQNR rows, which hold informed-consent forms. Each row holds ids, a form
 * name, the binary contents SQDNR0 and WYGSNR, and the date and time it was recorded. Rows are
 * keyed by ID0000 and can also be looked up by the ZYID00 and YZMXID pair. Add takes the id from a
 * sequence and the date and time from the database clock, while Update writes every column from
 * the entity. The read methods log and rethrow any failure, whereas Add, Delete and Update let
 * errors pass to the caller without logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Data.Common;
using Medical.Entity.Common;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Common
{
    /// <summary>
    /// 知情同意书
    /// </summary>
    public class ZS_BRSQNRHandler
    {
        /// <summary>
        /// 增加一实体
        /// </summary>
        /// <param name="entity">要增加的实体</param>
        public void Add(ZS_BRSQNREntity entity)
        {
            // ID0000 comes from SQ_ZS_BRSQNR_ID0000, and SQRQ00 and SQSJ00 are sysdate rendered as
            // 'yyyyMMdd' and 'hh24:mi:ss' text. The entity's values for those three fields are
            // ignored. The new id is not returned, but GetEntity() reads back the row with the
            // highest id.
            string sql = "insert into ZS_BRSQNR(ID0000,ZYID00,YZMXID,YJDJH0,SQGSID,SQDMC0,SQDNR0,SQRQ00,SQSJ00,WYGSNR) values(SQ_ZS_BRSQNR_ID0000.NEXTVAL,:ZYID00,:YZMXID,:YJDJH0,:SQGSID,:SQDMC0,:SQDNR0,to_char(sysdate, 'yyyyMMdd' ),to_char(sysdate, 'hh24:mi:ss' ),:WYGSNR)";
            DbParameter[] paras = new OracleParameter[]{               
               new OracleParameter(":ZYID00",entity.ZYID00),
               new OracleParameter(":YZMXID",entity.YZMXID),
               new OracleParameter(":YJDJH0",entity.YJDJH0),
               new OracleParameter(":SQGSID",entity.SQGSID),
               new OracleParameter(":SQDMC0",entity.SQDMC0),
               new OracleParameter(":SQDNR0",entity.SQDNR0),
               new OracleParameter(":WYGSNR",entity.WYGSNR)
           };
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        } 

        /// <summary>
        /// 删除指定ID的实体
        /// </summary>
        /// <param name="id">要删除的ID</param>
        public void Delete(int id)
        {
            // Removes rows with this ID0000, binding the id as a parameter.
            string sql = "delete from ZS_BRSQNR where ID0000=:ID0000";
            DbParameter[] paras = new OracleParameter[]{
               new OracleParameter(":ID0000",id)
           };
            
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity">实体</param>
        public void Update(ZS_BRSQNREntity entity)
        {
            // One parameter both matches and sets ID0000, so the key keeps its value. Unlike Add,
            // SQRQ00 and SQSJ00 come from the entity, so a caller must carry the stored date and
            // time forward or they are overwritten.
            string sql = "update ZS_BRSQNR set ID0000=:ID0000,ZYID00=:ZYID00,YZMXID=:YZMXID,YJDJH0=:YJDJH0,SQGSID=:SQGSID,SQDMC0=:SQDMC0,SQDNR0=:SQDNR0,SQRQ00=:SQRQ00,SQSJ00=:SQSJ00,WYGSNR=:WYGSNR where ID0000=:ID0000";
            DbParameter[] paras = new OracleParameter[]{
               new OracleParameter(":ID0000",entity.ID0000),
               new OracleParameter(":ZYID00",entity.ZYID00),
               new OracleParameter(":YZMXID",entity.YZMXID),
               new OracleParameter(":YJDJH0",entity.YJDJH0),
               new OracleParameter(":SQGSID",entity.SQGSID),
               new OracleParameter(":SQDMC0",entity.SQDMC0),              
               new OracleParameter(":SQDNR0",entity.SQDNR0),
               new OracleParameter(":SQRQ00",entity.SQRQ00),
               new OracleParameter(":SQSJ00",entity.SQSJ00),
               new OracleParameter(":WYGSNR",entity.WYGSNR)
           };
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        /// <summary>
        /// 获取指定ID的实体
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>实体</returns>
        public ZS_BRSQNREntity GetEntity(int id)
        {
            DataSet ds = null;
            ZS_BRSQNREntity entity = null;
            try
            { 
                // Maps only the first row and returns null when none match.
                string sql = "select * from ZS_BRSQNR where ID0000=:ID0000";
                DbParameter[] paras = new OracleParameter[]{
                    new OracleParameter(":ID0000",id)
                };
                ds = OracleDataAccess.ExecuteDataSet(sql,paras);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];                 
                    entity =  new ZS_BRSQNREntity(); 
                    entity.ID0000=Convert.ToString(dr["ID0000"]);
                    entity.ZYID00=Convert.ToString(dr["ZYID00"]);
                    entity.YZMXID=Convert.ToString(dr["YZMXID"]);
                    entity.YJDJH0=Convert.ToString(dr["YJDJH0"]);
                    entity.SQGSID=Convert.ToString(dr["SQGSID"]);
                    entity.SQDMC0=Convert.ToString(dr["SQDMC0"]);
                    // The binary columns are cast straight to byte[]. A NULL SQDNR0 or WYGSNR
                    // comes back as DBNull, the cast throws InvalidCastException, and the error is
                    // logged and rethrown.
                    entity.SQDNR0=(byte[])dr["SQDNR0"];
                    entity.SQRQ00=Convert.ToString(dr["SQRQ00"]);
                    entity.SQSJ00=Convert.ToString(dr["SQSJ00"]);
                    entity.WYGSNR = (byte[])dr["WYGSNR"]; 
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// 获取最新一实体
        /// </summary>      
        /// <returns>实体</returns>
        public ZS_BRSQNREntity GetEntity()
        {
            DataSet ds = null;
            ZS_BRSQNREntity entity = null;
            try
            {
                // Picks the row with the highest ID0000. An empty table makes the subquery NULL,
                // no row matches, and null is returned.
                string sql = "select * from ZS_BRSQNR where id0000=(select max(id0000) from ZS_BRSQNR)";       
                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity =  new ZS_BRSQNREntity(); 
                    entity.ID0000=Convert.ToString(dr["ID0000"]);
                    entity.ZYID00=Convert.ToString(dr["ZYID00"]);
                    entity.YZMXID=Convert.ToString(dr["YZMXID"]);
                    entity.YJDJH0=Convert.ToString(dr["YJDJH0"]);
                    entity.SQGSID=Convert.ToString(dr["SQGSID"]);
                    entity.SQDMC0=Convert.ToString(dr["SQDMC0"]);
                    entity.SQDNR0=(byte[])dr["SQDNR0"];
                    entity.SQRQ00=Convert.ToString(dr["SQRQ00"]);
                    entity.SQSJ00=Convert.ToString(dr["SQSJ00"]);
                    entity.WYGSNR = (byte[])dr["WYGSNR"]; 
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// 获取指定ZYID指定YZMXID的实体
        /// </summary>
        /// <param name="zyid00">指定的ZYID</param>
        /// <param name="yzmxid">指定的YZMXID</param>
        /// <returns>实体</returns>
        public ZS_BRSQNREntity GetEntity(int zyid00, int yzmxid)
        {
            DataSet ds = null;
            ZS_BRSQNREntity entity = null;
            try
            {
                // If several rows share this ZYID00 and YZMXID pair, only the first one the
                // database returns is mapped, in no set order.
                string sql = "select * from ZS_BRSQNR where ZYID00=:ZYID00 and YZMXID=:YZMXID";
                DbParameter[] paras = new OracleParameter[]{
                    new OracleParameter(":ZYID00",zyid00),new OracleParameter(":YZMXID",yzmxid) };

                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity =  new ZS_BRSQNREntity(); 
                    entity.ID0000=Convert.ToString(dr["ID0000"]);
                    entity.ZYID00=Convert.ToString(dr["ZYID00"]);
                    entity.YZMXID=Convert.ToString(dr["YZMXID"]);
                    entity.YJDJH0=Convert.ToString(dr["YJDJH0"]);
                    entity.SQGSID=Convert.ToString(dr["SQGSID"]);
                    entity.SQDMC0=Convert.ToString(dr["SQDMC0"]);
                    entity.SQDNR0=(byte[])dr["SQDNR0"];
                    entity.SQRQ00=Convert.ToString(dr["SQRQ00"]);
                    entity.SQSJ00=Convert.ToString(dr["SQSJ00"]);
                    entity.WYGSNR = (byte[])dr["WYGSNR"]; 
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// 获取全部实体
        /// </summary>
        /// <returns>实体集</returns>  
        public IList<ZS_BRSQNREntity> GetAllList()
        {
            // Loads every row, binary contents included, sorted by ID0000.
            string sql = "select * from ZS_BRSQNR order by ID0000";
            return GetListBySql(sql);
        }

      
        /// <summary>
        /// 通过sql获取实体集合
        /// </summary>
        /// <param name="sql">sql</param>
        private IList<ZS_BRSQNREntity> GetListBySql(string sql)
        {
            DataSet ds = null;
            List<ZS_BRSQNREntity> entityList = new List<ZS_BRSQNREntity>();
            try
            {
                // Takes finished SQL with no parameters and maps each row the same way as the
                // single-row readers. No rows gives an empty list.
                ds = OracleDataAccess.ExecuteDataSet(sql);
                ZS_BRSQNREntity entity;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    entity =  new ZS_BRSQNREntity(); 
                    entity.ID0000=Convert.ToString(dr["ID0000"]);
                    entity.ZYID00=Convert.ToString(dr["ZYID00"]);
                    entity.YZMXID=Convert.ToString(dr["YZMXID"]);
                    entity.YJDJH0=Convert.ToString(dr["YJDJH0"]);
                    entity.SQGSID=Convert.ToString(dr["SQGSID"]);
                    entity.SQDMC0=Convert.ToString(dr["SQDMC0"]);
                    entity.SQDNR0=(byte[])dr["SQDNR0"];
                    entity.SQRQ00=Convert.ToString(dr["SQRQ00"]);
                    entity.SQSJ00=Convert.ToString(dr["SQSJ00"]);
                    entity.WYGSNR = (byte[])dr["WYGSNR"];                  
                    entityList.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entityList;
        }
    }
}
