/*
 * Reads and writes ZS_SQDZDS rows through the OracleDataAccess helper and maps them to
 * ZS_SQDZDSEntity objects or returns raw DataTables. Apart from GetDataTable, the readers only
 * return rows whose SFYX00 is 1, and GetEntityBySql and the two GetListBySql overloads do all the
 * entity mapping. GetDataTable and Update(DataTable) work as a pair on one instance: GetDataTable
 * builds a filter query, keeps it in the sql field and lets the helper prepare the oda adapter,
 * and Update(DataTable) then reuses both. Errors in the read and adapter paths are logged through
 * SystemUtil.LogError and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;

using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    public class ZS_SQDZDSHandler
    {
        /// <summary>
        /// Created as an OracleDataAdapter and cast back to that type in Update(DataTable). A new
        /// adapter has no select command, so on each instance GetDataTable must run before
        /// Update(DataTable); each GetDataTable call also replaces the query kept in sql.
        /// </summary>
        private DataAdapter oda = new OracleDataAdapter();
        private string sql = "";

        /// <summary>
        /// The key comes from the sequence SQ_ZS_SQDZDS_ID0000, so entity.ID0000 is ignored and is
        /// not filled in afterwards.
        /// </summary>
        public void Add(ZS_SQDZDSEntity entity)
        {
            String str = @"insert into ZS_SQDZDS(ID0000,YBLXZ0,YSJZ00,YSWDD0,MBSQD0,MBSJZ0,MBSWDD,SFYX00,ZDSCLX,SYFW00,SYDX00) values(SQ_ZS_SQDZDS_ID0000.NEXTVAL,:YBLXZ0,:YSJZ00,:YSWDD0,:MBSQD0,:MBSJZ0,:MBSWDD,:SFYX00,:ZDSCLX,:SYFW00,:SYDX00)";
            DbParameter[] paras ={
                new OracleParameter(":YBLXZ0",entity.YBLXZ0),
			    new OracleParameter(":YSJZ00",entity.YSJZ00),
			    new OracleParameter(":YSWDD0",entity.YSWDD0),
			    new OracleParameter(":MBSQD0",entity.MBSQD0),
			    new OracleParameter(":MBSJZ0",entity.MBSJZ0),
			    new OracleParameter(":MBSWDD",entity.MBSWDD),
			    new OracleParameter(":SFYX00",entity.SFYX00),
			    new OracleParameter(":ZDSCLX",entity.ZDSCLX),
			    new OracleParameter(":SYFW00",entity.SYFW00),
			    new OracleParameter(":SYDX00",entity.SYDX00)             	
			    };
            OracleDataAccess.ExecuteNoneQuery(str, paras);
        }

        /// <summary>
        /// Removes the row outright, while the readers only leave out rows whose SFYX00 is not 1.
        /// </summary>
        public void Delete(int id)
        {
            String str = "delete from ZS_SQDZDS where ID0000=:ID0000";
            DbParameter[] paras ={
			    new OracleParameter(":ID0000",id)};
            OracleDataAccess.ExecuteNoneQuery(str, paras);
        }

        /// <summary>
        /// Overwrites all ten data columns of the row whose ID0000 matches; this method does not
        /// check how many rows changed.
        /// </summary>
        public void Update(ZS_SQDZDSEntity entity)
        {
            String str = "update ZS_SQDZDS set YBLXZ0=:YBLXZ0,YSJZ00=:YSJZ00,YSWDD0=:YSWDD0,MBSQD0=:MBSQD0,MBSJZ0=:MBSJZ0,MBSWDD=:MBSWDD,SFYX00=:SFYX00,ZDSCLX=:ZDSCLX,SYFW00=:SYFW00,SYDX00=:SYDX00 where ID0000=:ID0000";
            // ID0000 is first in the array but last in the statement; the provider matches the
            // values by name.
            DbParameter[] paras ={
                new OracleParameter(":ID0000",entity.ID0000),
			    new OracleParameter(":YBLXZ0",entity.YBLXZ0),
			    new OracleParameter(":YSJZ00",entity.YSJZ00),
			    new OracleParameter(":YSWDD0",entity.YSWDD0),
			    new OracleParameter(":MBSQD0",entity.MBSQD0),
			    new OracleParameter(":MBSJZ0",entity.MBSJZ0),
			    new OracleParameter(":MBSWDD",entity.MBSWDD),
			    new OracleParameter(":SFYX00",entity.SFYX00),
			    new OracleParameter(":ZDSCLX",entity.ZDSCLX),
			    new OracleParameter(":SYFW00",entity.SYFW00),
			    new OracleParameter(":SYDX00",entity.SYDX00)             	
			    };
            OracleDataAccess.ExecuteNoneQuery(str, paras);
        }

        /// <summary>
        /// Sets the adapter's select text back to GetDataTable's query and lets DataAdapter.Update
        /// write the added, changed and deleted rows of dt. If GetDataTable has not run,
        /// SelectCommand is null and the call throws, which is logged and rethrown.
        /// </summary>
        public void Update(DataTable dt)
        {
            try
            {
                ((OracleDataAdapter)oda).SelectCommand.CommandText = sql;
                ((OracleDataAdapter)oda).Update(dt);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex; 
            }
        }

        /// <summary>
        /// Returns null when no row has this id or the row's SFYX00 is not 1.
        /// </summary>
        public ZS_SQDZDSEntity GetEntity(int id)
        {
            String str = "select * from ZS_SQDZDS where ID0000=:ID0000 and sfyx00=1 ";
            DbParameter[] paras ={
			    new OracleParameter(":ID0000",id)};
            return GetEntityBySql(str, paras);
        }

        public IList<ZS_SQDZDSEntity> GetList()
        {
            String str = "select * from ZS_SQDZDS where sfyx00=1 order by ID0000";
            return GetListBySql(str);
        }
        public IList<ZS_SQDZDSEntity> GetList(string mbsqd0)
        {
            String str = "select * from ZS_SQDZDS where MBSQD0=:MBSQD0 and sfyx00=1 order by ID0000";
            DbParameter[] paras ={
                new OracleParameter(":MBSQD0",mbsqd0)};
            return GetListBySql(str,paras);
        }
        /// <summary>
        /// Runs the same query as GetList(string) but returns the first raw table, so null columns
        /// stay DBNull and do not become empty strings.
        /// </summary>
        public DataTable GetListToDt(string mbsqd0)
        {
            String str = "select * from ZS_SQDZDS where MBSQD0=:MBSQD0 and sfyx00=1 order by ID0000";
            DbParameter[] paras ={
                new OracleParameter(":MBSQD0",mbsqd0)};
            return OracleDataAccess.ExecuteDataSet(str, paras).Tables[0];
        }
        /// <summary>
        /// Each non-empty argument adds one filter: exact matches on YBLXZ0 and MBSQD0 and
        /// substring matches on YSJZ00 and MBSJZ0. Example: ("A", "5", "", "") gives where 1=1 and
        /// YBLXZ0='A' and MBSQD0='5' order by ID0000. Unlike the other readers, it does not filter
        /// on SFYX00.
        /// </summary>
        public DataTable GetDataTable(String yblxz0, String mbsqd0, String ysjz00, String mbsjz0)
        {
            sql = "select ID0000,YBLXZ0,YSJZ00,YSWDD0,MBSQD0,MBSJZ0,MBSWDD,SFYX00,ZDSCLX,SYFW00,SYDX00 from ZS_SQDZDS where 1=1";
            // Only "" skips a filter; a null argument is concatenated as nothing and adds a
            // comparison with ''.
            if (yblxz0 != "")
            {
                // Values are put into the text as literals, so EscapeSqlText doubles any single
                // quote first.
                sql += " and YBLXZ0='" + EscapeSqlText(yblxz0) + "'";
            }
            if (mbsqd0 != "")
            {
                sql += " and MBSQD0='" + EscapeSqlText(mbsqd0) + "'";
            }
            if (ysjz00 != "")
            {
                // Percent and underscore in the value are not escaped, so they still act as
                // wildcards in the like pattern.
                sql += "and YSJZ00 like '%" + EscapeSqlText(ysjz00) + "%'";
            }
            if (mbsjz0 != "")
            {
                sql += "and MBSJZ0 like '%" + EscapeSqlText(mbsjz0) + "%'";
            }
            sql += " order by ID0000";
            DataSet ds = new DataSet();
            try
            {
                // oda is passed by ref, so whatever adapter the helper leaves in the field is the
                // one Update(DataTable) uses later.
                OracleDataAccess.ExecuteUpdatableDataSet(sql, "SQDZDS", ref ds, ref oda);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;           
            }
            return ds.Tables[0];            
        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal; for example, it's
        /// becomes it''s. Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Maps only the first row and returns null for an empty result. Convert.ToString turns
        /// DBNull into "", while Convert.ToInt32 throws on a DBNull ID0000 or MBSQD0.
        /// </summary>
        private ZS_SQDZDSEntity GetEntityBySql(String sql, DbParameter[] paras)
        {
            DataSet ds = null;
            ZS_SQDZDSEntity entity = null;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new ZS_SQDZDSEntity();
                    entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                    entity.YBLXZ0 = Convert.ToString(dr["YBLXZ0"]);
                    entity.YSJZ00 = Convert.ToString(dr["YSJZ00"]);
                    entity.YSWDD0 = Convert.ToString(dr["YSWDD0"]);
                    entity.MBSQD0 = Convert.ToInt32(dr["MBSQD0"]);
                    entity.MBSJZ0 = Convert.ToString(dr["MBSJZ0"]);
                    entity.MBSWDD = Convert.ToString(dr["MBSWDD"]);
                    entity.SFYX00 = Convert.ToString(dr["SFYX00"]);
                    entity.ZDSCLX = Convert.ToString(dr["ZDSCLX"]);
                    entity.SYFW00 = Convert.ToString(dr["SYFW00"]);
                    entity.SYDX00 = Convert.ToString(dr["SYDX00"]);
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
        /// Builds one entity per row with the same mapping as GetEntityBySql; an empty result gives
        /// an empty list, not null.
        /// </summary>
        private IList<ZS_SQDZDSEntity> GetListBySql(String sql)
        {
            DataSet ds = null;
            List<ZS_SQDZDSEntity> list = new List<ZS_SQDZDSEntity>();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ZS_SQDZDSEntity entity = new ZS_SQDZDSEntity();
                    entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                    entity.YBLXZ0 = Convert.ToString(dr["YBLXZ0"]);
                    entity.YSJZ00 = Convert.ToString(dr["YSJZ00"]);
                    entity.YSWDD0 = Convert.ToString(dr["YSWDD0"]);
                    entity.MBSQD0 = Convert.ToInt32(dr["MBSQD0"]);
                    entity.MBSJZ0 = Convert.ToString(dr["MBSJZ0"]);
                    entity.MBSWDD = Convert.ToString(dr["MBSWDD"]);
                    entity.SFYX00 = Convert.ToString(dr["SFYX00"]);
                    entity.ZDSCLX = Convert.ToString(dr["ZDSCLX"]);
                    entity.SYFW00 = Convert.ToString(dr["SYFW00"]);
                    entity.SYDX00 = Convert.ToString(dr["SYDX00"]);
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
        /// Same as the overload above, but the query runs with bound parameters.
        /// </summary>
        private IList<ZS_SQDZDSEntity> GetListBySql(String sql, DbParameter[] paras)
        {
            DataSet ds = null;
            List<ZS_SQDZDSEntity> list = new List<ZS_SQDZDSEntity>();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql, paras);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ZS_SQDZDSEntity entity = new ZS_SQDZDSEntity();
                    entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                    entity.YBLXZ0 = Convert.ToString(dr["YBLXZ0"]);
                    entity.YSJZ00 = Convert.ToString(dr["YSJZ00"]);
                    entity.YSWDD0 = Convert.ToString(dr["YSWDD0"]);
                    entity.MBSQD0 = Convert.ToInt32(dr["MBSQD0"]);
                    entity.MBSJZ0 = Convert.ToString(dr["MBSJZ0"]);
                    entity.MBSWDD = Convert.ToString(dr["MBSWDD"]);
                    entity.SFYX00 = Convert.ToString(dr["SFYX00"]);
                    entity.ZDSCLX = Convert.ToString(dr["ZDSCLX"]);
                    entity.SYFW00 = Convert.ToString(dr["SYFW00"]);
                    entity.SYDX00 = Convert.ToString(dr["SYDX00"]);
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
