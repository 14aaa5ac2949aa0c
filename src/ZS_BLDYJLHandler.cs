/*
 * Records and queries print history for medical documents in ZS_BLDYJL, and reads the operation
 * log of documents from ZS_BLWSRZ, all in an Oracle database. AddZS_BLDYJL inserts one row with
 * bound parameters. When a system parameter is set, it then moves the printed document's status
 * from 1 to 2. Each query method builds its SQL by concatenation, passing text values through
 * QuoteSqlText, runs it with OracleDataAccess.ExecuteDataSet and returns the first table. Every
 * method logs an exception with SystemUtil.LogError and rethrows it, so callers still see the
 * failure. The class keeps no state between calls.
 */
using System;
using System.Linq;
using Medical.Entity.Common;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Data.OracleClient;
using System.Data.Common;
using System.Data;
using Medical.Common.Handler;

namespace Medical.Common
{
    /// <summary>
    /// 病历打印记录handler
    /// </summary>
    public class ZS_BLDYJLHandler
    {
        /// <summary>
        /// Wraps a value in single quotes as an SQL text literal and doubles each embedded quote,
        /// so ab'c becomes 'ab''c'. Non-string values such as ints are first turned to text by
        /// Convert.ToString.
        /// </summary>
        private static string QuoteSqlText(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }
        /// <summary>
        /// 添加打印记录
        /// </summary>
        /// <param name="entity"></param>
        public void AddZS_BLDYJL(ZS_BLDYJLEntity entity)
        {
            // The insert runs first and the status update second, as two separate ExecuteNoneQuery
            // calls; an exception from either is logged and rethrown.
            try
            {
                // The primary key comes from the Oracle sequence SQ_ZS_BLDYJL_ID0000, not from the
                // entity, so any ID0000 already set on the entity is not written.
                int ID0000 = Medical.Common.Handler.CommonHandler.NextSequenceNumber("SQ_ZS_BLDYJL_ID0000");
                string strSql = @"insert into ZS_BLDYJL(
            ID0000,ZYID00,WSID00,WSMC00,SFHBDY,DYKS00,DYYS00,DYRQ00,DYSJ00,DYR000,DYQSY0,DYQSH0,DYJSY0,DYJSH0,YXBZ00,CXR000,CXRQ00,CXSJ00,GZWJMC)
             values (
            :ID0000,:ZYID00,:WSID00,:WSMC00,:SFHBDY,:DYKS00,:DYYS00,:DYRQ00,:DYSJ00,:DYR000,:DYQSY0,:DYQSH0,:DYJSY0,:DYJSH0,:YXBZ00,:CXR000,:CXRQ00,:CXSJ00,:GZWJMC)";
                // Each parameter name must match a placeholder in strSql. Values are bound rather
                // than concatenated, so quotes inside entity fields need no escaping here.
                DbParameter[] parameters = {
                        new OracleParameter(":ID0000",ID0000),
                        new OracleParameter(":ZYID00",entity.ZYID00),
                        new OracleParameter(":WSID00",entity.WSID00),
                        new OracleParameter(":WSMC00",entity.WSMC00),
                        new OracleParameter(":SFHBDY",entity.SFHBDY),
                        new OracleParameter(":DYKS00",entity.DYKS00),
                        new OracleParameter(":DYYS00",entity.DYYS00),
                        new OracleParameter(":DYRQ00",entity.DYRQ00),
                        new OracleParameter(":DYSJ00",entity.DYSJ00),
                        new OracleParameter(":DYR000",entity.DYR000),
                        new OracleParameter(":DYQSY0",entity.DYQSY0),
                        new OracleParameter(":DYQSH0",entity.DYQSH0),
                        new OracleParameter(":DYJSY0",entity.DYJSY0),
                        new OracleParameter(":DYJSH0",entity.DYJSH0),
                        new OracleParameter(":YXBZ00",entity.YXBZ00),
                        new OracleParameter(":CXR000",entity.CXR000),
                        new OracleParameter(":CXRQ00",entity.CXRQ00),
                        new OracleParameter(":CXSJ00",entity.CXSJ00),
                        new OracleParameter(":GZWJMC",entity.GZWJMC)
                      
                    };
                OracleDataAccess.ExecuteNoneQuery(strSql, parameters);
                //病历打印后修改病历文书状态 状态为2
                if (SystemUtil.GetSystemParameter("ZS_BLDYHZDTJ", "N") == "Y")
                {
                    // Runs only when system parameter ZS_BLDYHZDTJ is "Y"; when the parameter is
                    // absent the default "N" skips it. Only a document still in status 1 moves to
                    // 2, so a second print of the same document updates no rows.
                    strSql = "update ZS_BLWS00 set WSZT00='2' where WSZT00=1 and WSID00=:WSID00";
                    DbParameter[] updateParameters = {
                        new OracleParameter(":WSID00",entity.WSID00)
                    };
                    OracleDataAccess.ExecuteNoneQuery(strSql, updateParameters);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// 根据文书ID查询打印记录
        /// </summary>
        /// <param name="wsid">文书ID</param>
        /// <param name="sfhbdyStr">是否合并打印 </param>
        /// <returns></returns>
        public DataTable GetZS_BLDYJLByID(int wsid, string sfhbdyStr)
        {
            // Returns all print records for one document and print mode, newest first by ID0000.
            // DYRQ00 is passed through TO_DATE with a YYYYMMDD mask, so the column comes back as a
            // date. wsid is an int and is appended as is, while sfhbdyStr is quoted.
            string sqlStr = "SELECT ID0000,ZYID00,WSID00,WSMC00,SFHBDY,DYKS00,DYYS00,TO_DATE(dyrq00,'YYYYMMDD') DYRQ00,DYSJ00,DYR000,"
            + "DYQSY0,DYQSH0,DYJSY0,DYJSH0,YXBZ00,CXR000,CXRQ00,CXSJ00,GZWJMC FROM  ZS_BLDYJL"
            + " WHERE WSID00= " + wsid + " AND SFHBDY=" + QuoteSqlText(sfhbdyStr) + " ORDER BY ID0000 DESC";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            // The catch always rethrows, so this line is reached only after ExecuteDataSet has
            // replaced ds with its result.
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据病人ID查询打印记录
        /// </summary>
        /// <param name="zyid">病人ID</param>
        /// <param name="sfhbdyStr">是否合并打印 </param>
        /// <returns></returns>
        public DataTable GetZS_BLDYJLByZyidAndSfHB(int zyid, string sfhbdyStr)
        {
            // Same columns and date conversion as GetZS_BLDYJLByID but filtered by patient, and
            // with no ORDER BY, so row order is whatever Oracle returns.
            string sqlStr = "SELECT ID0000,ZYID00,WSID00,WSMC00,SFHBDY,DYKS00,DYYS00,TO_DATE(DYRQ00,'YYYYMMDD') DYRQ00,DYSJ00,DYR000,"
            + "DYQSY0,DYQSH0,DYJSY0,DYJSH0,YXBZ00,CXR000,CXRQ00,CXSJ00,GZWJMC FROM  ZS_BLDYJL"
            + " WHERE ZYID00=" + zyid + "AND SFHBDY=" + QuoteSqlText(sfhbdyStr);

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 剔重
        /// </summary>
        /// <param name="zyid">病人ID</param>
        /// <param name="sfhbdyStr">是否合并打印 </param>
        /// <returns></returns>
        public DataTable GetZS_BLDYJLByDistinct(int zyid, string sfhbdyStr, int writeID)
        {
            // DISTINCT over these six columns collapses repeated prints of one document. Rows that
            // differ only in date, time, printer or page range become one row, while prints from
            // different departments (DYKS00) stay separate.
            string sqlStr = "SELECT DISTINCT WSMC00,DYKS00,WSID00,ZYID00,SFHBDY,GZWJMC FROM ZS_BLDYJL WHERE ZYID00= "
                                                     + zyid + " AND SFHBDY=" + QuoteSqlText(sfhbdyStr) + " AND WSID00=" + writeID;

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }
        public DataTable GetZS_BLDYJLByDistinctAndIncorporate(int zyid, string sfhbdyStr, int writeID, string itemStr)
        {
            // Adds an exact match on WSMC00. itemStr is quoted and escaped inline in the same way
            // as QuoteSqlText, and a null itemStr is handled as an empty name.
            string sqlStr = "SELECT DISTINCT WSMC00,DYKS00,WSID00,ZYID00,SFHBDY,GZWJMC FROM ZS_BLDYJL WHERE ZYID00= "
                                                     + zyid + " AND SFHBDY=" + QuoteSqlText(sfhbdyStr) + " AND WSID00=" + writeID + "and wsmc00='" + (itemStr ?? "").Replace("'", "''") + "'";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }


        public DataTable GetZS_BLDYJLByEntity(ZS_BLDYJLEntity entity)
        {
            // The inner join to BM_YGBM00 on the printer code adds the printer's name as DYRXM0,
            // so print records whose DYR000 has no matching YGBH00 are not returned. ZYID00 and
            // WSID00 are compared as quoted text literals.
            string sqlStr = @"SELECT a.WSMC00,a.DYKS00,a.WSID00,a.ZYID00,a.SFHBDY,a.GZWJMC,a.DYRQ00,a.DYSJ00,a.DYR000,b.ZWXM00 DYRXM0 
            FROM ZS_BLDYJL a,BM_YGBM00 b WHERE a.DYR000=B.YGBH00 and a.ZYID00= " + QuoteSqlText(entity.ZYID00);

            sqlStr += " AND a.WSID00=" + QuoteSqlText(entity.WSID00);

            // Latest print first: sorted by date, then by time within a date, both descending.
            sqlStr += " order by a.DYRQ00 desc, a.DYSJ00 desc";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据文书ID查询操作记录
        /// </summary>
        /// <param name="wsid00">文书ID</param>
        /// <returns></returns>
        public DataTable GetZs_blwsrz_WCJJL(string wsid00)
        {
            // decode turns operation codes 0 to 4 into Chinese labels, and any other code gives
            // NULL in CZLX00. Because the log is joined to the document, staff and patient tables,
            // a log row appears only when all three lookups match.
            string sqlStr = " select b.wsmc00 WSMC00,c.zwxm00 ZWXM00,d.xm0000 XM0000,decode(a.czlx00,'0','打开','1','创建','2','修改','3','删除','4','退回') CZLX00,a.czrq00 CZRQ00,a.czsj00 CZSJ00 ";
            // Differs from GetZs_blwsrz only in leaving out entries with czlx00 '1'.
            sqlStr += " from ZS_BLWSRZ a, zs_blws00 b,bm_ygbm00 c,zy_brxxb0 d where a.wsid00=b.wsid00 and a.zyid00=d.zyid00 and a.czy000=c.ygbh00 and a.czlx00 != '1'";
            // With an empty wsid00, neither the document filter nor the ORDER BY is added, so log
            // rows for every document come back unsorted.
            if (wsid00 != "")
                sqlStr = sqlStr + " and a.wsid00=" + QuoteSqlText(wsid00) + " order by a.czrq00,a.czsj00";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据文书ID查询操作记录
        /// </summary>
        /// <param name="wsid00">文书ID</param>
        /// <returns></returns>
        public DataTable GetZs_blwsrz(string wsid00)
        {
            string sqlStr = " select b.wsmc00 WSMC00,c.zwxm00 ZWXM00,d.xm0000 XM0000,decode(a.czlx00,'0','打开','1','创建','2','修改','3','删除','4','退回') CZLX00,a.czrq00 CZRQ00,a.czsj00 CZSJ00 ";
            // Same query as GetZs_blwsrz_WCJJL without the czlx00 filter, so entries of every
            // operation type are returned.
            sqlStr += " from ZS_BLWSRZ a, zs_blws00 b,bm_ygbm00 c,zy_brxxb0 d where a.wsid00=b.wsid00 and a.zyid00=d.zyid00 and a.czy000=c.ygbh00";
            if (wsid00 != "")
                sqlStr = sqlStr + " and a.wsid00=" + QuoteSqlText(wsid00) + " order by a.czrq00,a.czsj00";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }
    }
}
