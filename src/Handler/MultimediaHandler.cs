/*
 * Reads and writes rows of the Oracle table ZS_BRDMT0 through the static OracleDataAccess helper,
 * binding every value as a named ":" parameter. Add, Delete and both Update overloads each send
 * one statement and return nothing. The read methods fill a DataSet and copy each row, column by
 * column, into a ZS_BRDMT0Entity, either in the private GetEntityBySql and GetListBySql helpers or
 * inline in GetList(string). The filtered GetList overloads append a clause only for an argument
 * that is not the empty string. Every read catches any exception, logs it with SystemUtil.LogError
 * and rethrows it, so callers still see the failure.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Medical.Common.Data;
using Medical.Entity.Common;
using System.Data.OracleClient;
using System.Data;
using System.Data.SqlClient;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Has no fields, so instances hold no state between calls.
    /// </summary>
    public class MultimediaHandler
    {
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="entity"></param>
        public void Add(ZS_BRDMT0Entity entity)
        {
            // ID0000 comes from the sequence SQ_ZS_BRDMT0_ID0000, so any ID0000 already set on the
            // entity is ignored and the new key is not handed back to the caller.
            string sql = "insert into ZS_BRDMT0(ID0000,ZYID00,DMTLB0,MC0000,NR0000,CJRQ00,CJSJ00,CJR000) values(SQ_ZS_BRDMT0_ID0000.NEXTVAL,:ZYID00,:DMTLB0,:MC0000,:NR0000,:CJRQ00,:CJSJ00,:CJR000)";

            DbParameter[] op = new OracleParameter[]{
                                                         new OracleParameter(":ZYID00", entity.ZYID00),
                                                         new OracleParameter(":DMTLB0", entity.DMTLB0),
                                                         new OracleParameter(":MC0000", entity.MC0000),
                                                         new OracleParameter(":NR0000", entity.NR0000),
                                                         new OracleParameter(":CJRQ00", entity.CJRQ00),
                                                         new OracleParameter(":CJSJ00", entity.CJSJ00),
                                                         new OracleParameter(":CJR000", entity.CJR000)
                                                     };
            // An exception from the helper propagates as it is; unlike the read methods, nothing
            // is logged here.
            OracleDataAccess.ExecuteNoneQuery(sql, op);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public void Delete(int id)
        {
            // The affected-row count is not checked, so deleting an ID that does not exist
            // completes without any signal.
            string sql = "delete from ZS_BRDMT0 where ID0000=:ID0000";
            DbParameter[] op = new OracleParameter[]{
                                                         new OracleParameter(":ID0000",id)
                                                     };
            OracleDataAccess.ExecuteNoneQuery(sql, op);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entity"></param>
        public void Update(ZS_BRDMT0Entity entity)
        {
            // Every column except the key is overwritten from the entity, NR0000 included, so the
            // entity's NR0000 is written back exactly as it stands, even when it came from
            // GetList(string), which never fills it.
            string sql = "update ZS_BRDMT0 set ZYID00=:ZYID00,DMTLB0=:DMTLB0,MC0000=:MC0000,NR0000=:NR0000,CJRQ00=:CJRQ00,CJSJ00=:CJSJ00,CJR000=:CJR000 where ID0000=:ID0000";
            DbParameter[] op = new OracleParameter[]{
                                                         new OracleParameter(":ID0000", entity.ID0000),
                                                         new OracleParameter(":ZYID00", entity.ZYID00),
                                                         new OracleParameter(":DMTLB0", entity.DMTLB0),
                                                         new OracleParameter(":MC0000", entity.MC0000),
                                                         new OracleParameter(":NR0000", entity.NR0000),
                                                         new OracleParameter(":CJRQ00", entity.CJRQ00),
                                                         new OracleParameter(":CJSJ00", entity.CJSJ00),
                                                         new OracleParameter(":CJR000", entity.CJR000)
                                                     };
            OracleDataAccess.ExecuteNoneQuery(sql, op);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="mc0000"></param>
        /// <param name="id"></param>
        public void Update(string mc0000, int id)
        {
            // Changes only MC0000 for one row and leaves the content and all other columns
            // untouched.
            string sql = "update ZS_BRDMT0 set MC0000=:MC0000 where ID0000=:ID0000";
            DbParameter[] op = new OracleParameter[]{
                                                         new OracleParameter(":ID0000",id),
                                                         new OracleParameter(":MC0000", mc0000)
                                                     };
            OracleDataAccess.ExecuteNoneQuery(sql, op);
        }

        /// <summary>
        /// 根据查询条件返回实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ZS_BRDMT0Entity GetEntity(int id)
        {
            // select * is enough because GetEntityBySql reads the columns by name; when no row
            // matches, the result is null.
            string sql = "select * from ZS_BRDMT0 where ID0000=:ID0000";
            DbParameter[] op = new OracleParameter[]{
                                                         new OracleParameter(":ID0000", id)
                                                     };
            return GetEntityBySql(sql, op);
        }

        /// <summary>
        /// 返回所有数据
        /// </summary>
        /// <returns></returns>
        public IList<ZS_BRDMT0Entity> GetList()
        {
            // Loads every row, each with its full NR0000 content, ordered by key.
            string sql = "select ID0000,ZYID00,DMTLB0,MC0000,NR0000,CJRQ00,CJSJ00,CJR000 from ZS_BRDMT0 order by ID0000";
            return GetListBySql(sql);
        }

        public IList<ZS_BRDMT0Entity> GetList(string dmtlb0)
        {
            // Unlike the parameterless overload, this omits NR0000; it maps rows itself and
            // never reads that column. Entities returned here have NR0000 unset.
            string sql = "select ID0000,ZYID00,DMTLB0,MC0000,CJRQ00,CJSJ00,CJR000 from ZS_BRDMT0";
            List<DbParameter> paras = new List<DbParameter>();
            // Only the empty string skips the filter; null is not equal to "", so it takes this
            // branch and binds "" through the ?? fallback.
            if (dmtlb0 != "")
            {
                sql += " where dmtlb0=:DMTLB0";
                paras.Add(new OracleParameter(":DMTLB0", dmtlb0 ?? ""));
            }
            sql += " order by ID0000";
            DataSet ds = null;
            List<ZS_BRDMT0Entity> list = new List<ZS_BRDMT0Entity>();
            try
            {
                // Rows are mapped here rather than by GetListBySql because that helper reads
                // NR0000, which this query does not select.
                ds = OracleDataAccess.ExecuteDataSet(sql, paras.ToArray());
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ZS_BRDMT0Entity entity = new ZS_BRDMT0Entity();
                    // Convert.ToInt32 throws on a DBNull in ID0000, ZYID00 or CJR000, while
                    // Convert.ToString turns a DBNull into an empty string; any such exception
                    // ends up in the catch below.
                    entity.ID0000 = Convert.ToInt32(row["ID0000"]);
                    entity.ZYID00 = Convert.ToInt32(row["ZYID00"]);
                    entity.DMTLB0 = Convert.ToString(row["DMTLB0"]);
                    entity.MC0000 = Convert.ToString(row["MC0000"]);
                    entity.CJRQ00 = Convert.ToString(row["CJRQ00"]);
                    entity.CJSJ00 = Convert.ToString(row["CJSJ00"]);
                    entity.CJR000 = Convert.ToInt32(row["CJR000"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                // The exception is logged with an empty remark and then rethrown, so the caller
                // sees the failure after it has been recorded.
                throw ex;
            }
            return list;
        }

        public IList<ZS_BRDMT0Entity> GetList(string dmtlb0, string zyid00)
        {
            // The 1=1 condition lets each optional filter begin with " and " whether or not the
            // other filter was added; with both arguments "" the query returns every row.
            string sql = "select * from ZS_BRDMT0 where 1=1";
            List<DbParameter> paras = new List<DbParameter>();
            if (dmtlb0 != "")
            {
                sql += " and dmtlb0=:DMTLB0";
                paras.Add(new OracleParameter(":DMTLB0", dmtlb0 ?? ""));
            }
            // Same rule as dmtlb0: "" drops the filter, and null binds "". The value is bound as a
            // string even though the mapping reads ZYID00 as an integer.
            if (zyid00 != "")
            {
                sql += " and zyid00=:ZYID00";
                paras.Add(new OracleParameter(":ZYID00", zyid00 ?? ""));
            }
            sql += " order by ID0000";
            return GetListBySql(sql, paras.ToArray());
        }

        /// <summary>
        /// 根据查询语句返回实体对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private ZS_BRDMT0Entity GetEntityBySql(string sql, DbParameter[] paras)
        {
            DataSet ds = null;
            ZS_BRDMT0Entity entity = null;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                // Only the first row is used; any further matching rows are ignored.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    entity = new ZS_BRDMT0Entity();
                    entity.ID0000 = Convert.ToInt32(row["ID0000"]);
                    entity.ZYID00 = Convert.ToInt32(row["ZYID00"]);
                    entity.DMTLB0 = Convert.ToString(row["DMTLB0"]);
                    entity.MC0000 = Convert.ToString(row["MC0000"]);
                    // A direct cast rather than Convert: a DBNull in NR0000 throws
                    // InvalidCastException, which is logged and rethrown like any other read
                    // failure.
                    entity.NR0000 = (byte[])row["NR0000"];
                    entity.CJRQ00 = Convert.ToString(row["CJRQ00"]);
                    entity.CJSJ00 = Convert.ToString(row["CJSJ00"]);
                    entity.CJR000 = Convert.ToInt32(row["CJR000"]);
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
        /// Maps every row of a query that has no parameters; the query must return all eight
        /// columns, NR0000 included, or the lookups by name throw.
        /// </summary>
        private IList<ZS_BRDMT0Entity> GetListBySql(string sql)
        {
            DataSet ds = null;
            List<ZS_BRDMT0Entity> list = new List<ZS_BRDMT0Entity>();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ZS_BRDMT0Entity entity = new ZS_BRDMT0Entity();
                    entity.ID0000 = Convert.ToInt32(row["ID0000"]);
                    entity.ZYID00 = Convert.ToInt32(row["ZYID00"]);
                    entity.DMTLB0 = Convert.ToString(row["DMTLB0"]);
                    entity.MC0000 = Convert.ToString(row["MC0000"]);
                    entity.NR0000 = (byte[])row["NR0000"];
                    entity.CJRQ00 = Convert.ToString(row["CJRQ00"]);
                    entity.CJSJ00 = Convert.ToString(row["CJSJ00"]);
                    entity.CJR000 = Convert.ToInt32(row["CJR000"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Same mapping as the overload without parameters, for queries with bound values;
        /// GetList(string, string) passes an empty array when no filter applies.
        /// </summary>
        private IList<ZS_BRDMT0Entity> GetListBySql(string sql, DbParameter[] paras)
        {
            DataSet ds = null;
            List<ZS_BRDMT0Entity> list = new List<ZS_BRDMT0Entity>();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ZS_BRDMT0Entity entity = new ZS_BRDMT0Entity();
                    entity.ID0000 = Convert.ToInt32(row["ID0000"]);
                    entity.ZYID00 = Convert.ToInt32(row["ZYID00"]);
                    entity.DMTLB0 = Convert.ToString(row["DMTLB0"]);
                    entity.MC0000 = Convert.ToString(row["MC0000"]);
                    entity.NR0000 = (byte[])row["NR0000"];
                    entity.CJRQ00 = Convert.ToString(row["CJRQ00"]);
                    entity.CJSJ00 = Convert.ToString(row["CJSJ00"]);
                    entity.CJR000 = Convert.ToInt32(row["CJR000"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }
    }


}
