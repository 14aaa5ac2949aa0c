/*
 * Reads and writes rows of the Oracle table ZS_BLPG00, each linking an inpatient id to an
 * assessment item with scores, operator, date and time. Both query methods build SQL text and pass
 * it to GetListBySql, which runs it through OracleDataAccess and maps each row to a
 * ZS_BLPG00Entity. Add and Delete send bound Oracle parameters instead. Every method logs a caught
 * exception through SystemUtil.LogError and then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Entity.Common;
using Medical.Common.Data;
using Medical.Common.Util;


namespace Medical.Common.Handler
{
    public class ZS_BLPG00Handler
    {
        /// <summary>
        /// 通用查询封装
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private List<ZS_BLPG00Entity> GetListBySql(string sql)
        {
            DataSet dataSet = null;
            List<ZS_BLPG00Entity> list = new List<ZS_BLPG00Entity>();
            ZS_BLPG00Entity dataEntity = null;
            try
            {
                dataSet = OracleDataAccess.ExecuteDataSet(sql);
                // Only the first table of the result set is read; a query with no rows gives an
                // empty list.
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    dataEntity = new ZS_BLPG00Entity();

                    dataEntity.ZYID00 = Convert.ToInt32(row["ZYID00"]);
                    // Each row makes its own lookup through ZS_BLPGXMHandler, so the item entity
                    // is fetched once per row; PGXMID is turned into a string before the int
                    // conversion.
                    dataEntity.ZS_BLPGXMEntity = new ZS_BLPGXMHandler()
                        .GetEntity(Convert.ToInt32(Convert.ToString(row["PGXMID"])));
                    dataEntity.KF0000 = Convert.ToInt32(row["KF0000"]); //评估卡分
                    dataEntity.DF0000 = Convert.ToInt32(row["DF0000"]);//评估得分
                    dataEntity.PGCZY0 = Convert.ToString(row["PGCZY0"]);//评估操作员
                    dataEntity.PGRQ00 = Convert.ToString(row["PGRQ00"]);//评估日期
                    dataEntity.PGSJ00 = Convert.ToString(row["PGSJ00"]);//评估时间

                    list.Add(dataEntity);
                }
            }
            catch (Exception ex)
            {
                // The error is logged here and then rethrown, so callers still see the failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }
        /// <summary>
        /// 根据住院号获取记录集
        /// </summary>
        /// <param name="zyid"></param>
        /// <returns></returns>
        public List<ZS_BLPG00Entity> GetList(int zyid)
        {
            // Rows whose KF0000 is zero or negative are left out for this inpatient.
            String sql = "select * from ZS_BLPG00 where kf0000>0 and zyid00=" + zyid;
            return GetListBySql(sql);
        }
        /// <summary>
        /// 根据评估项目获取记录集
        /// </summary>
        /// <param name="xmid"></param>
        /// <returns></returns>
        public List<ZS_BLPG00Entity> GetListByXmid(int xmid)
        {
            String sql = "select * from ZS_BLPG00 where pgxmid=" + xmid;
            return GetListBySql(sql);
        }
        /// <summary>
        /// Inserts one row; PGXMID comes from the attached item's XMID00, so ZS_BLPGXMEntity must
        /// be set before the call.
        /// </summary>
        public void Add(ZS_BLPG00Entity entity)
        {
            try
            {
                string insertSql = "insert into ZS_BLPG00(ZYID00,PGXMID,KF0000,DF0000,"
                    + "PGCZY0,PGRQ00,PGSJ00)"
                    + "values(:ZYID00,:PGXMID,:KF0000,:DF0000,"
                    + ":PGCZY0,:PGRQ00,:PGSJ00)";
                DbParameter[] parameters = new DbParameter[] 
                    {
                        new OracleParameter(":ZYID00",entity.ZYID00),
                        new OracleParameter(":PGXMID",entity.ZS_BLPGXMEntity.XMID00),
                        new OracleParameter(":KF0000",entity.KF0000),
                        new OracleParameter(":DF0000",entity.DF0000),
                        new OracleParameter(":PGCZY0",entity.PGCZY0),
                        new OracleParameter(":PGRQ00",entity.PGRQ00),
                        new OracleParameter(":PGSJ00",entity.PGSJ00)
                    }; 
                OracleDataAccess.ExecuteNoneQuery(insertSql,parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every row whose PGXMID matches one of the comma-separated values in range, and a
        /// null range is treated as an empty string. For example, "'3', 5,," splits into "'3'", "
        /// 5", "" and "". Trimming spaces and then single quotes leaves "3" and "5", and the empty
        /// parts are skipped. The SQL becomes "in (:PGXMID0,:PGXMID1)".
        /// </summary>
        public void Delete(string range)
        {
            try
            {
                List<string> names = new List<string>();
                List<DbParameter> parameters = new List<DbParameter>();
                foreach (string part in (range ?? "").Split(','))
                {
                    string value = part.Trim().Trim('\'');
                    if (value.Length == 0)
                    {
                        continue;
                    }
                    // Names are numbered by names.Count, so skipped empty parts leave no gaps in
                    // the numbering.
                    string name = ":PGXMID" + names.Count;
                    names.Add(name);
                    parameters.Add(new OracleParameter(name, value));
                }
                string deleteSql = "delete from ZS_BLPG00 where PGXMID in (" + string.Join(",", names) + ")";
                OracleDataAccess.ExecuteNoneQuery(deleteSql, parameters.ToArray());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
