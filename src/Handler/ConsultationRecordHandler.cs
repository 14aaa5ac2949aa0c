/*
 * Reads nothing back: it writes consultation-request rows to ZS_BRHZ00 with bound Oracle
 * parameters. AddConsultationRecord inserts one row keyed by admission id and writ id.
 * ChangeConsultationRecord rewrites that row's type, requesting department and doctor,
 * consultation departments and status. AuditingApply stamps the reviewer and review date and time,
 * and sets the status. All three send their SQL through the private Execute, which logs any
 * failure and rethrows it. Null text fields are sent as empty strings, and the ids are passed as
 * they are.
 */
using System;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    #region 会诊申请记录（ZS_BRHZ00）的Handler类
    /// <summary>
    /// 会诊申请记录，一条会诊申请病历文书（ZYID00, WSID00）一行。
    /// HZJSBZ 为会诊状态，申请审签后为 '1'。
    /// </summary>
    public class ConsultationRecordHandler
    {
        /// <summary>
        /// 增加会诊申请记录
        /// </summary>
        public void AddConsultationRecord(ConsultationEntity entry)
        {
            string sql = "insert into ZS_BRHZ00 (ZYID00,WSID00,LX0000,SQKS00,SQKSMC,SQYS00,SQYSXM,SQRQ00,SQSJ00,HZKS00,HZKSMC,HZJSBZ)"
                + " values (:ZYID00,:WSID00,:LX0000,:SQKS00,:SQKSMC,:SQYS00,:SQYSXM,:SQRQ00,:SQSJ00,:HZKS00,:HZKSMC,:HZJSBZ)";
            // Text fields are coalesced to empty strings. A missing name, date or status is
            // therefore stored as an empty string rather than NULL.
            Execute(sql, new DbParameter[] {
                new OracleParameter(":ZYID00", entry.InHospitalId),
                new OracleParameter(":WSID00", entry.ApplyWritId),
                new OracleParameter(":LX0000", entry.Type ?? ""),
                new OracleParameter(":SQKS00", entry.ApplyDeptId),
                new OracleParameter(":SQKSMC", entry.ApplyDeptName ?? ""),
                new OracleParameter(":SQYS00", entry.ApplyDoctorId),
                new OracleParameter(":SQYSXM", entry.ApplyDoctorName ?? ""),
                new OracleParameter(":SQRQ00", entry.ApplyDate ?? ""),
                new OracleParameter(":SQSJ00", entry.ApplyTime ?? ""),
                new OracleParameter(":HZKS00", entry.DeptIdString ?? ""),
                new OracleParameter(":HZKSMC", entry.DeptNameString ?? ""),
                new OracleParameter(":HZJSBZ", entry.State ?? "")
            });
        }

        /// <summary>
        /// 修改会诊申请记录（申请日期时间保持不变）
        /// </summary>
        public void ChangeConsultationRecord(ConsultationEntity entry)
        {
            // ZYID00 and WSID00 only pick the row and cannot be changed here. SQRQ00, SQSJ00 and
            // the review columns keep their stored values.
            string sql = "update ZS_BRHZ00 set LX0000=:LX0000,SQKS00=:SQKS00,SQKSMC=:SQKSMC,SQYS00=:SQYS00,SQYSXM=:SQYSXM,"
                + "HZKS00=:HZKS00,HZKSMC=:HZKSMC,HZJSBZ=:HZJSBZ where ZYID00=:ZYID00 and WSID00=:WSID00";
            Execute(sql, new DbParameter[] {
                new OracleParameter(":LX0000", entry.Type ?? ""),
                new OracleParameter(":SQKS00", entry.ApplyDeptId),
                new OracleParameter(":SQKSMC", entry.ApplyDeptName ?? ""),
                new OracleParameter(":SQYS00", entry.ApplyDoctorId),
                new OracleParameter(":SQYSXM", entry.ApplyDoctorName ?? ""),
                new OracleParameter(":HZKS00", entry.DeptIdString ?? ""),
                new OracleParameter(":HZKSMC", entry.DeptNameString ?? ""),
                new OracleParameter(":HZJSBZ", entry.State ?? ""),
                new OracleParameter(":ZYID00", entry.InHospitalId),
                new OracleParameter(":WSID00", entry.ApplyWritId)
            });
        }

        /// <summary>
        /// 会诊申请审签：记录审签医师和时间，状态置为 '1'
        /// </summary>
        public void AuditingApply(ConsultationEntity entry)
        {
            // The row is matched on WSID00 alone, so every row with that writ id is updated,
            // whatever its admission id. The status '1' is written into the SQL rather than bound.
            string sql = "update ZS_BRHZ00 set SHRQ00=:SHRQ00,SHSJ00=:SHSJ00,SHYS00=:SHYS00,SHYSXM=:SHYSXM,HZJSBZ='1' where WSID00=:WSID00";
            Execute(sql, new DbParameter[] {
                new OracleParameter(":SHRQ00", entry.ApplyAuditingDate ?? ""),
                new OracleParameter(":SHSJ00", entry.ApplyAuditingTime ?? ""),
                new OracleParameter(":SHYS00", entry.ApplyAuditingDoctorId),
                new OracleParameter(":SHYSXM", entry.ApplyAuditingDoctorName ?? ""),
                new OracleParameter(":WSID00", entry.ApplyWritId)
            });
        }

        /// <summary>
        /// Runs one statement that returns no rows and reports nothing back. Callers learn of a
        /// failure only from the rethrown exception, which is logged first.
        /// </summary>
        private void Execute(string sql, DbParameter[] paras)
        {
            try
            {
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
    #endregion
}
