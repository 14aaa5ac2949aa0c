/*
 * Writes and reads rows of the ZS_BLQY00 table in an Oracle database through the static
 * OracleDataAccess helper. Add, Update and Delete each build a parameterized statement and run it
 * with ExecuteNoneQuery. GetEntity and both GetList overloads build a select and pass it to
 * private mappers, which run ExecuteDataSet and copy each row's columns into ZS_BLQY00Entity
 * objects. The class holds no state, so its methods can be called in any order. Read failures are
 * logged through SystemUtil.LogError and then rethrown.
 */
using System;
using System.Collections.Generic;
using Medical.Common.Data;
using System.Data.OracleClient;
using System.Data;
using System.Data.Common;
using Medical.Entity.Common;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    public class RegionHandler
    {
        /// <summary>
        /// 添加病历区域数据
        /// </summary>
        /// <param name="entity"></param>
        public void Add(ZS_BLQY00Entity entity)
        {
            // ID0000 is not taken from the entity: Oracle fills it from
            // SQ_zs_blqy00_ID0000.NEXTVAL. Any ID0000 set on the entity is ignored, and the new
            // key is not returned to the caller.
            string  sql = "insert into ZS_BLQY00(ID0000,QYMC00,YSLX00,YXSC00,YXXG00,MRZ000,SFXSBT,SFBT00,XZBT00,BTGSXG,SFYXSS) " +
                "values(SQ_zs_blqy00_ID0000.NEXTVAL,:QYMC00,:YSLX00,:YXSC00,:YXXG00,:MRZ000,:SFXSBT,:SFBT00,:XZBT00,:BTGSXG,:SFYXSS)";

            // Each placeholder in the statement has a matching parameter here. Adding a column
            // means changing the column list, the values list and this array together.
            DbParameter[] paras = new DbParameter[] { new OracleParameter(":QYMC00",entity.QYMC00), new OracleParameter(":YSLX00",entity.YSLX00), new OracleParameter(":YXSC00",entity.YXSC00), new OracleParameter(":YXXG00",entity.YXXG00), new OracleParameter(":MRZ000",entity.MRZ000), 
                new OracleParameter(":SFXSBT",entity.SFXSBT), new OracleParameter(":SFBT00",entity.SFBT00), new OracleParameter(":XZBT00",entity.XZBT00), new OracleParameter(":BTGSXG",entity.BTGSXG), new OracleParameter(":SFYXSS",entity.SFYXSS)};

            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        /// <summary>
        /// 删除病历区域数据
        /// </summary>
        /// <param name="id">主键</param>
        public void Delete(int id)
        {
            string sql = "delete from ZS_BLQY00 where ID0000=:ID0000";
            DbParameter[] paras = new DbParameter[] { new OracleParameter(":ID0000", id) };
            // Whatever ExecuteNoneQuery reports is not checked, so the caller is not told whether
            // any row had this id.
            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }

        /// <summary>
        /// 更新病历区域数据
        /// </summary>
        /// <param name="entity"></param>
        public void Update(ZS_BLQY00Entity entity)
        {
            // Every editable column is overwritten, so the entity must carry all current values,
            // not just the changed ones. ID0000 only selects the row and is never changed.
            string sql = "update ZS_BLQY00 set QYMC00=:QYMC00,YSLX00=:YSLX00,YXSC00=:YXSC00,YXXG00=:YXXG00,MRZ000=:MRZ000" +
                ",SFXSBT=:SFXSBT,SFBT00=:SFBT00,XZBT00=:XZBT00,BTGSXG=:BTGSXG,SFYXSS=:SFYXSS where ID0000=:ID0000";

            DbParameter[] paras = new DbParameter[] { new OracleParameter(":ID0000",entity.ID0000),new OracleParameter(":QYMC00",entity.QYMC00), new OracleParameter(":YSLX00",entity.YSLX00), new OracleParameter(":YXSC00",entity.YXSC00), new OracleParameter(":YXXG00",entity.YXXG00), new OracleParameter(":MRZ000",entity.MRZ000), 
                new OracleParameter(":SFXSBT",entity.SFXSBT), new OracleParameter(":SFBT00",entity.SFBT00), new OracleParameter(":XZBT00",entity.XZBT00), new OracleParameter(":BTGSXG",entity.BTGSXG), new OracleParameter(":SFYXSS",entity.SFYXSS)};

            OracleDataAccess.ExecuteNoneQuery(sql, paras);
        }
        
        /// <summary>
        /// 获取病历区域Entity
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public ZS_BLQY00Entity GetEntity(int id)
        {
            // Gives null when no row has this id; see GetEntityBySql.
            string sql = "select * from ZS_BLQY00 where ID0000=:ID0000";
            DbParameter[] paras = new DbParameter[] { new OracleParameter(":ID0000", id) };
            return GetEntityBySql(sql, paras);
        }

        /// <summary>
        /// 获取病历区域Entity集合
        /// </summary>
        /// <returns></returns>
        public IList<ZS_BLQY00Entity> GetList()
        {
            // Returns every row sorted by ID0000 ascending. An empty table gives an empty list,
            // not null.
            string sql = "select * from ZS_BLQY00 order by ID0000";
            return GetListBySql(sql);
        }

        /// <summary>
        /// 获取病历区域Entity集合
        /// </summary>
        /// <returns></returns>
        public IList<ZS_BLQY00Entity> GetList(string qymc00)
        {
            string sql = "select * from ZS_BLQY00 where qymc00 like :qymc00 order by ID0000";
            // Wraps the text in % so LIKE matches it anywhere in QYMC00, e.g. "abc" becomes
            // "%abc%". A null qymc00 concatenates as empty, giving "%%", which matches every
            // non-null QYMC00. Any % or _ typed by the caller also acts as a wildcard.
            DbParameter[] paras = new DbParameter[] { new OracleParameter(":qymc00", "%" + qymc00 + "%") };
            return GetListBySql(sql,paras);
        }


        /// <summary>
        /// 查询结果填充Entity实体集方法，提高代码复用率。
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>病历区域实体</returns>
        private ZS_BLQY00Entity GetEntityBySql(string sql,DbParameter[] paras)
        {
            DataSet ds = null;
            ZS_BLQY00Entity entity = null;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                // Only the first table is read. With zero rows, entity stays null and is returned
                // as null; with several rows, only Rows[0] is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    entity = new ZS_BLQY00Entity();
                    // Convert.ToInt32 throws on a DBNull ID0000, while Convert.ToString turns
                    // DBNull in the text columns into an empty string, so nullable columns come
                    // back as "" rather than null.
                    entity.ID0000 = Convert.ToInt32(row["ID0000"]);
                    entity.QYMC00 = Convert.ToString(row["QYMC00"]);
                    entity.YSLX00 = Convert.ToString(row["YSLX00"]);
                    entity.YXSC00 = Convert.ToString(row["YXSC00"]);
                    entity.YXXG00 = Convert.ToString(row["YXXG00"]);
                    entity.MRZ000 = Convert.ToString(row["MRZ000"]);
                    entity.SFXSBT = Convert.ToString(row["SFXSBT"]);
                    entity.SFBT00 = Convert.ToString(row["SFBT00"]);
                    entity.XZBT00 = Convert.ToString(row["XZBT00"]);
                    entity.BTGSXG = Convert.ToString(row["BTGSXG"]);
                    entity.SFYXSS = Convert.ToString(row["SFYXSS"]);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the query or in converting a column is logged with an empty
                // message and then raised again. The method therefore never returns null because
                // of an error.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// 查询结果填充Entity实体集方法，提高代码复用率。
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>病历区域实体</returns>
        private IList<ZS_BLQY00Entity> GetListBySql(string sql)
        {
            DataSet ds = null;
            IList<ZS_BLQY00Entity> list = new List<ZS_BLQY00Entity>();
            try
            {
                // This overload runs the query with no parameter array and serves the unfiltered
                // GetList.
                ds = OracleDataAccess.ExecuteDataSet(sql);
                // Each result row becomes one new entity, kept in the query's order. An empty
                // result leaves the list empty rather than null.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ZS_BLQY00Entity entity = new ZS_BLQY00Entity();
                    entity.ID0000 = Convert.ToInt32(row["ID0000"]);
                    entity.QYMC00 = Convert.ToString(row["QYMC00"]);
                    entity.YSLX00 = Convert.ToString(row["YSLX00"]);
                    entity.YXSC00 = Convert.ToString(row["YXSC00"]);
                    entity.YXXG00 = Convert.ToString(row["YXXG00"]);
                    entity.MRZ000 = Convert.ToString(row["MRZ000"]);
                    entity.SFXSBT = Convert.ToString(row["SFXSBT"]);
                    entity.SFBT00 = Convert.ToString(row["SFBT00"]);
                    entity.XZBT00 = Convert.ToString(row["XZBT00"]);
                    entity.BTGSXG = Convert.ToString(row["BTGSXG"]);
                    entity.SFYXSS = Convert.ToString(row["SFYXSS"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                // Entities already added are discarded when an error is rethrown; callers get
                // either the whole list or an exception.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// 查询结果填充Entity实体集方法，提高代码复用率。
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>病历区域实体</returns>
        private IList<ZS_BLQY00Entity> GetListBySql(string sql,DbParameter[] paras)
        {
            DataSet ds = null;
            IList<ZS_BLQY00Entity> list = new List<ZS_BLQY00Entity>();
            try
            {
                // Same mapping as the overload above, but it passes the parameters through. It
                // serves the name-filtered GetList.
                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ZS_BLQY00Entity entity = new ZS_BLQY00Entity();
                    entity.ID0000 = Convert.ToInt32(row["ID0000"]);
                    entity.QYMC00 = Convert.ToString(row["QYMC00"]);
                    entity.YSLX00 = Convert.ToString(row["YSLX00"]);
                    entity.YXSC00 = Convert.ToString(row["YXSC00"]);
                    entity.YXXG00 = Convert.ToString(row["YXXG00"]);
                    entity.MRZ000 = Convert.ToString(row["MRZ000"]);
                    entity.SFXSBT = Convert.ToString(row["SFXSBT"]);
                    entity.SFBT00 = Convert.ToString(row["SFBT00"]);
                    entity.XZBT00 = Convert.ToString(row["XZBT00"]);
                    entity.BTGSXG = Convert.ToString(row["BTGSXG"]);
                    entity.SFYXSS = Convert.ToString(row["SFYXSS"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                // Logged and rethrown as in the other mappers, so a conversion error on any row
                // fails the whole call.
                throw ex;
            }
            return list;
        }
    }
}
