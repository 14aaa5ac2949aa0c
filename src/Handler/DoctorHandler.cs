/*
 * Checks whether a staff number exists in BM_YGBM00, and converts local times to Unix timestamps
 * in milliseconds. The lookup returns null when no row matches. The lookup logs any database error
 * and rethrows it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    #region 医生相关的Handler类
    public class DoctorHandler
    {
        /// <summary>
        /// 通过员工编号查询医生，BM_YGBM00 中没有该员工时返回 null
        /// </summary>
        public DoctorEntity GetDoctorById(int doctorId)
        {
            try
            {
                string sql = "select YGBH00 from BM_YGBM00 where YGBH00=:DoctorId";
                DbParameter[] os = new OracleParameter[] { new OracleParameter(":DoctorId", doctorId) };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, os);
                // Only the count of matching rows is checked. No column of the row is read.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                return new DoctorEntity();
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 时间转换为13位时间戳（自1970-01-01 UTC起的毫秒数），dt 按本地时间处理
        /// </summary>
        public static long ConvertDateTimeTo13Int(DateTime dt)
        {
            // SpecifyKind relabels a Utc or Unspecified value as Local without shifting its clock
            // time. Example: 1970-01-01 08:00 on a UTC+8 machine gives 0.
            return new DateTimeOffset(DateTime.SpecifyKind(dt, DateTimeKind.Local)).ToUnixTimeMilliseconds();
        }
    }
    #endregion
}
