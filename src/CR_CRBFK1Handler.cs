/*
 * Stores and reads ultrasound report charge records in the YS_CRBFK0 table. Add takes a new FKID00
 * from an Oracle sequence before inserting, so callers need not set the key. Update and Delete
 * work by FKID00, while Getentity looks up a record by DJID00.
 */
using System.Text;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.Handler;

namespace Medical.Common
{
    /// <summary>
    /// 超声报告费用信息表 业务类
    /// </summary>
    public class CR_CRBFK1Handler
    {
        /// <summary>
        /// 新增超声报告费用信息表
        /// </summary>
        public bool Add(Medical.Entity.Common.YS_CRBFK0 entity)
        {
            // Any FKID00 the caller set is overwritten with the next value of SQ_YS_CRBFK0_FKID00.
            entity.FKID00 = CommonHandler.NextSequenceNumber("SQ_YS_CRBFK0_FKID00");
            return CommonHandler.Insert(entity);
        }

        /// <summary>
        /// 更新超声报告费用信息表
        /// </summary>
        public bool Update(Medical.Entity.Common.YS_CRBFK0 entity)
        {
            return CommonHandler.Update(entity, "FKID00=:FKID00", new OracleParameter(":FKID00", entity.FKID00));
        }

        /// <summary>
        /// 删除超声报告费用信息表
        /// </summary>
        public bool Delete(int FKID00)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from YS_CRBFK0 where FKID00=" + FKID00 + " ");
            int result = OracleDataAccess.ExecuteNoneQuery(strSql.ToString());
            // An FKID00 that matches no row returns false, not an error.
            if (result > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 获取超声报告费用信息表实体
        /// </summary>
        public Medical.Entity.Common.YS_CRBFK0 Getentity(int DJID00)
        {
            // The filter is on DJID00, not on the FKID00 key used by Update and Delete.
            return CommonHandler.GetModel<Medical.Entity.Common.YS_CRBFK0>("DJID00=" + DJID00 + "");
        }
    }
}
