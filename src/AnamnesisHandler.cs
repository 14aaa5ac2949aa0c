/*
 * Reads and edits a patient's history records (diagnoses, operations, drugs, clinic visits, and
 * the JCBG and JYBG reports) in Oracle through OracleDataAccess, and also returns several
 * code/name lookup tables. The lookup getters return Tables[0], or null when the query finds no
 * rows. Each per-patient Get method fills an editable table with ExecuteUpdatableDataSet and keeps
 * the adapter in a field. The matching Update method sets that adapter's select text again and
 * calls Update to write the table's changes, so Get must run first on the same instance. Delete
 * methods remove one row by ID0000, and every method logs a failure with SystemUtil.LogError and
 * rethrows it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Util;
using Medical.Common.Data;

namespace Medical.Common
{
    /// <summary>
    /// medical record anamnesis handler
    /// </summary>
    public class AnamnesisHandler
    {
        /// <summary>
        /// diagnosis of medical record anamnesis 
        /// </summary>
        private DataAdapter odaDiagnoses = new OracleDataAdapter();

        /// <summary>
        /// One adapter per history table, passed by ref to ExecuteUpdatableDataSet in the matching
        /// Get method and then used by the matching Update method; an Update call before its Get
        /// has no prepared adapter to work with.
        /// </summary>
        private DataAdapter odaOps = new OracleDataAdapter();
        private DataAdapter odaDruy = new OracleDataAdapter();
        private DataAdapter odaClinic = new OracleDataAdapter();
        private DataAdapter odaJCBG = new OracleDataAdapter();
        private DataAdapter odaJYBG = new OracleDataAdapter();
        /// <summary>
        /// Select text built by GetAnamnesisDiangnosesAll and read back by
        /// UpdateAnamnesisDiangnoses; it stays empty until the Get method has run on this instance.
        /// </summary>
        string sqlJbzd = "";
        /// <summary>
        /// Rewritten by both GetOPSHistory and UpdateOPSHistory, so it always holds the text of the
        /// most recent of those calls.
        /// </summary>
        string sqlSSjl = "";
        /// <summary>
        /// Assigned by GetDruyHistory, UpdateDruyHistory and UpdateClinic.
        /// </summary>
        string sqlYyjl = "";
        /// <summary>
        /// Assigned only by GetClinic.
        /// </summary>
        string sqlMzzl = "";

        /// <summary>
        /// Get diagnose information
        /// </summary>
        /// <returns></returns>
        public DataTable GetDiagnoses()
        {
            try
            {
                // Returns codes in DM0000 order with their names in MC0000, for filling pick
                // lists.
                string sql = "SELECT DM0000,MC0000 FROM XT_ZDLB00 ORDER BY DM0000 ";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                // An empty result gives null rather than an empty table, so callers must check for
                // null before binding or reading rows.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                // The exception is logged and then rethrown, so the caller still has to handle it.
                throw ex;
            }
        }
        /// <summary>
        /// get XT_SFYZ00 data
        /// </summary>
        /// <returns></returns>
        public DataTable GetXT_SFYZ00()
        {
            try
            {
                // The same code/name shape as GetDiagnoses, read from XT_SFYZ00.
                string sql = "SELECT DM0000,MC0000 FROM XT_SFYZ00 ORDER BY DM0000";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    // Null on no rows, as in the other lookup getters.
                    return null;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// get XT_ZLXG00 data
        /// </summary>
        /// <returns></returns>
        public DataTable GetXT_ZLXG00()
        {
            try
            {
                // The same code/name shape again, read from XT_ZLXG00.
                string sql = "SELECT DM0000,MC0000 FROM XT_ZLXG00 ORDER BY DM0000";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Get Medical record anamnesis information
        /// </summary>
        /// <param name="brid">patient id</param>
        /// <returns></returns>
        public DataTable GetAnamnesisDiangnosesAll(int brid)
        {
            try
            {
                DataSet ds = new DataSet();
                // brid is an int, so it is joined straight into the text; for example, brid 42
                // gives "WHERE BRID00=42".
                sqlJbzd = @"SELECT ID0000,BRID00,ZYID00,ZDLB00,ZDM000,ZDZSMC,ZDRQ00,ZDSJ00,SFYZ00,ZLXG00,LRR000,LRRQ00,LRSJ00 FROM ZS_JWZYJB WHERE BRID00=" + brid;
                // Fills a table named JWZYJB and leaves the adapter in odaDiagnoses, where
                // UpdateAnamnesisDiangnoses later finds it.
                OracleDataAccess.ExecuteUpdatableDataSet(sqlJbzd, "JWZYJB", ref ds, ref odaDiagnoses);
                // There is no row-count check here, so a patient with no diagnoses gets Tables[0]
                // as filled, and callers can still add rows to it.
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Update Anamnesis Diagnoses information
        /// </summary>
        /// <param name="dt">changed data</param>
        public void UpdateAnamnesisDiangnoses(DataTable dt)
        {
            // Resets the select text from sqlJbzd. Update then sends dt's added, modified and
            // deleted rows through odaDiagnoses, so dt should be the table returned by
            // GetAnamnesisDiangnosesAll.
            try
            {
                ((OracleDataAdapter)odaDiagnoses).SelectCommand.CommandText = sqlJbzd;
                ((OracleDataAdapter)odaDiagnoses).Update(dt);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// delete Medical Diangnoses
        /// </summary>
        /// <param name="id">id</param>
        public void DeleteDiangnoses(string id)
        {
            try
            {
                // id is bound by name as a string parameter and not joined into the text.
                string strSql = "Delete ZS_JWZYJB where ID0000=:ID0000";
                DbParameter[] parms = new DbParameter[] {
                    new OracleParameter(":ID0000", id)
                };
                // ExecuteDataSet runs the DELETE and its result is discarded. A table already
                // loaded by a Get method keeps the row until it is loaded again.
                OracleDataAccess.ExecuteDataSet(strSql, parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// get Op direction
        /// </summary>
        /// <returns></returns>
        public DataTable GetBM_SSDJ00()
        {
            try
            {
                // TO_CHAR turns SSDJBH into text, so the DJBH column holds strings and not
                // numbers.
                string sql = "SELECT TO_CHAR(SSDJBH) AS DJBH,SSDJMC FROM BM_SSDJ00";
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Get Op information
        /// </summary>
        /// <param name="brid">patient id</param>
        /// <returns></returns>
        public DataTable GetOPSHistory(int brid)
        {
            try
            {
                DataSet ds = new DataSet();
                // The inner join adds ZWXM00 from BM_YGBM00 by matching SSYS00 to YGBH00.
                // Operation rows whose SSYS00 has no match there are not returned.
                sqlSSjl = @"SELECT ID0000,A.BRID00,MZZYBZ,ZYGHID,SSDJMC,SSMC00,SSYS00,SSQSRQ,SSQSSJ,LRR000,LRRQ00,LRSJ00,B.ZWXM00 FROM ZS_JWSSJL A INNER JOIN BM_YGBM00 B ON A.SSYS00=B.YGBH00 AND  A.BRID00=" + brid;
                // Keeps the adapter in odaOps for UpdateOPSHistory.
                OracleDataAccess.ExecuteUpdatableDataSet(sqlSSjl, "JWSSJL", ref ds, ref odaOps);
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Update Op information
        /// </summary>
        /// <param name="dt">changed data</param>
        /// <param name="brid">patient id</param>
        public void UpdateOPSHistory(DataTable dt, int brid)
        {
            try
            {
                // This select text reads ZS_JWSSJL alone, with no join and no ZWXM00, and it
                // replaces the joined text in sqlSSjl before Update runs.
                sqlSSjl = "SELECT ID0000,BRID00,MZZYBZ,ZYGHID,SSDJMC,SSMC00,SSYS00,SSQSRQ,SSQSSJ,LRR000,LRRQ00,LRSJ00 FROM ZS_JWSSJL WHERE BRID00=" + brid;
                ((OracleDataAdapter)odaOps).SelectCommand.CommandText = sqlSSjl;
                ((OracleDataAdapter)odaOps).Update(dt);
                // Marks every row of dt as unchanged once Update returns. None of the other Update
                // methods here do this.
                dt.AcceptChanges();
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// delete operating history
        /// </summary>
        /// <param name="id">id</param>
        public void DeleteOpsHistory(string id)
        {
            try
            {
                // Parameterised delete of one operation row by ID0000.
                string strSql = "DELETE ZS_JWSSJL WHERE ID0000=:ID0000";
                DbParameter[] parms = new DbParameter[] {
                    new OracleParameter(":ID0000", id)
                };
                OracleDataAccess.ExecuteDataSet(strSql, parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Get Druy information
        /// </summary>
        /// <param name="brid">patient id</param>
        /// <returns></returns>
        public DataTable GetDruyHistory(int brid)
        {
            try
            {
                DataSet ds = new DataSet();
                // Each decode turns an eight-character date such as abcdefgh into abcd-ef-gh for
                // display and leaves null as null. The XS columns are display copies of the stored
                // date and time fields.
                sqlYyjl = @"SELECT ID0000,BRID00,MZZYBZ,ZYGHID,YPNM00,YPTYMC,YYQSRQ,YYQSSJ,YYJSRQ,YYJSSJ,MCJL00,JLDW00,decode(YYQSRQ,null,null,substr(YYQSRQ,1,4)||'-'||substr(YYQSRQ,5,2)||'-'||substr(YYQSRQ,7,2)) XSYYQSRQ,YYQSSJ XSYYQSSJ, YYJSSJ XSYYJSSJ,decode(YYJSRQ,null,null,substr(YYJSRQ,1,4)||'-'||substr(YYJSRQ,5,2)||'-'||substr(YYJSRQ,7,2)) XSYYJSRQ,YFID00,YFMC00,PCID00,PCMC00,LRR000,LRRQ00,LRSJ00 FROM ZS_JWYYJL WHERE BRID00=" + brid;

                // Keeps the adapter in odaDruy for UpdateDruyHistory.
                OracleDataAccess.ExecuteUpdatableDataSet(sqlYyjl, "JWYYJL", ref ds, ref odaDruy);
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Update Druy information
        /// </summary>
        /// <param name="dt">changed data</param>
        /// <param name="brid">patient id</param>
        public void UpdateDruyHistory(DataTable dt, int brid)
        {
            try
            {
                // Lists the stored columns only, without the computed XS display columns of
                // GetDruyHistory.
                sqlYyjl = @"SELECT ID0000,BRID00,MZZYBZ,ZYGHID,YPNM00,YPTYMC,YYQSRQ,YYQSSJ,YYJSRQ,YYJSSJ,MCJL00,JLDW00,YFID00,YFMC00,PCID00,PCMC00,LRR000,LRRQ00,LRSJ00 FROM ZS_JWYYJL WHERE BRID00=" + brid;
                ((OracleDataAdapter)odaDruy).SelectCommand.CommandText = sqlYyjl;
                ((OracleDataAdapter)odaDruy).Update(dt);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// delete drug history
        /// </summary>
        /// <param name="id">id</param>
        public void DeleteDruyHistory(string id)
        {
            try
            {
                // Parameterised delete of one drug row by ID0000.
                string strSql = "DELETE ZS_JWYYJL WHERE ID0000=:ID0000";
                DbParameter[] parms = new DbParameter[] {
                    new OracleParameter(":ID0000", id)
                };
                OracleDataAccess.ExecuteDataSet(strSql, parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Get Clinic information
        /// </summary>
        /// <param name="brid">patient id</param>
        /// <returns></returns>
        public DataTable GetClinic(int brid)
        {
            try
            {
                DataSet ds = new DataSet();
                // JZRQ00 is formatted into XSYYQSRQ the same way as the drug dates, and JZSJ00 is
                // copied into XSJZSJ for display.
                sqlMzzl = @"SELECT ID0000,BRID00,GHID00,JZRQ00,JZSJ00,JZKSBH,JZKSMC,ZDM000,ZDMC00,LRR000,LRRQ00,LRSJ00,JZSJ00 XSJZSJ,decode(JZRQ00,null,null,substr(JZRQ00,1,4)||'-'||substr(JZRQ00,5,2)||'-'||substr(JZRQ00,7,2)) XSYYQSRQ FROM ZS_JWMZZL WHERE BRID00=" + brid;
                // Keeps the adapter in odaClinic for UpdateClinic.
                OracleDataAccess.ExecuteUpdatableDataSet(sqlMzzl, "JWMZZL", ref ds, ref odaClinic);
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Update Clinic information
        /// </summary>
        /// <param name="dt">changed data</param>
        /// <param name="brid">patient id</param>
        public void UpdateClinic(DataTable dt, int brid)
        {
            try
            {
                // Select text for ZS_JWMZZL without the two display columns, and it is stored in
                // the sqlYyjl field.
                sqlYyjl = @"SELECT ID0000,BRID00,GHID00,JZRQ00,JZSJ00,JZKSBH,JZKSMC,ZDM000,ZDMC00,LRR000,LRRQ00,LRSJ00 FROM ZS_JWMZZL WHERE BRID00=" + brid;
                ((OracleDataAdapter)odaClinic).SelectCommand.CommandText = sqlYyjl;
                ((OracleDataAdapter)odaClinic).Update(dt);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// delete Clinic History information
        /// </summary>
        /// <param name="id">id</param>
        public void DeleteClinicHistory(string id)
        {
            try
            {
                // Parameterised delete of one clinic row by ID0000.
                string strSql = "DELETE ZS_JWMZZL WHERE ID0000=:ID0000";
                DbParameter[] parms = new DbParameter[] {
                    new OracleParameter(":ID0000", id)
                };
                OracleDataAccess.ExecuteDataSet(strSql, parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// delete DeleteJCBGHistory information
        /// </summary>
        /// <param name="id">id</param>
        public void DeleteJCBGHistory(string id)
        {
            try
            {
                // Removes one ZS_JWJCBG row by ID0000 and does not touch any loaded table.
                string strSql = "Delete ZS_JWJCBG where ID0000=:ID0000";
                DbParameter[] parms = new DbParameter[] {
                    new OracleParameter(":ID0000", id)
                };
                OracleDataAccess.ExecuteDataSet(strSql, parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// delete DeleteJYBGHistory information
        /// </summary>
        /// <param name="id">id</param>
        public void DeleteJYBGHistory(string id)
        {
            try
            {
                // Removes one ZS_JWJYBG row by ID0000, in the same way.
                string strSql = "Delete ZS_JWJYBG where ID0000=:ID0000";
                DbParameter[] parms = new DbParameter[] {
                    new OracleParameter(":ID0000", id)
                };
                OracleDataAccess.ExecuteDataSet(strSql, parms);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Get JCBG information
        /// </summary>
        /// <param name="brid">patient id</param>
        /// <returns></returns>
        public DataTable GetJCBG(int brid)
        {
            try
            {
                DataSet ds = new DataSet();
                // The select text here is local and not kept in a field; UpdateJCBG builds its
                // own. JCRQ00 is formatted into XSJCRQ00 and JCSJ00 is copied into XSJCSJ00.
                string sql = @"select ID0000,BRID00,JCRQ00,JCSJ00 ,WZBG00,JCXM00,decode(JCRQ00,null,null,substr(JCRQ00,1,4)||'-'||substr(JCRQ00,5,2)||'-'||substr(JCRQ00,7,2)) XSJCRQ00,JCSJ00 XSJCSJ00,JCTX00,TPLY00,JWJCH0 from ZS_JWJCBG where BRID00=" + brid;
                // Keeps the adapter in odaJCBG for UpdateJCBG.
                OracleDataAccess.ExecuteUpdatableDataSet(sql, "JWJCBG", ref ds, ref odaJCBG);
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Get JYBG information
        /// </summary>
        /// <param name="brid">patient id</param>
        /// <returns></returns>
        public DataTable GetJYBG(int brid)
        {
            try
            {
                DataSet ds = new DataSet();
                // Same layout as GetJCBG, using the JY columns of ZS_JWJYBG.
                string sql = @"select ID0000,BRID00,JYRQ00,JYSJ00,WZBG00 ,JYXM00,decode(JYRQ00,null,null,substr(JYRQ00,1,4)||'-'||substr(JYRQ00,5,2)||'-'|| substr(JYRQ00,7,2)) XSJYRQ00,JYSJ00 XSJYSJ00,JYTX00,TPLY00,JWJCH0 from ZS_JWJYBG where BRID00=" + brid;
                // Keeps the adapter in odaJYBG for UpdateJYBG.
                OracleDataAccess.ExecuteUpdatableDataSet(sql, "JWJYBG", ref ds, ref odaJYBG);
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Update JCBG information
        /// </summary>
        /// <param name="dt">changed data</param>
        /// <param name="brid">patient id</param>
        public void UpdateJCBG(DataTable dt, int brid)
        {
            try
            {
                // Names the stored columns of ZS_JWJCBG without the display copies, and in a
                // different order from GetJCBG.
                string sql = "select ID0000,BRID00, JCXM00,JCRQ00,JCSJ00,JCTX00,TPLY00,WZBG00,JWJCH0 from ZS_JWJCBG where BRID00=" + brid;
                ((OracleDataAdapter)odaJCBG).SelectCommand.CommandText = sql;
                ((OracleDataAdapter)odaJCBG).Update(dt);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Update JYBG information
        /// </summary>
        /// <param name="dt">changed data</param>
        /// <param name="brid">patient id</param>
        public void UpdateJYBG(DataTable dt, int brid)
        {
            try
            {
                // Names the stored columns of ZS_JWJYBG without the display copies, and in a
                // different order from GetJYBG.
                string sql = "select ID0000,BRID00, JYXM00,JYRQ00,JYSJ00,JYTX00,TPLY00,WZBG00,JWJCH0 from ZS_JWJYBG where BRID00=" + brid;
                ((OracleDataAdapter)odaJYBG).SelectCommand.CommandText = sql;
                ((OracleDataAdapter)odaJYBG).Update(dt);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
