/*
 * Writes and checks rows of the ZS_YPBLFY Oracle table for a ZS_YPBLFYEntity. Add draws a new key
 * from sequence SQ_ZS_YPBLFY_ID0000 through CommonHandler, inserts all twelve columns with bound
 * parameters and returns that key. Update rewrites the eleven non-key columns of the row whose
 * ID0000 matches the entity, and IsExist reports whether any row carries a given wsid00. Each
 * method logs an exception and rethrows it.
 */
using System;
using System.Data.OracleClient;
using System.Linq;
using Medical.Entity.Resident;
using Medical.Common.Data;

namespace Medical.Common
{
    public class ZS_YPBLFYHandle
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Add(ZS_YPBLFYEntity entity)
        {
            // Because the catch rethrows, a failed call never returns this initial 0; a normal
            // return always carries the sequence value.
            int id = 0;
            try
            {

                string sql = @"INSERT INTO ZS_YPBLFY(ID0000,ZYID00,YPMC00,TYMC00,SCCJ00,PZWH00,YFYL00,YYRQ00,YYSJ00,YYYY00,WSID00,YPLX00) VALUES (:ID0000,:ZYID00,:YPMC00,:TYMC00,:SCCJ00,:PZWH00,:YFYL00,:YYRQ00,:YYSJ00,:YYYY00,:WSID00,:YPLX00)";
                // The key is drawn before the insert, so a failed insert still consumes that
                // sequence value, since Oracle sequences do not roll back.
                id = Handler.CommonHandler.NextSequenceNumber("SQ_ZS_YPBLFY_ID0000");
                System.Data.Common.DbParameter[] param = new System.Data.Common.DbParameter[12];
                // Parameters follow the placeholder order of the INSERT, with the new key at index
                // 0.
                param[0] = new OracleParameter(":ID0000", id);
                param[1] = new OracleParameter(":ZYID00", entity.ZYID00);
                param[2] = new OracleParameter(":YPMC00", entity.YPMC00);
                param[3] = new OracleParameter(":TYMC00", entity.TYMC00);
                param[4] = new OracleParameter(":SCCJ00", entity.SCCJ00);
                param[5] = new OracleParameter(":PZWH00", entity.PZWH00);
                param[6] = new OracleParameter(":YFYL00", entity.YFYL00);
                param[7] = new OracleParameter(":YYRQ00", entity.YYRQ00);
                param[8] = new OracleParameter(":YYSJ00", entity.YYSJ00);
                param[9] = new OracleParameter(":YYYY00", entity.YYYY00);
                param[10] = new OracleParameter(":WSID00", entity.WSID00);
                param[11] = new OracleParameter(":YPLX00", entity.YPLX00);
                OracleDataAccess.ExecuteNoneQuery(sql, param);
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message and rethrown, so the caller still
                // learns of the failure.
                Util.SystemUtil.LogError(ex,"");
                throw ex;
            }
            return id;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        public void Update(ZS_YPBLFYEntity entity)
        {
            try
            {
                string sql = @"UPDATE ZS_YPBLFY SET ZYID00=:ZYID00,YPMC00=:YPMC00,TYMC00=:TYMC00,SCCJ00=:SCCJ00,PZWH00=:PZWH00,YFYL00=:YFYL00,YYRQ00=:YYRQ00,YYSJ00=:YYSJ00,YYYY00=:YYYY00,WSID00=:WSID00,YPLX00=:YPLX00 WHERE ID0000=:ID0000";
                System.Data.Common.DbParameter[] param = new System.Data.Common.DbParameter[12];
                // The non-key columns come first and the key is last, matching the WHERE clause at
                // the end of the statement.
                param[0] = new OracleParameter(":ZYID00", entity.ZYID00);
                param[1] = new OracleParameter(":YPMC00", entity.YPMC00);
                param[2] = new OracleParameter(":TYMC00", entity.TYMC00);
                param[3] = new OracleParameter(":SCCJ00", entity.SCCJ00);
                param[4] = new OracleParameter(":PZWH00", entity.PZWH00);
                param[5] = new OracleParameter(":YFYL00", entity.YFYL00);
                param[6] = new OracleParameter(":YYRQ00", entity.YYRQ00);
                param[7] = new OracleParameter(":YYSJ00", entity.YYSJ00);
                param[8] = new OracleParameter(":YYYY00", entity.YYYY00);
                param[9] = new OracleParameter(":WSID00", entity.WSID00);
                param[10] = new OracleParameter(":YPLX00", entity.YPLX00);
                // ID0000 only selects the row and is never changed; if no row matches, the
                // statement changes nothing, and the result of ExecuteNoneQuery is not inspected.
                param[11] = new OracleParameter(":ID0000", entity.ID0000);
                OracleDataAccess.ExecuteNoneQuery(sql, param);
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }

        }
        public bool IsExist(int wsid00)
        {
            bool flag = false;
            try
            {
                // wsid00 is an int, so the concatenated text is always a plain number.
                string sql
                    = "select * from zs_ypblfy where wsid00=" + wsid00;
                System.Data.DataSet ds = OracleDataAccess.ExecuteDataSet(sql);
                // Every column is fetched only to count rows; one or more matches give true.
                if (ds.Tables[0].Rows.Count>0)
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                Util.SystemUtil.LogError(ex, "");
                throw ex;
            }

            return flag;
        }
    }
}
